namespace Syravia.Terrain.chunk
{
    /// <summary>Creature kinds; a spawner block's data byte holds one. Names are prefab names.</summary>
    public enum MOBTypes : byte
    {
        AngelGhostsNPC,
        AshkorePuppet,
        DragonPuppet,
        IceDragonPuppet,
        EggPhenix,
        PhenixBoss,
        Hydra,
        Hydra_black,
        Hydra_blue,
        Hydra_red,
        Hydra_white,
        Hydra_yellow,
        Wizard,
    }
}
