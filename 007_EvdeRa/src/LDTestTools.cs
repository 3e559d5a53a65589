using UnityEngine;

/// <summary>
/// Inspector fields only. Update reads none of them.
/// </summary>
public class LDTestTools : MonoBehaviour 
{
    public bool deleteAll;



    public bool initEveryDay;

    public bool addDiamond;
    public int Diamond = 10000;

	// Update is called once per frame
	void Update () {

        
	}

}
