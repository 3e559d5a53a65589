/*
 * Each frame, fires the third-person animator's dig trigger while either assigned tool reports a
 * percentage above 0.01.
 */
using UnityEngine;
using Syravia.Terrain.collider;

/// <summary>
/// 手持挖掘工具的挖掘动画
/// </summary>
public class HandDigger : MonoBehaviour {

	private Digger digger;
	private Hoe hoe;

    void Start () {
	}

    /// <summary>
    /// Either component may be missing from obj; Update checks each one for null before reading it.
    /// </summary>
    public void AssignDigger(GameObject obj) {
        digger = obj.GetComponent<Digger>();
		hoe = obj.GetComponent<Hoe>();
    }

	
	
	void Update () {
		if(digger!=null && digger.percentage>0.01f || ( hoe != null && hoe.percentage>0.01f)){
			if(GameSettings.ThirdPersonView)
				GameSettings.instance.thirdAnimator.SetTrigger("dig");
		}
	}
}
