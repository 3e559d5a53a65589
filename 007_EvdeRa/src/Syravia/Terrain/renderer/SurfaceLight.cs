using UnityEngine;

namespace Syravia.Terrain.renderer
{
    /// <summary>Light at the four corners of a face: upper/lower along the sweep, left/right along the row.</summary>
    public struct SurfaceLight
    {
        public Color32 ul, ur, ll, lr;

        public SurfaceLight(Color32 ul, Color32 ur, Color32 ll, Color32 lr)
        {
            this.ul = ul;
            this.ur = ur;
            this.ll = ll;
            this.lr = lr;
        }

        /// <summary>All four corners alike, so faces with this light can merge into one quad.</summary>
        public bool Flat { get { return Same(ul, ur) && Same(ul, ll) && Same(ul, lr); } }

        public bool SameAs(SurfaceLight o)
        {
            return Same(ul, o.ul) && Same(ur, o.ur) && Same(ll, o.ll) && Same(lr, o.lr);
        }

        static bool Same(Color32 a, Color32 b)
        {
            return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a;
        }
    }
}
