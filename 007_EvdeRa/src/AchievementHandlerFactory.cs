/*
 * Instantiate returns null, so callers receive no achievement handler.
 */
using UnityEngine;

public static class AchievementHandlerFactory
{
    public static IAchievementHandler Instantiate()
    {
        return null;
    }
}
