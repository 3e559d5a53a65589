/*
 * Start enables both the label and the button collider when showCDKey is set, and disables both
 * otherwise.
 */
using UnityEngine;

public class ShowExchange : MonoBehaviour {
	
	public UILabel lb;
	public Collider btnCollider;
	
	void Start () {
	
		if(LDUtil.instance.showCDKey)
		{
			lb.enabled = true;
			btnCollider.enabled=true;
		}
		else 
		{
			lb.enabled = false;
			btnCollider.enabled=false;
		}
	}
	
	
	void Update () {
	
	}
}
