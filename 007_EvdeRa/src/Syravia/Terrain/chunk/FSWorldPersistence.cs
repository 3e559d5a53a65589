/*
 * Stores one world's save data as files under a single root directory: a seed text file, binary
 * chunk files, length-prefixed chest and bed records, BinaryFormatter object files and small keyed
 * values. One constructor creates a fresh directory and writes the seed; the other opens an
 * existing one and reads the seed back. Chunks are grouped into folders named by coordinates
 * shifted right by 4, while chest and coordinate data files use a shift of 9. LoadAsStructure
 * scans every chunk file, finds their bounds and decompresses each chunk through Load into one
 * block array. The world mode is read once from the "mode" file and then cached.
 */
using UnityEngine;

using Syravia.MathLib;
using System.IO;
using System.Collections.Generic;

using Syravia.Logger;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Syravia.Terrain.chunk
{
    public class FSWorldPersistence : IWorldPersistence
    {
        static readonly ILog log = LogManager.GetLogger(typeof(PriorityWorld));

        /// <summary>
        /// Root of the world; every path built below is combined from its FullName.
        /// </summary>
        DirectoryInfo directory;

        /// <summary>
        /// Holds the text of seed.txt as read or written by a constructor; assigning it later does
        /// not rewrite the file.
        /// </summary>
        public string seed { get; set; }

        /// <summary>
        /// Creates a new world and refuses an existing directory with an IOException, so an
        /// existing save is never overwritten; the directory must exist before seed.txt can be
        /// written into it.
        /// </summary>
        public FSWorldPersistence(DirectoryInfo directory, string seed)
        {

            this.directory = directory;
            if (directory.Exists)
            {
                throw new IOException("World " + directory.Name + " already exists");
            }
            directory.Create();

            this.seed = seed;
            File.WriteAllText(Path.Combine(directory.FullName, "seed.txt"), seed);
        }

        /// <summary>
        /// Opens an existing world; File.ReadAllText throws if seed.txt is missing even when the
        /// directory exists.
        /// </summary>
        public FSWorldPersistence(DirectoryInfo directory)
        {
            this.directory = directory;
            if (!directory.Exists)
            {
                throw new DirectoryNotFoundException("Unable to find saved game " + directory.Name);
            }
            seed = File.ReadAllText(Path.Combine(directory.FullName, "seed.txt"));
        }

        #region IWorldPersistence implementation

        /// <summary>
        /// Arithmetic shifts group 16 chunks per axis into each folder, and negatives floor: chunk
        /// (35,-1,0) lives in folder "2_-1_0" as file "35_-1_0.chunk". A missing folder or file
        /// yields a freshly constructed ChunkPersistence instead of an exception.
        /// </summary>
        public ChunkPersistence Load(int cx, int cy, int cz)
        {
            int major_x = cx >> 4;
            int major_y = cy >> 4;
            int major_z = cz >> 4;
            string folderName = "" + major_x + "_" + major_y + "_" + major_z;

            string folderPath = Path.Combine(directory.FullName, folderName);
            if (!Directory.Exists(folderPath))
                return new ChunkPersistence();

            string fileName = cx + "_" + cy + "_" + cz + ".chunk";
            string filePath = Path.Combine(folderPath, fileName);
            if (!File.Exists(filePath))
                return new ChunkPersistence();


            log.InfoFormat("Opening file for chunk {0},{1},{2}", cx, cy, cz);
            // Both streams are disposed after Deserialize returns, so the chunk must be fully read
            // inside this block.
            using (var fileStream = File.OpenRead(filePath))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                log.InfoFormat("Deserializing");
                return ChunkPersistence.Deserialize(binaryReader);
            }
        }

        /// <summary>
        /// Must build exactly the same folder and file names as Load, or saved chunks will not be
        /// found again.
        /// </summary>
        public void Save(int cx, int cy, int cz, ChunkPersistence chunkPersistence)
        {
            log.InfoFormat("Saving chunk {0},{1},{2}", cx, cy, cz);
            int major_x = cx >> 4;
            int major_y = cy >> 4;
            int major_z = cz >> 4;
            string folderName = "" + major_x + "_" + major_y + "_" + major_z;

            string folderPath = Path.Combine(directory.FullName, folderName);

            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);
            else
            {
                //Try writing a dummy folder. if this fails then the hosting drive is bugged.
                string dummyPath = Path.Combine(folderPath, "dummy");
                // The probe runs before the chunk file is opened, so if it throws, the chunk file
                // is left untouched.
                Directory.CreateDirectory(dummyPath);
                Directory.Delete(dummyPath);
            }

            string fileName = cx + "_" + cy + "_" + cz + ".chunk";
            string filePath = Path.Combine(folderPath, fileName);

            // The byte layout written by Serialize must match what ChunkPersistence.Deserialize
            // reads in Load.
            using (var fileStream = File.Open(filePath, FileMode.OpenOrCreate))
            using (var binaryWriter = new BinaryWriter(fileStream))
            {
                chunkPersistence.Serialize(binaryWriter);
            }
        }


        /// <summary>
        /// Builds one Structure covering the bounding box of every saved chunk, measured in blocks.
        /// </summary>
        public Structure LoadAsStructure()
        {
            //Collate the minimums and maximums
            var files = directory.GetFiles("*.chunk", SearchOption.AllDirectories);

            // Starting at the opposite extremes lets the first file set both the minimum and the
            // maximum.
            int min_cx = int.MaxValue;
            int min_cy = int.MaxValue;
            int min_cz = int.MaxValue;
            int max_cx = int.MinValue;
            int max_cy = int.MinValue;
            int max_cz = int.MinValue;

            foreach (var file in files)
            {
                // Splitting "35_-1_0.chunk" on '_' and '.' gives "35", "-1", "0", "chunk";
                // int.Parse throws on any .chunk file under the root whose name does not follow
                // this pattern.
                var split = file.Name.Split('_', '.');
                int cx = int.Parse(split[0]);
                int cy = int.Parse(split[1]);
                int cz = int.Parse(split[2]);
                min_cx = cx < min_cx ? cx : min_cx;
                min_cy = cy < min_cy ? cy : min_cy;
                min_cz = cz < min_cz ? cz : min_cz;
                max_cx = cx > max_cx ? cx : max_cx;
                max_cy = cy > max_cy ? cy : max_cy;
                max_cz = cz > max_cz ? cz : max_cz;
            }

            // Chunk spans become block sizes: chunks with x from -2 to 1 give 4 * Chunk.SizeX.
            int sizex = (max_cx - min_cx + 1) * Chunk.SizeX;
            int sizey = (max_cy - min_cy + 1) * Chunk.SizeY;
            int sizez = (max_cz - min_cz + 1) * Chunk.SizeZ;
            // If any computed size is not positive, all three are zeroed so the array below is
            // empty rather than negative-sized.
            if (sizex <= 0 || sizey <= 0 || sizez <= 0)
            {
                sizex = 0;
                sizey = 0;
                sizez = 0;
            }
            //Create blocks and stuff in the structure
            var blocks = new Block[sizex, sizey, sizez];
            // Every position inside the box is visited, including ones without a file; Load
            // returns a fresh ChunkPersistence for those.
            for (int cx = min_cx; cx <= max_cx; cx++)
            {
                for (int cy = min_cy; cy <= max_cy; cy++)
                {
                    for (int cz = min_cz; cz <= max_cz; cz++)
                    {
                        Dbg.DEBUG_MSG(string.Format("decompressing chunk {0} {1} {2}", cx, cy, cz));
                        // read the chunk persistence and decompress it in to the blocks array
                        var cp = Load(cx, cy, cz);
                        // Offsets are relative to the minimum chunk: with min_cx = -2 and cx = 0,
                        // this chunk starts at 2 * Chunk.SizeX in the array.
                        cp.DecompressInto(blocks, (cx - min_cx) * Chunk.SizeX, (cy - min_cy) * Chunk.SizeY, (cz - min_cz) * Chunk.SizeZ);
                    }
                }
            }
            //Create the structure
            Vector3i coordMin = new Vector3i(min_cx * Chunk.SizeX, min_cy * Chunk.SizeY, min_cz * Chunk.SizeZ);
            // The maximum is exclusive, one chunk past the last: max_cx = 1 gives 2 * Chunk.SizeX.
            Vector3i coordMax = new Vector3i((max_cx + 1) * Chunk.SizeX, (max_cy + 1) * Chunk.SizeY, (max_cz + 1) * Chunk.SizeZ);
            // Repeats the size check so that a zero-sized array gets a structure whose min and max
            // are both the origin.
            if (sizex <= 0 || sizey <= 0 || sizez <= 0)
            {
                coordMin = new Vector3i(0, 0, 0);
                return new Structure(blocks, coordMin, coordMin);
            }
            else
            {
                return new Structure(blocks, coordMin, coordMax);
            }
        }

        /// <summary>
        /// The key is a file name relative to the root; the value is stored as three floats in x,
        /// y, z order, 12 bytes in all.
        /// </summary>
        public void Save(string key, Vector3 value)
        {
            string filePath = Path.Combine(directory.FullName, key);
            using (var fileStream = File.Open(filePath, FileMode.OpenOrCreate))
            using (var binaryWriter = new BinaryWriter(fileStream))
            {
                binaryWriter.Write(value.x);
                binaryWriter.Write(value.y);
                binaryWriter.Write(value.z);
            }
        }

        /// <summary>
        /// Reads back in the order Save wrote; unlike LoadFloat, a missing file makes File.OpenRead
        /// throw.
        /// </summary>
        public Vector3 Load(string key)
        {
            string filePath = Path.Combine(directory.FullName, key);
            using (var fileStream = File.OpenRead(filePath))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                log.InfoFormat("Deserializing");
                float value_x = binaryReader.ReadSingle();
                float value_y = binaryReader.ReadSingle();
                float value_z = binaryReader.ReadSingle();
                return new Vector3(value_x, value_y, value_z);
            }
        }

        /// <summary>
        /// Deleting a missing key does nothing.
        /// </summary>
        public void Delete(string key)
        {
            string filePath = Path.Combine(directory.FullName, key);
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        /// <summary>
        /// Stores a single four-byte float, which LoadFloat reads back.
        /// </summary>
        public void Save(string key, float value)
        {
            string filePath = Path.Combine(directory.FullName, key);
            using (var fileStream = File.Open(filePath, FileMode.OpenOrCreate))
            using (var binaryWriter = new BinaryWriter(fileStream))
            {
                binaryWriter.Write(value);
            }
        }

        /// <summary>
        /// Stores plain text; the Mode setter uses this for the "mode" file.
        /// </summary>
        public void Save(string key, string value)
        {
            string filePath = Path.Combine(directory.FullName, key);
            File.WriteAllText(filePath, value);
        }

        /// <summary>
        /// Throws if the file is missing, which is why the Mode getter checks that it exists first.
        /// </summary>
        public string LoadString(string key)
        {
            string filePath = Path.Combine(directory.FullName, key);
            return File.ReadAllText(filePath);
        }

        /// <summary>
        /// Returns defaultValue only when the file is missing; a file that is present but too short
        /// still throws from ReadSingle.
        /// </summary>
        public float LoadFloat(string key, float defaultValue = 0)
        {
            string filePath = Path.Combine(directory.FullName, key);
            if (!File.Exists(filePath))
                return defaultValue;
            using (var fileStream = File.OpenRead(filePath))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                log.InfoFormat("Deserializing");
                return binaryReader.ReadSingle();
            }
        }

        /// <summary>
        /// Layout is a count, then per bed three ints and a BinaryWriter length-prefixed string;
        /// LoadBeds reads the same order.
        /// </summary>
        public void Save(List<Bed> beds)
        {
            log.InfoFormat("Saving beds");
            string filePath = Path.Combine(directory.FullName, "beds");

            using (var fileStream = File.Open(filePath, FileMode.OpenOrCreate))
            using (var binaryWriter = new BinaryWriter(fileStream))
            {
                binaryWriter.Write(beds.Count);
                foreach (var bed in beds)
                {
                    binaryWriter.Write(bed.coord.X);
                    binaryWriter.Write(bed.coord.Y);
                    binaryWriter.Write(bed.coord.Z);
                    binaryWriter.Write(bed.name);
                }
            }
        }
        public List<Bed> LoadBeds()
        {
            string filePath = Path.Combine(directory.FullName, "beds");
            var beds = new List<Bed>();

            log.InfoFormat("Loading beds");
            // The checked directory is the world root; a missing root or beds file gives an empty
            // list.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                return beds;
            if (!File.Exists(filePath))
                return beds;

            using (var fileStream = File.OpenRead(filePath))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                int count = binaryReader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int bedX = binaryReader.ReadInt32();
                    int bedY = binaryReader.ReadInt32();
                    int bedZ = binaryReader.ReadInt32();
                    string name = binaryReader.ReadString();
                    beds.Add(new Bed(new Vector3i(bedX, bedY, bedZ), name));
                }
                return beds;
            }
        }

        /// <summary>
        /// Coordinates shifted right by 9 put 512 per axis into a folder: (1000,64,-3) maps to
        /// folder "1_0_-1" and file "1000_64_-3.chest". The ".chest" extension keeps these files
        /// out of the "*.chunk" scan in LoadAsStructure.
        /// </summary>
        string ChestFileName(Vector3i coord)
        {
            int major_x = coord.X >> 9;
            int major_y = coord.Y >> 9;
            int major_z = coord.Z >> 9;
            string folderName = "" + major_x + "_" + major_y + "_" + major_z;
            string folderPath = Path.Combine(directory.FullName, folderName);

            string fileName = coord.X + "_" + coord.Y + "_" + coord.Z + ".chest";
            return Path.Combine(folderPath, fileName);
        }

        /// <summary>
        /// Missing folder or file yields an empty list; each record is a string name, a byte of
        /// data and an int count, as SetChestContent writes them.
        /// </summary>
        public List<LootItem> GetChestContent(Vector3i chestCoord)
        {
            string filePath = ChestFileName(chestCoord);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                return new List<LootItem>();
            if (!File.Exists(filePath))
                return new List<LootItem>();

            log.InfoFormat("Opening file for chunk {0},{1},{2}", chestCoord.X, chestCoord.Y, chestCoord.Z);
            using (var fileStream = File.OpenRead(filePath))
            using (var binaryReader = new BinaryReader(fileStream))
            {
                int size = binaryReader.ReadInt32();
                var list = new List<LootItem>();
                for (int i = 0; i < size; i++)
                {
                    var item = new LootItem();
                    item.name = binaryReader.ReadString();
                    item.data = binaryReader.ReadByte();
                    item.count = binaryReader.ReadInt32();
                    list.Add(item);
                }

                return list;

            }
        }

        /// <summary>
        /// Creates the grouping folder when needed, since File.Open cannot create missing parent
        /// folders.
        /// </summary>
        public void SetChestContent(Vector3i chestCoord, List<LootItem> items)
        {
            log.InfoFormat("Saving chest {0},{1},{2}", chestCoord.X, chestCoord.Y, chestCoord.Z);

            string filePath = ChestFileName(chestCoord);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            using (var fileStream = File.Open(filePath, FileMode.OpenOrCreate))
            using (var binaryWriter = new BinaryWriter(fileStream))
            {
                binaryWriter.Write(items.Count);
                foreach (var item in items)
                {
                    binaryWriter.Write(item.name);
                    binaryWriter.Write(item.data);
                    binaryWriter.Write(item.count);
                }
            }
        }

        /// <summary>
        /// Returns quietly when the folder or file is absent, so deleting a chest that never had a
        /// file is harmless.
        /// </summary>
        public void DeleteChest(Vector3i chestCoord)
        {
            string filePath = ChestFileName(chestCoord);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                return;
            if (!File.Exists(filePath))
                return;

            File.Delete(filePath);
        }

        /// <summary>
        /// Uses the same 512-per-axis folders as chest files but with a ".data" extension, so both
        /// kinds can share a folder.
        /// </summary>
        string DataFileName(Vector3i coord)
        {
            int major_x = coord.X >> 9;
            int major_y = coord.Y >> 9;
            int major_z = coord.Z >> 9;
            string folderName = "" + major_x + "_" + major_y + "_" + major_z;
            string folderPath = Path.Combine(directory.FullName, folderName);

            string fileName = coord.X + "_" + coord.Y + "_" + coord.Z + ".data";
            return Path.Combine(folderPath, fileName);
        }

        /// <summary>
        /// Returns null when no file exists. WorldDataBinder is the formatter's Binder, so it
        /// controls which types are resolved while reading.
        /// </summary>
        public object GetData(Vector3i coord)
        {
            string filePath = DataFileName(coord);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                return null;
            if (!File.Exists(filePath))
                return null;

            IFormatter formatter = new BinaryFormatter { Binder = new WorldDataBinder() };
            using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                object obj = null;
                try
                {
                    // Any deserialization exception is swallowed, so a file that cannot be read
                    // looks the same to callers as a missing one.
                    obj = formatter.Deserialize(stream);
                } catch
                {
                    obj = null;
                }
                return obj;
            }
        }

        public void SetData(Vector3i coord, object obj)
        {
            string filePath = DataFileName(coord);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            IFormatter formatter = new BinaryFormatter();
            // FileMode.Create truncates an existing file, so the old object is fully replaced.
            // BinaryFormatter throws if the object graph is not serializable.
            using (Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                formatter.Serialize(stream, obj);
            }
        }

        public void DeleteData(Vector3i coord)
        {
            string filePath = DataFileName(coord);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                return;
            if (!File.Exists(filePath))
                return;

            File.Delete(filePath);
        }


        /// <summary>
        /// Keyed data files sit directly under the root, named by the key.
        /// </summary>
        string DataFileName(string key)
        {
            return Path.Combine(directory.FullName, key);
        }

        /// <summary>
        /// The directory check tests the folder of the combined path. Unlike the coordinate
        /// overload, deserialization exceptions reach the caller here.
        /// </summary>
        public object GetData(string key)
        {
            string filePath = DataFileName(key);
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                return null;
            if (!File.Exists(filePath))
                return null;

            IFormatter formatter = new BinaryFormatter { Binder = new WorldDataBinder() };
            using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return formatter.Deserialize(stream);
            }
        }

        public void SetData(string key, object obj)
        {
            string filePath = DataFileName(key);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            IFormatter formatter = new BinaryFormatter();
            using (Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                formatter.Serialize(stream, obj);
            }
        }

        public void DeleteData(string key)
        {
            string filePath = DataFileName(key);
            string folderPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(folderPath))
                return;
            if (!File.Exists(filePath))
                return;

            File.Delete(filePath);
        }

        /// <summary>
        /// Null until the mode is first read or set; after that, the getter never touches the disk.
        /// </summary>
        WorldMode? modeCache;

        /// <summary>
        /// Maps stored text to the enum: "Story" gives Survival, "Exploring" gives Creative and
        /// "Hardcore" gives Hardcore.
        /// </summary>
        public WorldMode Mode
        {
            get
            {
                if (modeCache != null)
                    return modeCache.Value;

                string filePath = Path.Combine(directory.FullName, "mode");
                string mode = null;
                if (File.Exists(filePath))
                {
                    mode = LoadString("mode");
                }

                // Survival is the fallback when the file is missing or holds any other text.
                modeCache = WorldMode.Survival;
                if (mode == "Story")
                    modeCache = WorldMode.Survival;
                else if (mode == "Exploring")
                    modeCache = WorldMode.Creative;
                else if (mode == "Hardcore")
                    modeCache = WorldMode.Hardcore;
                return modeCache.Value;
            }
            // The cache is updated before writing, so reading the mode right after setting it
            // returns the set value. Enum values without a case are written as "Story".
            set
            {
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
                        Save("mode", "Story");
                        break;
                }
            }
        }

        #endregion
    }
}
