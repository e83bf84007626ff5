/*
 * Tests drive the JaldaRio plugin the way the stubbed game would. Enabling the plugin and running
 * mods init registers its options page. Building that page shows its checkboxes and Confirm
 * button. Holding Confirm against a temporary copy of the shipped mod folder checks the area files
 * it writes, with OptionsMenu1.DLLPath pointed into that copy.
 */
using JaldaRio;
using Menu.Remix.MixedUI;
using System;
using System.IO;
using System.Linq;
using Xunit;

public class ModTests
{
    /// <summary>
    /// These are the area folders under modify/world, each holding world_&lt;area&gt;.txt.
    /// </summary>
    private static readonly string[] Areas = { "sl", "ms", "lf", "hi", "gw", "cl" };

    [Fact]
    public void ModsInitRegistersOnePageOnce()
    {
        new Plugin().OnEnable();
        RainWorld game = new RainWorld();
        game.OnModsInit();
        OptionInterface page = MachineConnector.GetRegisteredOI("icemod");
        Assert.IsType<OptionsMenu1>(page);

        // The hook is still in the static list, so a second init runs the plugin's hook again, and
        // the page registered under "icemod" must be the same object.
        game.OnModsInit();
        Assert.Same(page, MachineConnector.GetRegisteredOI("icemod"));
    }

    [Fact]
    public void PageShowsSixCheckedAreasAndConfirm()
    {
        OptionsMenu1 menu = new OptionsMenu1(new Plugin());
        menu.Initialize();

        UIelement[] items = menu.Tabs.Single().items.ToArray();
        OpCheckBox[] boxes = items.OfType<OpCheckBox>().ToArray();
        // Distinct counts separate config entries, so two boxes bound to one entry would count
        // once.
        Assert.Equal(6, boxes.Select(box => box.cfgEntry).Distinct().Count());
        Assert.All(boxes, box => Assert.True(box.cfgEntry.Value));
        Assert.Equal("Confirm", items.OfType<OpHoldButton>().Single().text);
    }

    [Fact]
    public void ConfirmRewritesEachAreaFile()
    {
        string shipped = Path.Combine(AppContext.BaseDirectory, "../../../../mod");
        // A random folder for each run keeps runs apart and leaves the shipped files untouched.
        string mod = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "icemod");
        foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(mod, Path.GetRelativePath(shipped, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        OptionsMenu1.DLLPath = Path.Combine(mod, "plugins/JaldaRio.dll");
        OptionsMenu1 menu = new OptionsMenu1(new Plugin());
        menu.Initialize();
        Func<string, string> written = area => File.ReadAllText(Path.Combine(mod, "modify/world", area, "world_" + area + ".txt"));
        Func<string, string> block = area => File.ReadAllText(Path.Combine(shipped, "modify/world", area, "world_" + area + ".txt"));

        menu.confirmButton.CompleteHold();
        // With every box checked by default, Confirm leaves each area file equal to the shipped
        // one.
        Assert.All(Areas, area => Assert.Equal(block(area), written(area)));

        menu.Shoreline.Value = false;
        menu.SilentConstruct.Value = false;
        menu.confirmButton.CompleteHold();
        // After those two entries are turned off, sl's file holds only a space and a newline, cl's
        // is empty, and gw still matches the shipped file.
        Assert.Equal(" " + Environment.NewLine, written("sl"));
        Assert.Equal("", written("cl"));
        Assert.Equal(block("gw"), written("gw"));
    }
}
