// Stand-in for NGUI's UITable: lays its children out in rows, each as large as the widgets it holds.
using UnityEngine;

public class UITable : UILayout
{
    public enum Direction { Down, Up }

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;

    public override void Reposition()
    {
        float xOffset = 0f, yOffset = 0f, rowHeight = 0f;
        int x = 0;
        foreach (Transform t in Children())
        {
            Vector3 min, max;
            Bounds(t, out min, out max);
            min = Vector3.Scale(min, t.localScale); max = Vector3.Scale(max, t.localScale);
            float top = yOffset + padding.y;
            t.localPosition = new Vector3(xOffset + padding.x - min.x, direction == Direction.Down ? -top - max.y : top - min.y, t.localPosition.z);
            xOffset += max.x - min.x + padding.x * 2f;
            rowHeight = Mathf.Max(rowHeight, max.y - min.y);
            if (++x >= columns && columns > 0) { x = 0; xOffset = 0f; yOffset += rowHeight + padding.y * 2f; rowHeight = 0f; }
        }
    }

    // The area the child's widgets cover, in the child's own space (each widget centred on its position).
    static void Bounds(Transform child, out Vector3 min, out Vector3 max)
    {
        min = max = Vector3.zero;
        bool any = false;
        foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
        {
            Vector3 hi = new Vector3(w.relativeSize.x, w.relativeSize.y, 0f) * 0.5f, lo = -hi;
            for (Transform t = w.transform; t != child; t = t.parent)
            {
                lo = t.localPosition + Vector3.Scale(t.localScale, lo);
                hi = t.localPosition + Vector3.Scale(t.localScale, hi);
            }
            min = any ? Vector3.Min(min, lo) : lo;
            max = any ? Vector3.Max(max, hi) : hi;
            any = true;
        }
    }
}
