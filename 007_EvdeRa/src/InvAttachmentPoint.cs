using UnityEngine;

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
    // Equipment slot this object is responsible for
    public InvBaseItem.Slot slot = InvBaseItem.Slot.None;

	GameObject mPrefab;
	GameObject mChild;

    /// <summary>
    /// Spawn or destroy the attachment as necessary.
    /// </summary>

    public GameObject Attach (GameObject prefab)
    {
		// Passing the prefab already attached returns the existing child without respawning it. A
		// different prefab destroys the old child, and null leaves none.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Destroy the current child
            if (mChild != null)
                GameObject.Destroy(mChild);

			Transform myTrans = transform;

			if (prefab != null)
			{
                mChild = GameObject.Instantiate(prefab, myTrans.position, myTrans.rotation) as GameObject;
				Transform t = mChild.transform;
				// Reparent first, then reset the local transform, so the child sits exactly on
				// this point with its orientation and unit local scale.
				t.parent = myTrans;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;
			}
		}
        return mChild;
    }
}
