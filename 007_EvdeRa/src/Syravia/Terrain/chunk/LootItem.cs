namespace Syravia.Terrain.chunk
{
    /// <summary>One stack of items in a chest or a drop: item name, data byte, count.</summary>
    [System.Serializable]
    public class LootItem
    {
        public string name;
        public byte data;
        public int count;
    }
}
