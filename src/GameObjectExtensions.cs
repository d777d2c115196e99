/*
 * Adds a GetActive extension that reports whether a GameObject is active in its hierarchy.
 */
using UnityEngine;


public static class GameObjectExtensions
{
    public static bool GetActive(this GameObject target)
    {
        return target.activeInHierarchy;
    }
}
