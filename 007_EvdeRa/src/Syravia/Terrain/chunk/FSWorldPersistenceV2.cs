/*
 * Stores one world as a folder tree. seed.txt and keyed files sit at the root, chunk files are
 * grouped into folders by chunk coordinate divided by 16, and per-block data and chest files are
 * grouped into folders by block coordinate divided by 512. Save and Load write and read single
 * chunks through ChunkPersistence. LoadAsStructure walks every saved chunk file to rebuild one
 * block array covering their bounding box. Keyed values (vectors, floats, strings, the mode and
 * the beds) are files named by the key directly under the world folder, so they share one name
 * space with seed.txt and the region folders. Mode is read once from the "mode" file and then
 * served from a cache that its setter also updates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Syravia.Logger;
using Syravia.MathLib;
using UnityEngine;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// A persistence implementation that works through FS (files & folders)
    /// </summary>
    public class FSWorldPersistenceV2 : IWorldPersistence
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(PriorityWorld));

        /// <summary>
        /// Root folder of the world; every path this class builds is combined under its full name.
        /// </summary>
        DirectoryInfo directory;

        /// <summary>
        /// Null until Mode is first read or set; after that the getter returns it without reading
        /// the disk, so calling Save("mode", ...) directly does not change what Mode reports.
        /// </summary>
        WorldMode? modeCache = null;

        /// <summary>
        /// Set by both constructors, but only the creating constructor writes it to seed.txt, so
        /// later assignments are not persisted.
        /// </summary>
        public string seed { get; set; }

        /// <summary>
        /// Create the persistence in a non existing directory <paramref name="directory"/> (create the directory)
        /// </summary>
        /// <param name="directory"></param>
        public FSWorldPersistenceV2(DirectoryInfo directory, string seed)
        {
            this.directory = directory;
            // Creating a world must not reuse a folder: an existing one, even an empty one, raises
            // IOException before anything is written.
            if (directory.Exists)
            {
                throw new IOException("World " + directory.Name + " already exists");
            }
            directory.Create();

            //stores the seed
            this.seed = seed;
            // seed.txt is what the opening constructor reads back, so a world folder without it
            // cannot be reopened.
            File.WriteAllText(Path.Combine(directory.FullName, "seed.txt"), seed);
        }

        /// <summary>
        /// Create the persistence in an existing directory
        /// </summary>
        /// <param name="directory"></param>
        public FSWorldPersistenceV2(DirectoryInfo directory)
        {
            this.directory = directory;
            // Opening requires the folder, and seed.txt must also exist or ReadAllText throws.
            if (!directory.Exists)
            {
                throw new DirectoryNotFoundException("Unable to find saved game " + directory.Name);
            }

            //load the seed
            this.seed = File.ReadAllText(Path.Combine(directory.FullName, "seed.txt"));
        }

        /// <summary>
        /// Chunks are grouped 16 per axis into region folders named from cx &gt;&gt; 4, cy &gt;&gt;
        /// 4 and cz &gt;&gt; 4. The arithmetic shift rounds toward negative infinity, so chunk 35
        /// falls in region 2, chunks -1 and -16 in region -1, and chunk -17 in region -2. A missing
        /// folder or file yields an empty ChunkPersistence rather than an error, and
        /// LoadAsStructure relies on this to fill gaps in its bounding box.
        /// </summary>
        public ChunkPersistence Load(int cx, int cy, int cz)
        {
            int mcx = cx >> 4;
            int mcy = cy >> 4;
            int mcz = cz >> 4;

            string meta_name = mcx + "_" + mcy + "_" + mcz;
            string meta_path = Path.Combine(directory.FullName, meta_name);
            if(!Directory.Exists(meta_path))
            {
                return new ChunkPersistence();
            }

            string cdata_name = cx + "_" + cy + "_" + cz + ".chunk";
            string cdata_path = Path.Combine(meta_path, cdata_name);
            if (!File.Exists(cdata_path))
            {
                return new ChunkPersistence(); 
            }
            log.InfoFormat("Opening file for chunk {0},{1},{2}", cx, cy, cz);
            // The reader is disposed as soon as Deserialize returns, so Deserialize must take
            // everything it needs from the stream before returning.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(cdata_path)))
            {
                log.InfoFormat("Deserializing");
                return ChunkPersistence.Deserialize(reader);
            }
        }

        /// <summary>
        /// Writes to the same region folder and file name that Load computes. FileMode.Create
        /// replaces any earlier save of the chunk.
        /// </summary>
        public void Save(int cx, int cy, int cz, ChunkPersistence chunkPersistence)
        {
            log.InfoFormat("Saving chunk {0},{1},{2}", cx, cy, cz);
            int mcx = cx >> 4;
            int mcy = cy >> 4;
            int mcz = cz >> 4;
            string meta_name = mcx + "_" + mcy + "_" + mcz;
            string meta_path = Path.Combine(directory.FullName, meta_name);
            if (!Directory.Exists(meta_path))
            {
                Directory.CreateDirectory(meta_path);
            }
            else
            {
                // For an existing region folder, an empty dummy subfolder is created and
                // immediately deleted, leaving the folder's contents as they were. If a non-empty
                // folder named dummy is already there, the delete throws and the chunk is not
                // written.
                string toremove = Path.Combine(meta_path, "dummy");
                Directory.CreateDirectory(toremove);
                Directory.Delete(toremove);
            }
            string cdata_name = cx + "_" + cy + "_" + cz + ".chunk";
            string cdata_path = Path.Combine(meta_path, cdata_name);
            using (BinaryWriter writer = new BinaryWriter(File.Open(cdata_path, FileMode.Create)))
            {
                chunkPersistence.Serialize(writer);
            }
        }

        /// <summary>
        /// Builds one block array from every saved chunk. It parses chunk coordinates from file
        /// names such as "-3_0_5.chunk" (split on '_' and '.'), takes their bounding box, and
        /// copies each chunk in the box into its slot. For chunks at 0_0_0 and 2_1_0 the box is 3
        /// by 2 by 1 chunks, and chunk 2_1_0 lands at array offset (2*SizeX, SizeY, 0).
        /// </summary>
        public Structure LoadAsStructure()
        {
            // Only .chunk files match, so .data and .chest files elsewhere in the same folder tree
            // do not affect the bounds.
            FileInfo[] chunks = directory.GetFiles("*.chunk", SearchOption.AllDirectories);

            int minx = int.MaxValue;
            int miny = int.MaxValue;
            int minz = int.MaxValue;

            int maxx = int.MinValue;
            int maxy = int.MinValue;
            int maxz = int.MinValue;

            foreach (FileInfo chunk in chunks)
            {
                string[] s = chunk.Name.Split(new char[] { '_','.' });
                int cx = int.Parse(s[0]);
                int cy = int.Parse(s[1]);
                int cz = int.Parse(s[2]);
                minx = cx < minx ? cx : minx;
                miny = cy < miny ? cy : miny;
                minz = cz < minz ? cz : minz;

                maxx = cx > maxx ? cx : maxx;
                maxy = cy > maxy ? cy : maxy;
                maxz = cz > maxz ? cz : maxz;
            }
            // With no chunk files the mins stay at int.MaxValue and the maxes at int.MinValue, and
            // the unchecked subtraction wraps to a small positive number. The check below is
            // therefore what forces an empty array.
            int sizex = (maxx - minx + 1) * Chunk.SizeX;
            int sizey = (maxy - miny + 1) * Chunk.SizeY;
            int sizez = (maxz - minz + 1) * Chunk.SizeZ;
            if (chunks.Length == 0 || sizex <= 0 || sizey <= 0 || sizez <= 0)
            {
                sizex = 0;
                sizey = 0;
                sizez = 0;
            }
            Block[,,] data = new Block[sizex, sizey, sizez];
            // Every position in the box is loaded, including positions with no file, which come
            // back as empty ChunkPersistence objects. With no chunks the loops do not run, because
            // minx exceeds maxx.
            for (int x = minx; x <= maxx; x++)
            {
                for (int y = miny; y <= maxy; y++)
                {
                    for (int z = minz; z <= maxz; z++)
                    {
                        Dbg.DEBUG_MSG(String.Format("decompressing chunk {0} {1} {2}", x, y, z));
                        ChunkPersistence chunkPersistence = this.Load(x, y, z);
                        chunkPersistence.DecompressInto(data, (x - minx) * Chunk.SizeX, (y - miny) * Chunk.SizeY, (z - minz) * Chunk.SizeZ);
                    }
                }
            }

            // offset is the block position of the box's low corner and end is the position just
            // past its high corner; in the example above, end.X is 3*SizeX.
            Vector3i offset = new Vector3i(minx * Chunk.SizeX, miny * Chunk.SizeY, minz * Chunk.SizeZ);
            Vector3i end = new Vector3i((maxx + 1) * Chunk.SizeX, (maxy + 1) * Chunk.SizeY, (maxz + 1) * Chunk.SizeZ);
            // Empty worlds get a zero offset and end, replacing the values computed above from the
            // untouched min and max.
            if (sizex <= 0 || sizey <= 0 || sizez <= 0)
            {
                offset = new Vector3i(0, 0, 0);
                return new Structure(data, offset, offset);
            }
            else
            {
                return new Structure(data, offset, end);
            }
        }


        /// <summary>
        /// Per-block data files are grouped into folders by block coordinate &gt;&gt; 9, that is
        /// 512 blocks per axis, with the same rounding for negatives. Block (600, -1, 0) goes to
        /// folder 1_-1_0 as file 600_-1_0.data.
        /// </summary>
        string DataFileName(Vector3i coord)
        {
            int bcx = coord.X >> 9;
            int bcy = coord.Y >> 9;
            int bcz = coord.Z >> 9;
            string meta_name = bcx + "_" + bcy + "_" + bcz;
            string meta_path = Path.Combine(directory.FullName, meta_name);
            string cdata_name = coord.X + "_" + coord.Y + "_" + coord.Z + ".data";
            return Path.Combine(meta_path, cdata_name);
        }

        /// <summary>
        /// Returns null when either the folder or the file is missing. Otherwise the object is read
        /// back through a BinaryFormatter whose type resolution goes through WorldDataBinder.
        /// </summary>
        public object GetData(Vector3i coord)
        {
            string path = DataFileName(coord);
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                return null;
            }
            if (!File.Exists(path))
            {
                return null;
            }

            IFormatter formatter = new BinaryFormatter { Binder = new WorldDataBinder() };
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (formatter.Deserialize(stream));
            }
        }

        /// <summary>
        /// Creates the 512-block folder on first use and replaces any earlier file at the
        /// coordinate. It writes with a BinaryFormatter that has no custom binder.
        /// </summary>
        public void SetData(Vector3i coord, object obj)
        {
            string path = DataFileName(coord);

            string dirpath = Path.GetDirectoryName(path);
            if (!Directory.Exists(dirpath))
            {
                Directory.CreateDirectory(dirpath);
            }

            IFormatter formatter = new BinaryFormatter();
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                formatter.Serialize(stream, obj);
            }
        }

        /// <summary>
        /// Deleting a missing entry does nothing, and the folder is left in place even when it
        /// becomes empty.
        /// </summary>
        public void DeleteData(Vector3i coord)
        {
            string path = DataFileName(coord);
            string dirpath = Path.GetDirectoryName(path);
            if (!Directory.Exists(dirpath))
            {
                return;
            }
            if (!File.Exists(path))
            {
                return;
            }
            File.Delete(path);
        }

        /// <summary>
        /// The key is used as a path relative to the world folder, so keys share names with "mode",
        /// "beds", seed.txt and the region folders. A key containing a separator refers to a file
        /// in a subfolder.
        /// </summary>
        string DataFileName(string key)
        {
            return Path.Combine(directory.FullName, key);
        }

        /// <summary>
        /// Same as the coordinate overload but at a key path; returns null if nothing is stored
        /// there.
        /// </summary>
        public object GetData(string key)
        {
            string path = DataFileName(key);
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                return null;
            }
            if (!File.Exists(path))
            {
                return null;
            }

            IFormatter formatter = new BinaryFormatter { Binder = new WorldDataBinder() };
            using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (formatter.Deserialize(stream));
            }
        }

        /// <summary>
        /// Missing parent folders of the key path are created, so nested keys work on their first
        /// write.
        /// </summary>
        public void SetData(string key, object obj)
        {
            string path = DataFileName(key);

            string dirpath = Path.GetDirectoryName(path);
            if (!Directory.Exists(dirpath))
            {
                Directory.CreateDirectory(dirpath);
            }

            IFormatter formatter = new BinaryFormatter();
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                formatter.Serialize(stream, obj);
            }
        }

        public void DeleteData(string key)
        {
            string path = DataFileName(key);
            string dirpath = Path.GetDirectoryName(path);
            if (!Directory.Exists(dirpath))
            {
                return;
            }
            if (!File.Exists(path))
            {
                return;
            }
            File.Delete(path);
        }

        public WorldMode Mode
        {
            get
            {
                if (modeCache != null)
                {
                    return (WorldMode)modeCache;
                }

                // default to normal if no world config file exist (to be compatible with previous versions with no mode file)
                string path = Path.Combine(directory.FullName, "mode");
                string value = null;
                // LoadString is only called when the file exists, because it throws otherwise.
                if (File.Exists(path))
                {
                    value = LoadString("mode");
                }
                // The file holds the labels Story, Exploring and Hardcore, which map to Survival,
                // Creative and Hardcore. A missing file or any other text gives Survival.
                modeCache = WorldMode.Survival;

                if (value == "Story")
                {
                    modeCache = WorldMode.Survival;
                }
                else if (value == "Exploring")
                {
                    modeCache = WorldMode.Creative;
                }
                else if (value == "Hardcore")
                {
                    modeCache = WorldMode.Hardcore;
                }
                return (WorldMode)modeCache;
            }
            set
            {
                // The cache is updated first and the matching label is written after it. These
                // labels must stay in step with the getter's mapping, or a reopened world reads
                // back Survival.
                modeCache = value;
                switch (value)
                {
                    case WorldMode.Creative:
                        Save("mode", "Exploring");
                        break;
                    case WorldMode.Survival:
                        Save("mode", "Story");
                        break;
                    case WorldMode.Hardcore:
                        Save("mode", "Hardcore");
                        break;
                    default:
                        //default to survival
                        Save("mode", "Story");
                        break;
                }
            }
        }

        /// <summary>
        /// Stores three floats, x, y and z, in that order (12 bytes), which Load(string) reads back
        /// in the same order.
        /// </summary>
        public void Save(string key, Vector3 value)
        {
            string path = Path.Combine(directory.FullName, key);
            using (BinaryWriter writer = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                writer.Write(value.x);
                writer.Write(value.y);
                writer.Write(value.z);
            }
        }

        /// <summary>
        /// Throws if the key file does not exist, unlike LoadFloat, which falls back to a default.
        /// </summary>
        public Vector3 Load(string key)
        {
            string path = Path.Combine(directory.FullName, key);
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                log.InfoFormat("Deserializing");
                var x = reader.ReadSingle();
                var y = reader.ReadSingle();
                var z = reader.ReadSingle();
                return new Vector3(x, y, z);
            }
        }

        /// <summary>
        /// A key with no file is ignored.
        /// </summary>
        public void Delete(string key)
        {
            string path = Path.Combine(directory.FullName, key);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Writes a single 4-byte float that LoadFloat reads back.
        /// </summary>
        public void Save(string key, float value)
        {
            string path = Path.Combine(directory.FullName, key);
            using (BinaryWriter writer = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                writer.Write(value);
            }
        }

        /// <summary>
        /// Writes plain text with no binary header, so it is read with LoadString, not with the
        /// binary loaders.
        /// </summary>
        public void Save(string key, string value)
        {
            string path = Path.Combine(directory.FullName, key);
            File.WriteAllText(path, value);
        }

        public string LoadString(string key)
        {
            string path = Path.Combine(directory.FullName, key);
            return File.ReadAllText(path);
        }

        /// <summary>
        /// Returns defaultValue only when the file is missing; a file shorter than four bytes still
        /// throws on ReadSingle.
        /// </summary>
        public float LoadFloat(string key, float defaultValue = 0)
        {
            string path = Path.Combine(directory.FullName, key);
            if (!File.Exists(path))
            {
                return defaultValue;
            }
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                log.InfoFormat("Deserializing");
                return reader.ReadSingle();
            }
        }

        /// <summary>
        /// Layout is an Int32 count, then for each bed three Int32 coordinates and the name as a
        /// length-prefixed string. LoadBeds reads the fields in exactly this order, and every call
        /// rewrites the whole list.
        /// </summary>
        public void Save(List<Bed> beds)
        {
            log.InfoFormat("Saving beds");
            string path = Path.Combine(directory.FullName, "beds");
            using (BinaryWriter writer = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                writer.Write(beds.Count);
                foreach (var bed in beds)
                {
                    writer.Write(bed.coord.X);
                    writer.Write(bed.coord.Y);
                    writer.Write(bed.coord.Z);
                    writer.Write(bed.name);
                }
            }
        }

        /// <summary>
        /// Throws if no beds file was ever saved, since File.OpenRead is called without an
        /// existence check.
        /// </summary>
        public List<Bed> LoadBeds()
        {
            string path = Path.Combine(directory.FullName, "beds");
            List<Bed> result = new List<Bed>();
            log.InfoFormat("Loading beds");
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                int size = reader.ReadInt32();
                for (int i = 0; i < size; i++)
                {
                    int x = reader.ReadInt32();
                    int y = reader.ReadInt32();
                    int z = reader.ReadInt32();
                    string name = reader.ReadString();
                    result.Add(new Bed(new Vector3i(x, y, z), name));
                }
                return result;
            }
        }

        /// <summary>
        /// Same 512-block folder scheme as the data files but with a .chest extension, so a chest
        /// file and a data file at one coordinate sit side by side.
        /// </summary>
        string ChestFileName(Vector3i coord)
        {
            int bcx = coord.X >> 9;
            int bcy = coord.Y >> 9;
            int bcz = coord.Z >> 9;
            string meta_name = bcx + "_" + bcy + "_" + bcz;
            string meta_path = Path.Combine(directory.FullName, meta_name);
            string cdata_name = coord.X + "_" + coord.Y + "_" + coord.Z + ".chest";

            return Path.Combine(meta_path, cdata_name);
        }

        /// <summary>
        /// Returns the list of items in the chest at position <paramref name="chestCoord"/>.
        /// Returns an empty list if there are no items.
        /// </summary>
        /// <param name="chestCoord"></param>
        /// <returns></returns>
        public List<LootItem> GetChestContent(Vector3i chestCoord)
        {
            // A missing folder and a missing file both give a fresh empty list.
            string path = ChestFileName(chestCoord);
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                return new List<LootItem>();
            }
            if (!File.Exists(path))
            {
                return new List<LootItem>();
            }

            //result file
            log.InfoFormat("Opening file for chunk {0},{1},{2}", chestCoord.X, chestCoord.Y, chestCoord.Z);
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                // The count prefix says how many records follow. Each record is a name, a data
                // byte and a count, in the same order SetChestContent writes them.
                int size = reader.ReadInt32();
                List<LootItem> result = new List<LootItem>();
                for (int i = 0; i < size; i++)
                {
                    LootItem item = new LootItem()
                    {
                        name = reader.ReadString(),
                        data = reader.ReadByte(),
                        count = reader.ReadInt32()
                    };
                    result.Add(item);
                }
                return result;
            }
        }

        /// <summary>
        /// Sets the item stack list at the chest position <paramref name="chestCoord"/>
        /// </summary>
        /// <param name="chestCoord"></param>
        public void SetChestContent(Vector3i chestCoord, List<LootItem> items)
        {
            log.InfoFormat("Saving chest {0},{1},{2}", chestCoord.X, chestCoord.Y, chestCoord.Z);

            string path = ChestFileName(chestCoord);
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // The whole chest is rewritten on each call. An empty list leaves a file holding only
            // a zero count, which reads back as an empty list; DeleteChest removes the file
            // instead.
            using (BinaryWriter writer = new BinaryWriter(File.Open(path, FileMode.Create)))
            {
                writer.Write(items.Count);
                foreach (var item in items)
                {
                    writer.Write(item.name);
                    writer.Write(item.data);
                    writer.Write(item.count);
                }
            }
        }

        /// <summary>
        /// Removes all the items in the chest <paramref name="chestCoord"/>
        /// </summary>
        /// <param name="chestCoord"></param>
        public void DeleteChest(Vector3i chestCoord)
        {
            // A missing folder or file makes this a no-op.
            string path = ChestFileName(chestCoord);
            string dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                return;
            }
            if (!File.Exists(path))
            {
                return;
            }
            File.Delete(path);
        }
    }
}
