// Plays the game's part, which is not on this machine: installs the built mod, loads its plugin as
// the mod loader does, runs the mods init, opens the mod's options page, clicks the checkboxes of
// the areas named on the command line and holds Confirm, then prints the files that Confirm wrote.
using BepInEx;
using Menu.Remix.MixedUI;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

string built = Path.Combine(AppContext.BaseDirectory, "../../../../mod");
string mod = Path.Combine(Path.GetTempPath(), "mods", "icemod");
if (Directory.Exists(mod))
{
    Directory.Delete(mod, true);
}
foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
{
    string copy = Path.Combine(mod, Path.GetRelativePath(built, file));
    Directory.CreateDirectory(Path.GetDirectoryName(copy));
    File.Copy(file, copy);
}

Assembly plugin = Assembly.LoadFrom(Path.Combine(mod, "plugins", "JaldaRio.dll"));
Type pluginType = plugin.GetTypes().Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
pluginType.GetMethod("OnEnable").Invoke(Activator.CreateInstance(pluginType), null);

new RainWorld().OnModsInit();
OptionInterface page = MachineConnector.GetRegisteredOI("icemod");
page.Initialize();

// Each checkbox stands just before its label on the page.
UIelement[] items = page.Tabs[0].items.ToArray();
for (int i = 1; i < items.Length; i++)
{
    if (items[i] is OpLabel label && args.Contains(label.text) && items[i - 1] is OpCheckBox box)
    {
        box.Click();
    }
}
items.OfType<OpHoldButton>().Single().CompleteHold();

foreach (string file in Directory.GetFiles(Path.Combine(mod, "modify", "world"), "*.txt", SearchOption.AllDirectories).Order())
{
    Console.WriteLine("--- " + Path.GetRelativePath(mod, file));
    Console.Write(File.ReadAllText(file));
}
