// The NGUI stand-in's own base of UIGrid and UITable: the children they lay out, at start and again once repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public abstract class UILayout : MonoBehaviour
{
    public bool sorted = false;
    public bool hideInactive = true;
    public bool repositionNow = false;

    void Start() { Reposition(); }

    void LateUpdate()
    {
        if (repositionNow) { repositionNow = false; Reposition(); }
    }

    public abstract void Reposition();

    /// <summary>The children to lay out: the active ones unless hideInactive is off, by name when sorted.</summary>
    protected List<Transform> Children()
    {
        var children = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) children.Add(t);
        if (sorted) children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return children;
    }
}
