// Stand-in for NGUI's NGUITools (with the game's own mute switch): helpers for UI objects and sounds.
using UnityEngine;

public static class NGUITools
{
    /// <summary>When set, the game plays no sounds.</summary>
    public static bool mute;

    static AudioSource mSource;

    /// <summary>Plays the clip once, unless muted.</summary>
    public static AudioSource PlaySound(AudioClip clip)
    {
        if (clip == null || mute) return null;
        if (mSource == null) mSource = new GameObject("NGUITools sound").AddComponent<AudioSource>();
        mSource.PlayOneShot(clip);
        return mSource;
    }

    public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

    /// <summary>A copy of the prefab, placed at the parent's origin as its child.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
}
