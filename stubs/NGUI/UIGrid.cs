// Stand-in for NGUI's UIGrid: lays its children out in cells of a fixed size.
using UnityEngine;

/// <summary>
/// Places children cell by cell; maxPerLine 0 keeps all on one line.
/// </summary>
public class UIGrid : UILayout
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    public override void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in Children())
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal ?
                new Vector3(cellWidth * x, -cellHeight * y, depth) : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}
