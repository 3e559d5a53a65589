/*
 * Adds slot locking and hand restoring to player item storage. Load starts a coroutine that loads
 * the base storage a frame later, locks every slot past the unlocked count, and two frames after
 * that re-equips the right and left hand from saved slot keys. If a collider is assigned, it stays
 * off until loading reports completion. The unlock count comes from per-storage character prefs
 * and is saved again by Unlock.
 */
using UnityEngine;
using System.Collections;
using Syravia.Terrain.chunk;


public class InventoryStorage : PlayerItemStorage
{
	public Collider MyCollider;
    public delegate void OnInventoryChangeDelegate();
    public event OnInventoryChangeDelegate OnInventoryChange;

    public int unlocked = 9;

    protected override void Load() {
		if (MyCollider != null) {
			StartCoroutine (waitLoading ());
		}
		StartCoroutine(_Load());
    }

    IEnumerator _Load()
    {
        yield return new WaitForEndOfFrame();
        base.Load();
        LoadUnlock();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        InvEquipment equipment = GetComponent<InvEquipment>();
        if (equipment != null) {
            int key = CharPrefs.Current().GetInt("RightHand", -1);
            int len = slots.Length + baseKey;
            // Saved keys are offset by baseKey, and only keys that map inside slots are used.
            if (key != -1 && key < len && key >= baseKey) {
                equipment.Equip(slots[key - baseKey]);
            }
            key = CharPrefs.Current().GetInt("LeftHand", -1);
            if (key != -1 && key < len && key >= baseKey) {
                equipment.Equip(slots[key - baseKey]);
            }
        }
    }

	IEnumerator waitLoading()
	{
		while(true){
			if (getHasLoaded()) {
				MyCollider.enabled = true;
				break;
			} 
			else {
				yield return new WaitForSeconds (0.5f);
			}
		}
	}

	protected virtual int GetUnlockCount()
	{
		if (string.IsNullOrEmpty(storageName))
		{
			storageName = gameObject.name;
		}
        if (TerrainLoader.Mode == WorldMode.Creative) {
            // Creative mode always uses 29 unlocked slots and ignores the saved value.
            return 29;
        } else {
            return CharPrefs.Current().GetInt(storageName + "Unlocked", unlocked);
        }
	}

    void LoadUnlock()
    {
        unlocked = GetUnlockCount();

        // Slots from index unlocked up to size are locked, and HandleOnUnlock is attached to each
        // of them.
        for (int i = unlocked; i < size; ++i)
        {
            ItemSlot slot = this[i];
            slot.Locked = true;
            slot.OnUnlock += HandleOnUnlock;
        }
    }

	//解锁物品后改变当前容量
    void HandleOnUnlock(ItemSlot slot)
    {
        unlocked++;
        if (OnInventoryChange != null) {
            OnInventoryChange();
        }
    }

    public void Unlock(int count)
    {
        for (int i = 0; i < count; ++i)
        {
            // The index is read from unlocked on each pass. That field is raised only in
            // HandleOnUnlock, which LoadUnlock attached to each locked slot.
            this[unlocked].Locked = false;
        }

        CharPrefs.Current().SetInt(storageName + "Unlocked", unlocked);
        CharPrefs.Current().Save();
    }
}
