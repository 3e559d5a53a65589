/*
 * Exposes one call that activates the assigned composedTable object when invoked.
 */
using UnityEngine;

public class LD4399ItemDes : MonoBehaviour {
	public GameObject composedTable;
	
	public void showComposedTable()
	{
		composedTable.SetActive(true);
	}
}
