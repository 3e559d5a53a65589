/*
 * Counts the unlocked empty slots across all listed storages and logs the count. Update calls this
 * every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class TetsSlot : MonoBehaviour {

    public List<ItemStorage> storage;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        EmptyCount();
	}

    public int EmptyCount() { 
        int count = 0;
        foreach (ItemStorage eachStorage in storage)
        {
            foreach (ItemSlot eachSlot in eachStorage)
            {
                InvGameItem invitem = eachSlot.item;
                // A slot counts as empty when it has no item, or when its item has no baseItem.
                // Locked slots are never counted.
                if(invitem==null || invitem.baseItem == null){

					if (!eachSlot.Locked) {
						count++;
					}
                }
            }
        }
        Debug.Log("count="+count);
        return count;
    }

}
