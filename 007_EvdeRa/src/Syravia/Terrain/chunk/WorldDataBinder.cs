using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Syravia.Terrain.chunk
{
    /// <summary>
    /// Lets a world's data files give back only what the game keeps in them (chest and drop contents,
    /// furnace and anvil slots); a file that names any other type is refused.
    /// </summary>
    public class WorldDataBinder : SerializationBinder
    {
        static readonly Type[] allowed = { typeof(List<LootItem>), typeof(LootItem), typeof(FurnaceItemStorage.FurnaceData), typeof(RepairItemStorage.StorageData) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (Array.IndexOf(allowed, type) < 0)
                throw new SerializationException("Not world data: " + typeName);
            return type;
        }
    }
}
