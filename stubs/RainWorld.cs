// Stand-in for the game: its mods init with the hooks that mods add to it, and the registry of mod
// options pages.
using Menu.Remix.MixedUI;
using System.Collections.Generic;

public class RainWorld
{
    /// <summary>
    /// Runs the hooks added to On.RainWorld.OnModsInit, the last added first; each one's orig goes
    /// on down the chain to the game's own init.
    /// </summary>
    public void OnModsInit()
    {
        On.RainWorld.orig_OnModsInit orig = self => { };
        foreach (On.RainWorld.hook_OnModsInit hook in On.RainWorld.hooks)
        {
            On.RainWorld.orig_OnModsInit next = orig;
            orig = self => hook(next, self);
        }
        orig(this);
    }
}

namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);

        internal static List<hook_OnModsInit> hooks = new List<hook_OnModsInit>();

        public static event hook_OnModsInit OnModsInit
        {
            add { hooks.Add(value); }
            remove { hooks.Remove(value); }
        }
    }
}

public static class MachineConnector
{
    private static Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();

    public static void SetRegisteredOI(string modID, OptionInterface oi)
    {
        registered[modID] = oi;
    }

    public static OptionInterface GetRegisteredOI(string modID)
    {
        registered.TryGetValue(modID, out OptionInterface oi);
        return oi;
    }
}
