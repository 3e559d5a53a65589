/*
 * Shows floating numbers when a scaled attribute changes: gains spawn a pooled heal label, losses
 * spawn a hit label, and both are placed at hitLablePos at triple scale. Start waits for the end
 * of the first frame plus one second before subscribing. It does not subscribe in Creative mode,
 * so no labels appear there.
 */
using UnityEngine;
using System.Collections;

public class HealthChangeDisplay : MonoBehaviour
{
	public CharacterAttributeScaled stat;
	public GameObject hitLable;
	public GameObject healLable;
	public Transform hitLablePos;
	public Color hitColor = Color.red;
	public Color healColor = Color.green;

	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		yield return new WaitForSeconds(1f);
		if (TerrainLoader.Mode != Syravia.Terrain.chunk.WorldMode.Creative)
		{
			stat.OnValueChanged += OnChanged;
		}

	}

	void OnChanged(float adj)
	{
		// A zero change, or an anchor that is inactive in the hierarchy, produces no label.
		if (adj != 0 && hitLablePos.gameObject.activeInHierarchy)
		{
            if (adj > 0)
			{
                var label = LabelObjPool.GetLabelObjPool.CreateLabelFromPool(LabelObjPool.LabelType.PlayerHeal);
				label.transform.SetParent(hitLablePos);
                label.transform.localPosition = Vector3.zero;
                label.transform.localScale = new Vector3(3, 3, 3);
                // Heals print with one decimal and a plus sign, so 2.5 shows "+2.5". Hits print as
                // whole numbers that keep their minus sign, so -12.6 shows "-13".
                // DontRequireReceiver lets labels without these handlers ignore the messages
                // without error.
                label.SendMessage("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
                label.SendMessage("SetColor", healColor, SendMessageOptions.DontRequireReceiver);
				label.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);


			}
            else if (adj < 0)
			{
                var label = LabelObjPool.GetLabelObjPool.CreateLabelFromPool(LabelObjPool.LabelType.PlayerHit);
                label.transform.SetParent(hitLablePos);
                label.transform.localPosition = Vector3.zero;
                label.transform.localScale = new Vector3(3, 3, 3);
				label.transform.parent = hitLablePos;
				label.SendMessage("SetLable", adj.ToString("F0"), SendMessageOptions.DontRequireReceiver);
				label.SendMessage("SetColor", hitColor, SendMessageOptions.DontRequireReceiver);
                label.SendMessage("OnEnableInit", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
