/*
 * Holds the pool of offer/ask pairs a store can show and copies a random selection into its
 * StoreItem slots. GetRandomItems shuffles the pool and copies the first count entries.
 * SetStoreItems then assigns those items to slots by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreInventory : MonoBehaviour
{
    [System.Serializable]
    public class Item
    {
        public InvDatabase.GameItem offer;
        public InvDatabase.GameItem ask;

        public Item() { }
        /// <summary>
        /// The copy clones ask but shares the same offer instance as the source item.
        /// </summary>
        public Item(Item item)
        {
            offer = item.offer;
            ask = item.ask.Clone();
        }
        public Item(InvDatabase.GameItem _offer, InvDatabase.GameItem _ask)
        {
            offer = _offer.Clone();
            ask = _ask.Clone();
        }

        public Item Clone()
        {
            return new Item(this);
        }

    }
    public List<Item> possibleItems;
    public List<StoreItem> storeItems;

    public List<Item> GetRandomItems(int count)
    {
        Helper.Shuffle(possibleItems,count);
        var items = new List<Item>();
        for (int i = 0; i < count; i++)
        {
            // Copies are returned, so changing a returned ask leaves the pool's ask untouched.
            // count must not exceed possibleItems.Count.
            items.Add(new Item(possibleItems[i]));
        }
        return items;
    }
    public void SetStoreItems(List<Item> items)
    {
        // The loop runs over the slots, so items needs at least storeItems.Count entries.
        for (int i = 0; i < storeItems.Count; i++)
        {
            SetStoreItem(storeItems[i], items[i]);
        }
    }
    void SetStoreItem(StoreItem store, Item item)
    {
        store._offerItem = item.offer;
        store._askItem = item.ask;
    }


      
    
   }
