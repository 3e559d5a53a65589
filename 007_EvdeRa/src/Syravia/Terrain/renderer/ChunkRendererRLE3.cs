/*
 * Builds a chunk's terrain mesh in two phases that share the per-face surfaceRuns grids and one
 * mesh builder. FindSurfaces walks each run-length row of blocks alongside the row next to it. For
 * every cell it records whether a cube face shows and with what surface and light, and it sends
 * model and cross blocks straight to the builder. Each Draw method then merges one face's recorded
 * rows into larger quads, resetting the rows as it goes. Render runs the phases in that order, and
 * a face is found and drawn only when its chunk side is flagged visible.
 */
using System;
using UnityEngine;
using Syravia.MathLib;
using Syravia.Terrain.chunk;
using Syravia.Terrain.util;
using Syravia.Performance;

namespace Syravia.Terrain.renderer {
    public class ChunkRendererRLE3 : IChunkRenderer {

        /// <summary>
        /// Indexed by face, then by the row's two fixed indices; each SurfaceRun collects one row's
        /// results for that face, is filled by FindRowSurfaces and is emptied by the matching Draw
        /// method.
        /// </summary>
        private SurfaceRun[][,] surfaceRuns;

        public ChunkRendererRLE3() {
            // Six faces, each a 32 by 32 grid of rows, allocated once here and reused by every
            // Render.
            surfaceRuns = new SurfaceRun[6][,];

            surfaceRuns[0] = new SurfaceRun[32, 32];
            surfaceRuns[1] = new SurfaceRun[32, 32];
            surfaceRuns[2] = new SurfaceRun[32, 32];
            surfaceRuns[3] = new SurfaceRun[32, 32];
            surfaceRuns[4] = new SurfaceRun[32, 32];
            surfaceRuns[5] = new SurfaceRun[32, 32];
            for (int a = 0; a < 32; a++) {
                for (int b = 0; b < 32; b++) {
                    surfaceRuns[0][a, b] = new SurfaceRun(32);
                    surfaceRuns[1][a, b] = new SurfaceRun(32);
                    surfaceRuns[4][a, b] = new SurfaceRun(32);
                    surfaceRuns[5][a, b] = new SurfaceRun(32);
                }
            }
            for (int a = 0; a < 32; a++) {
                for (int b = 0; b < 32; b++) {
                    surfaceRuns[2][a, b] = new SurfaceRun(32);
                    surfaceRuns[3][a, b] = new SurfaceRun(32);
                }
            }
        }

        /// <summary>
        /// Instance state shared by every Render call, like surfaceRuns, so one renderer must not
        /// build two chunks at the same time.
        /// </summary>
        private IMeshBuilder meshBuilder = new MeshBuilder();

        /// <summary>
        /// Light attached to cells that produce no surface.
        /// </summary>
        private static readonly SurfaceLight blank = new SurfaceLight();
        private void resetRuns() {
            for (int a = 0; a < 32; a++) {
                for (int b = 0; b < 32; b++) {
                    surfaceRuns[0][a, b].Reset();
                    surfaceRuns[1][a, b].Reset();
                    surfaceRuns[4][a, b].Reset();
                    surfaceRuns[5][a, b].Reset();
                }
            }
            for (int a = 0; a < 32; a++) {
                for (int b = 0; b < 32; b++) {
                    surfaceRuns[2][a, b].Reset();
                    surfaceRuns[3][a, b].Reset();
                }
            }
        }

        /// <summary>
        /// Returns null for an empty chunk, and also when the builder ends up with neither vertices
        /// nor models.
        /// </summary>
        public MeshParams Render(Chunk chunk) {
            if (chunk.empty) {
                return null;
            }

            // Clears the vertices and models left by the previous chunk before either phase adds
            // to them.
            meshBuilder.Reset();

            using (new TimeCounter("Update.Render.Phase 1")) {
                FindSurfaces(chunk);
            }

            using (new TimeCounter("Update.Render.Draw Top")) {
                // Each Draw consumes the runs FindSurfaces recorded under the same visibility
                // flag, so a side skipped here was not filled either.
                if ((chunk.visibleSide & ChunkSide.Up) != 0) {
                    DrawTop();
                }
            }
            using (new TimeCounter("Update.Render.Draw Bottom")) {
                if ((chunk.visibleSide & ChunkSide.Down) != 0) {
                    DrawBottom();
                }
            }
            using (new TimeCounter("Update.Render.Draw West")) {
                if ((chunk.visibleSide & ChunkSide.West) != 0) {
                    DrawWest();
                }
            }
            using (new TimeCounter("Update.Render.Draw East")) {
                if ((chunk.visibleSide & ChunkSide.East) != 0) {
                    DrawEast();
                }
            }
            using (new TimeCounter("Update.Render.Draw South")) {
                if ((chunk.visibleSide & ChunkSide.South) != 0) {
                    DrawSouth();
                }
            }
            using (new TimeCounter("Update.Render.Draw North")) {
                if ((chunk.visibleSide & ChunkSide.North) != 0) {
                    DrawNorth();
                }
            }

            return meshBuilder.Build();
        }

        /// <summary>
        /// Sums each channel of the four block lights meeting at a corner, with the S channel going
        /// to alpha; the byte cast keeps the low 8 bits of each sum.
        /// </summary>
        private static Color32 GetVertexLight(BlockLight ul, BlockLight ur, BlockLight ll, BlockLight lr) {
            byte r = (byte)(ul.R + ur.R + ll.R + lr.R);
            byte g = (byte)(ul.G + ur.G + ll.G + lr.G);
            byte b = (byte)(ul.B + ur.B + ll.B + lr.B);
            byte s = (byte)(ul.S + ur.S + ll.S + lr.S);
            return new Color32(r, g, b, s);
        }


        /// <summary>
        /// Lights one face of block (x, y, z) from the block the normal points into and that
        /// block's eight neighbours offset by the face's tangent and binormal. Each corner gets the
        /// sum of the four blocks that meet there.
        /// </summary>
        private SurfaceLight GetSurfaceLight(Chunk chunk, int face, int x, int y, int z) {
            Vector3i norm = BlockFace.normal[face];//this is actual face normal
            Vector3i tgnt = BlockFace.tangent[face];
            Vector3i bnml = BlockFace.binormal[face];
            // The front block; every other sample is taken relative to this cell.
            int x1 = x + norm.X;
            int y1 = y + norm.Y;
            int z1 = z + norm.Z;
            Block block = chunk[x1, y1, z1];
            Block pyop = chunk[x1 + bnml.X, y1 + bnml.Y, z1 + bnml.Z];//+P-N
            Block nyof = chunk[x1 - bnml.X, y1 - bnml.Y, z1 - bnml.Z];//-P+N
            Block zxpn = chunk[x1 + tgnt.X, y1 + tgnt.Y, z1 + tgnt.Z];//+Z+X
            Block zxnf = chunk[x1 - tgnt.X, y1 - tgnt.Y, z1 - tgnt.Z];//-Z-X
            Block pzop = chunk[x1 + bnml.X - tgnt.X, y1 + bnml.Y - tgnt.Y, z1 + bnml.Z - tgnt.Z];
            Block pznp = chunk[x1 + bnml.X + tgnt.X, y1 + bnml.Y + tgnt.Y, z1 + bnml.Z + tgnt.Z];
            Block nzof = chunk[x1 - bnml.X - tgnt.X, y1 - bnml.Y - tgnt.Y, z1 - bnml.Z - tgnt.Z];
            Block nznf = chunk[x1 - bnml.X + tgnt.X, y1 - bnml.Y + tgnt.Y, z1 - bnml.Z + tgnt.Z];

            // Each corner combines the front block, one binormal-side edge block, one tangent-side
            // edge block and the diagonal between them. The u corners use +binormal and the l
            // corners -binormal, while the left corners use -tangent and the right corners
            // +tangent.
            Color32 ul = GetVertexLight(pzop.light, pyop.light, zxnf.light, block.light);
            Color32 ur = GetVertexLight(pznp.light, pyop.light, zxpn.light, block.light);
            Color32 ll = GetVertexLight(nzof.light, nyof.light, zxnf.light, block.light);
            Color32 lr = GetVertexLight(nznf.light, nyof.light, zxpn.light, block.light);
            return new SurfaceLight(ul, ur, ll, lr);
        }

		/// <summary>
		/// Walks the runs of one row (row1, cursor c) together with the runs of the neighbouring
		/// row the face looks into (row2, cursor n). It appends results in cell order to
		/// surfaceRuns[face][x, z]: whole NONE spans where nothing shows, and single cells with
		/// their own light where a face is drawn. Faces 2 and 3 read Z rows; all other faces read X
		/// rows.
		/// </summary>
		private void FindRowSurfaces(Chunk chunk, int x, int z, int face, int dx, int dz) {
            RLE3D.Row row1;
            RLE3D.Row row2;
            // The loop ends once c reaches this value, so each row's runs are expected to cover 32
            // cells.
            int m = 32;
            // Controls how c + i maps to block coordinates below. When true (X rows) the cell is
            // (c + i, x, z); for Z rows it is (x, z, c + i).
            bool iter_dir = true;
            switch (face) {
                case 2:
                case 3:
                    row1 = chunk.getRunLengthZ(x, z);
                    row2 = chunk.getRunLengthZ(x + dx, z + dz);
                    m = 32; iter_dir = false;
                    break;
                default:
                    row1 = chunk.getRunLengthX(x, z);
                    row2 = chunk.getRunLengthX(x + dx, z + dz);
                    break;
            }

			// c is where run1 starts in the row and n is where run2 starts; r1 and r2 index the
			// current runs.
			int c = 0, n = 0, r1 = 0, r2 = 0;
			RLE3D.Run run1 = row1[r1];
			RLE3D.Run run2 = row2[r2];
			SurfaceRun surfaceRun = surfaceRuns[face][x, z];
			BlockType type = BlockTypes.GetBlockType(run1.value);
			while (c < m) {
				// Here the own run shows no cube face: it is invisible or not a cube, or it ends
				// at or before n, so every neighbour beside it was skipped as culling. Example:
				// own row is all stone, and the neighbour row is 10 non-culling cells then 22
				// culling ones. The first 10 cells are resolved in the last branch. The culling
				// run then moves n to 32, and the remaining 22 stone cells land here as one NONE.
				if (!type.visible || c + run1.length <= n || type.shape != BlockType.Shape.Cube) {
					surfaceRun.Add(Surface.NONE, blank, run1.length);
					c += run1.length;
					// Past the last run the index guard keeps the old run and re-reads its type;
					// the c < m test is what ends the loop.
					if (++r1 < row1.length) {
						run1 = row1[r1];
					}
                    type = BlockTypes.GetBlockType(run1.value);
                }
				else if (n + run2.length <= c || BlockTypes.GetBlockType(run2.value).cullOthers) {
					n += run2.length;
					if (++r2 < row2.length) {
						run2 = row2[r2];
					}
				} else {
					// Aligns both runs to a common start. Own cells before n sit beside an already
					// skipped culling run, so they become NONE; a neighbour run that began before
					// c just loses its front part.
					if (c < n) {
						surfaceRun.Add(Surface.NONE, blank, n - c);
						run1.length -= (byte)(n - c);
						c = n;
					} else if (n < c) {
						run2.length -= (byte)(c - n);
						n = c;
					}
					// The overlap of the two aligned runs; both are consumed by this many cells.
					byte length = Math.Min(run2.length, run1.length);
					BlockType type2 = BlockTypes.GetBlockType(run2.value);
					// The surface depends on the pair of block types. NONE means no face here, and
					// Unknown is resolved per cell from the block's position.
					Surface face1 = type.GetSurface(type2, face);

                    if (face1 == Surface.NONE) {
						surfaceRun.Add(Surface.NONE, blank, length);
					} else {
						// Drawn cells are added one at a time because each carries its own corner
						// light.
						for (int i = 0; i < length; i++) {
							Surface face2 = face1;
							int l = x, p = z, o = c + i;
							if (iter_dir) {
								l = o;p = x;o = z;
							}

							if (face2 == Surface.Unknown) {
								face2 = type.GetSurface(chunk, l, p, o, face);
							}
							SurfaceLight light = GetSurfaceLight(chunk, face, l, p, o);
							surfaceRun.Add(face2, light, 1);
						}
					}
					// Advances both cursors past the overlap. Only row1 refreshes its type, since
					// row2's type is looked up where it is used.
					c += length;
					n += length;
					run1.length -= length;
					run2.length -= length;
					if (run1.length == 0) {
						if (++r1 < row1.length) {
							run1 = row1[r1];
						}
                        type = BlockTypes.GetBlockType(run1.value);
                    }
					if (run2.length == 0) {
						if (++r2 < row2.length) {
							run2 = row2[r2];
						}
					}
				}
			}
        }

        /// <summary>
        /// Draws two diagonal quads through the cell for plant-like blocks, lit flat by the block's
        /// own light scaled by 16 (four here, four in the builder); faces 2 and 3 pick their textures.
        /// </summary>
        public void drawCross(Chunk chunk, int x, int y, int z, BlockType type) {
            Block block = chunk[x, y, z];
            // The first quad spans the diagonal from corner (x, z) to (x + 1, z + 1), full block
            // height.
            Vector3i v0 = new Vector3i(x, y, z);
            Vector3i v1 = new Vector3i(x, y + 1, z);
            Vector3i v2 = new Vector3i(x + 1, y + 1, z + 1);
            Vector3i v3 = new Vector3i(x + 1, y, z + 1);
            BlockLight light = block.light;

            Color32 ul = new Color32((byte)(light.R << 2), (byte)(light.G << 2), (byte)(light.B << 2), (byte)(light.S << 2));
            // Asks for face 2's surface with no neighbour block; Unknown falls back to the lookup
            // by position.
            Surface s = type.GetSurface(BlockTypes.None, 2);
            if (s == Surface.Unknown) {
                s = type.GetSurface(chunk, x, y, z, 2);
            }
            meshBuilder.AddFace(v0, v1, v2, v3, s, ul);

            // The second quad crosses the first along the other diagonal, from (x, z + 1) to (x +
            // 1, z).
            v0 = new Vector3i(x, y, z + 1);
            v1 = new Vector3i(x, y + 1, z + 1);
            v2 = new Vector3i(x + 1, y + 1, z);
            v3 = new Vector3i(x + 1, y, z);
            s = type.GetSurface(BlockTypes.None, 3);
            if (s == Surface.Unknown) {
                s = type.GetSurface(chunk, x, y, z, 3);
            }
            meshBuilder.AddFace(v0, v1, v2, v3, s, ul);

        }

        /// <summary>
        /// Scans one Z row cell by cell, registering model blocks with the builder and drawing
        /// cross blocks immediately; cube blocks are left to FindRowSurfaces. As in
        /// FindRowSurfaces, the loop stops only when c reaches 32 and repeats the last run once the
        /// index passes the end.
        /// </summary>
        private void FindModels(Chunk chunk, int x, int y) {
            RLE3D.Row row = chunk.getRunLengthZ(x, y);
            int m = 32;
            byte c = 0;
            int r = 0;
            RLE3D.Run run = row[r];
            BlockType type = BlockTypes.GetBlockType(run.value);
            while (c < m) {
                if (type.shape == BlockType.Shape.Model) {
                    for (int i = 0; i < run.length; i++) {
                        // Uses the same (x, y, c + i) coordinate order as the Z rows in
                        // FindRowSurfaces; AddModel rejects a position given twice in one build.
                        meshBuilder.AddModel(x, y, i + c, type.model);
                    }
                } else
                if (type.shape == BlockType.Shape.Cross) {
                    for (int i = 0; i < run.length; i++) {
                        drawCross(chunk, x, y, i + c, type);
                    }
                }
                c += run.length;
                if (++r < row.length) {
                    run = row[r];
                }
                type = BlockTypes.GetBlockType(run.value);
            }
        }

        /// <summary>
        /// The first pass covers 32 by 32 X rows for the up, down, south and north faces. The
        /// second pass covers the west and east faces and, for every row regardless of visibility,
        /// models and crosses.
        /// </summary>
        private void FindSurfaces(Chunk chunk) {
            using (new TimeCounter("Update.Render.Phase 1.UDSN")) {
                for (int x = 0; x < 32; x++) {
                    for (int z = 0; z < 32; z++) {
                        if ((chunk.visibleSide & ChunkSide.Up) != 0) {
                            // dx and dz shift the neighbour row's first and second index: up and
                            // down step the first index (+1 and -1), south and north the second
                            // (-1 and +1).
                            FindRowSurfaces(chunk, x, z, BlockFace.UP, 1, 0);
                        }
                        if ((chunk.visibleSide & ChunkSide.Down) != 0) {
                            FindRowSurfaces(chunk, x, z, BlockFace.DOWN, -1, 0);
                        }
                        if ((chunk.visibleSide & ChunkSide.South) != 0) {
                            FindRowSurfaces(chunk, x, z, BlockFace.SOUTH, 0, -1);
                        }
                        if ((chunk.visibleSide & ChunkSide.North) != 0) {
                            FindRowSurfaces(chunk, x, z, BlockFace.NORTH, 0, 1);
                        }
                    }
                }
            }
            using (new TimeCounter("Update.Render.Phase 1.WEM")) {
                for (int y = 0; y < 32; y++) {
                    for (int z = 0; z < 32; z++) {
                        if ((chunk.visibleSide & ChunkSide.West) != 0) {
                            // The loop counters are passed as the row's first two indices;
                            // FindModels turns them into each cell's x and y.
                            FindRowSurfaces(chunk, y, z, BlockFace.WEST, -1, 0);
                        }
                        if ((chunk.visibleSide & ChunkSide.East) != 0) {
                            FindRowSurfaces(chunk, y, z, BlockFace.EAST, 1, 0);
                        }
                        FindModels(chunk, y, z);
                    }
                }
            }
		}

		/// <summary>
		/// Merges the down-face rows of each layer y across z into quads on the plane at y. The
		/// corners are listed in the exact reverse order of DrawTop's, which flips the winding.
		/// </summary>
		private void DrawBottom() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.DOWN];
			int y = 0;
			int z = 0;
            // The lambda captures y and z themselves, so each quad uses the row being merged when
            // it is emitted. For example, a quad of depth 3 emitted at z = 5 spans z = 2 to 5.
            SurfaceMerged surfaceMerged = (s, x1, x2, depth, light) => {
                int z1 = z - depth, z2 = z;
                Vector3i v0 = new Vector3i(x2, y, z1);
                Vector3i v1 = new Vector3i(x2, y, z2);
                Vector3i v2 = new Vector3i(x1, y, z2);
                Vector3i v3 = new Vector3i(x1, y, z1);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.DOWN);
            };
            for (y = 0; y < 32; y++) {
                SurfaceRun target = surfas[y, 0];
                for (z = 1; z < 32; z++) {
                    SurfaceRun src = surfas[y, z];
                    // src.Merge takes the previous row and may emit quads through the callback.
                    // The previous row is reset right afterwards, leaving it empty for the next
                    // Render.
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

                // After the loop z is 32, so the quads that close emits end at z = 32.
                target.close(surfaceMerged);
                target.Reset();
            }
		}
		/// <summary>
		/// Same merge as DrawBottom on the up-face rows, with quads raised to y + 1, the top of the
		/// layer.
		/// </summary>
		private void DrawTop() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.UP];
			int y = 0;
			int z = 0;
            SurfaceMerged surfaceMerged = (s, x1, x2, depth, light) => {
                int z1 = z - depth, z2 = z;
                Vector3i v0 = new Vector3i(x1, y + 1, z1);
                Vector3i v1 = new Vector3i(x1, y + 1, z2);
                Vector3i v2 = new Vector3i(x2, y + 1, z2);
                Vector3i v3 = new Vector3i(x2, y + 1, z1);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.UP);
            };
            for (y = 0; y < 32; y++) {
                SurfaceRun target = surfas[y, 0];
                for (z = 1; z < 32; z++) {
                    SurfaceRun src = surfas[y, z];
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

                target.close(surfaceMerged);
                target.Reset();
            }
		}

		/// <summary>
		/// Merges the west-face rows of each x across y into quads on the plane at x. The
		/// callback's extents are z values, and depth counts back from the captured y.
		/// </summary>
		private void DrawWest() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.WEST];
			int x = 0;
			int y = 0;
            SurfaceMerged surfaceMerged = (s, z1, z2, depth, light) => {
                int y1 = y - depth, y2 = y;
                Vector3i v0 = new Vector3i(x, y1, z2);
                Vector3i v1 = new Vector3i(x, y2, z2);
                Vector3i v2 = new Vector3i(x, y2, z1);
                Vector3i v3 = new Vector3i(x, y1, z1);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.WEST);
            };
            for (x = 0; x < 32; x++) {
                SurfaceRun target = surfas[x, 0];
                for (y = 1; y < 32; y++) {
                    SurfaceRun src = surfas[x, y];
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

                target.close(surfaceMerged);
                target.Reset();
            }
		}

		/// <summary>
		/// Same as DrawWest, with the plane moved to x + 1 and the corners in reverse order.
		/// </summary>
		private void DrawEast() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.EAST];
			int x = 0;
			int y = 0;
            SurfaceMerged surfaceMerged = (s, z1, z2, depth, light) => {
                int y1 = y - depth, y2 = y;
                Vector3i v0 = new Vector3i(x + 1, y1, z1);
                Vector3i v1 = new Vector3i(x + 1, y2, z1);
                Vector3i v2 = new Vector3i(x + 1, y2, z2);
                Vector3i v3 = new Vector3i(x + 1, y1, z2);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.EAST);
            };
            for (x = 0; x < 32; x++) {
                SurfaceRun target = surfas[x, 0];
                for (y = 1; y < 32; y++) {
                    SurfaceRun src = surfas[x, y];
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

                target.close(surfaceMerged);
                target.Reset();
            }
        }

		/// <summary>
		/// Here z is the outer loop and rows are merged along the first index (y), so the quads
		/// grow in y on the plane at z, and x1..x2 come from the run.
		/// </summary>
		private void DrawSouth() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.SOUTH];
			int y = 0;
			int z = 0;
            SurfaceMerged surfaceMerged = (s, x1, x2, depth, light) => {
                int y1 = y - depth, y2 = y;
                Vector3i v0 = new Vector3i(x1, y1, z);
                Vector3i v1 = new Vector3i(x1, y2, z);
                Vector3i v2 = new Vector3i(x2, y2, z);
                Vector3i v3 = new Vector3i(x2, y1, z);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.SOUTH);
            };
            for (z = 0; z < 32; z++) {
                SurfaceRun target = surfas[0, z];
                for (y = 1; y < 32; y++) {
                    SurfaceRun src = surfas[y, z];
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

				target.close(surfaceMerged);
				target.Reset();
            }
        }

		/// <summary>
		/// Same as DrawSouth, with the plane at z + 1 and the corners in reverse order.
		/// </summary>
		private void DrawNorth() {
			SurfaceRun[,] surfas = surfaceRuns[BlockFace.NORTH];
			int y = 0;
			int z = 0;
            SurfaceMerged surfaceMerged = (s, x1, x2, depth, light) => {
                int y1 = y - depth, y2 = y;
                Vector3i v0 = new Vector3i(x2, y1, z + 1);
                Vector3i v1 = new Vector3i(x2, y2, z + 1);
                Vector3i v2 = new Vector3i(x1, y2, z + 1);
                Vector3i v3 = new Vector3i(x1, y1, z + 1);
                meshBuilder.AddFace(v0, v1, v2, v3, s, light, BlockFace.NORTH);
            };
            for (z = 0; z < 32; z++) {
                SurfaceRun target = surfas[0, z];
                for (y = 1; y < 32; y++) {
                    SurfaceRun src = surfas[y, z];
                    src.Merge(target, surfaceMerged);
                    target.Reset();
                    target = src;
                }

				target.close(surfaceMerged);
				target.Reset();
            }
        }
	}
}
