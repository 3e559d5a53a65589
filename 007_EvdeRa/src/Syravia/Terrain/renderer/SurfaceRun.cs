using System.Collections.Generic;
using Syravia.Terrain.chunk;

namespace Syravia.Terrain.renderer
{
    /// <summary>
    /// One row of face cells, kept as segments of equal surface and light. Flat-lit segments
    /// grow along the row as cells are added and across rows when merged with the row before.
    /// </summary>
    public class SurfaceRun
    {
        class Segment
        {
            internal int x1, x2, depth;
            internal Surface surface;
            internal SurfaceLight light;
        }

        readonly List<Segment> segments;
        int position;

        public SurfaceRun(int size)
        {
            segments = new List<Segment>(size);
        }

        public void Reset()
        {
            segments.Clear();
            position = 0;
        }

        public void Add(Surface s, SurfaceLight light, int length)
        {
            if (s.Visible)
            {
                Segment last = segments.Count > 0 ? segments[segments.Count - 1] : null;
                if (last != null && last.x2 == position && last.surface == s && light.Flat && last.light.SameAs(light))
                    last.x2 += length;
                else
                    segments.Add(new Segment { x1 = position, x2 = position + length, depth = 1, surface = s, light = light });
            }
            position += length;
        }

        /// <summary>Segments of previous that this row continues grow deeper here; the others are emitted.</summary>
        public void Merge(SurfaceRun previous, SurfaceMerged merged)
        {
            int i = 0;
            foreach (Segment p in previous.segments)
            {
                while (i < segments.Count && segments[i].x1 < p.x1)
                    i++;
                Segment s = i < segments.Count ? segments[i] : null;
                if (s != null && s.x1 == p.x1 && s.x2 == p.x2 && s.surface == p.surface && p.light.Flat && s.light.SameAs(p.light))
                    s.depth = p.depth + 1;
                else
                    merged(p.surface, p.x1, p.x2, p.depth, p.light);
            }
        }

        public void close(SurfaceMerged merged)
        {
            foreach (Segment s in segments)
                merged(s.surface, s.x1, s.x2, s.depth, s.light);
        }
    }
}
