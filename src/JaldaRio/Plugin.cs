/*
 * Registers a BepInEx plugin that, after the game's own mod initialization runs, builds the
 * options interface and registers it under the same id as the attribute.
 */
using BepInEx;
using System;

namespace JaldaRio;

[BepInPlugin("icemod", "icemod", "1.0.0")]
public class Plugin : BaseUnityPlugin
{
    public void OnEnable()
    {
        On.RainWorld.OnModsInit += RemixSetup;
    }

    private OptionsMenu1 optionsMenuInstance;
    private bool initialized;
    private void RemixSetup(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);
        // Later calls return early so only one options menu is ever created and registered.
        if (initialized) return;

        initialized = true;

        optionsMenuInstance = new OptionsMenu1(this);
        try
        {
            MachineConnector.SetRegisteredOI("icemod", optionsMenuInstance);
        }
        catch (Exception)
        {
        }
    }
}
