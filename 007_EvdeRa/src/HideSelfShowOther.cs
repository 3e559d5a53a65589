using UnityEngine;

public class HideSelfShowOther : MonoBehaviour {

	public GameObject otherObject;

	// Use this for initialization
	void Awake()
		{
		}

	void OnClick(){
		gameObject.SetActive(false);
		// Unity's bool check skips a null or destroyed otherObject.
		if(otherObject){
			otherObject.SetActive(true);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
