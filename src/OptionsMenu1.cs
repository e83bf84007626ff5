/*
 * Provides a Remix options tab with six region checkboxes and a hold-to-confirm button that
 * rewrites one world merge file per region inside the mod folder. The constructor binds each
 * checkbox to a boolean config entry defaulting to true. Initialize lays the controls out from
 * those entries. ButtonPressed reads the current values when the hold completes. The mod folder is
 * found from the running assembly's location on every press, so the path fields hold placeholders
 * until then. A checked region gets its fixed merge block; an unchecked one gets a single space
 * line, except CL, whose file is left empty.
 */
using Menu.Remix.MixedUI;
using System;
using System.IO;
using UnityEngine;

public class OptionsMenu1 : OptionInterface
{
    /// <summary>
    /// Assigned only in ButtonPressed, so it is null until the confirm button first fires.
    /// </summary>
    public static string modPath;
    /// <summary>
    /// Evaluated once, when the class is first used, and is the starting point for locating the mod
    /// folder.
    /// </summary>
    public static string DLLPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

    /// <summary>
    /// These single-space placeholders are replaced with real paths on each press, before any file
    /// is opened.
    /// </summary>
    private static string SLPath = " ";
    private static string MSpath = " ";
    private static string lfPath = " ";
    private static string hiPath = " ";
    private static string gwPath = " ";
    private static string clPath = " ";

    /// <summary>
    /// The keys are what get persisted, so renaming one means a previously saved choice is no
    /// longer read back.
    /// </summary>
    public OptionsMenu1(JaldaRio.Plugin plugin)
    {
        Shoreline = this.config.Bind<bool>("SLConfig", true, null);
        SubmergedSuperstructure = this.config.Bind<bool>("MSConfig", true, null);
        FarmArrays = this.config.Bind<bool>("lfConfig", true, null);
        IndustrialComplex = this.config.Bind<bool>("HIconfig", true, null);
        GarbageWastes = this.config.Bind<bool>("GWconfig", true, null);
        SilentConstruct = this.config.Bind<bool>("CLconfig", true, null);
    }

    public override void Initialize()
    {

        OpTab mainTab = new OpTab(this, "TABNAME");
        this.Tabs = new OpTab[]{
            mainTab
        };

        // Each checkbox sits 30 units below the y of its label (460 against 490, 380 against 410).
        UIelement[] mainTabUIelements = new UIelement[]
        {
            new OpLabel(10f, 550f, "Frozen Waters Options", true),

            new OpCheckBox(this.Shoreline, new Vector2(15f, 460f)),
            new OpLabel(0f, 490f, "Shoreline", true),

            new OpCheckBox(this.GarbageWastes, new Vector2(170f, 460f)),
            new OpLabel(104f, 490f, "Garbage Waste", true),

            new OpCheckBox(this.FarmArrays, new Vector2(310f, 460f)),
            new OpLabel(270f, 490f, "Farm Arrays", true),

            new OpCheckBox(this.IndustrialComplex, new Vector2(490f, 460f)),
            new OpLabel(415f, 490f, "Industrial Complex", true),

            new OpCheckBox(this.SubmergedSuperstructure, new Vector2(99f, 380f)),
            new OpLabel(0f, 410f, "Submerged Superstructure", true),

            new OpCheckBox(this.SilentConstruct, new Vector2(390f, 380f)),
            new OpLabel(335f, 410f, "Silent Construct", true),

            this.confirmButton = new OpHoldButton(new Vector2(10f, 10f), new Vector2(60f, 30f), "Confirm", 5f)

        };

        // confirmButton was assigned inside the array initializer above, so it is not null when
        // the handler is attached.
        this.confirmButton.OnPressDone += this.ButtonPressed;

        mainTab.AddItems(mainTabUIelements);
    }
    /// <summary>
    /// Bound in the constructor and shared by the checkboxes and ButtonPressed, so the handler
    /// writes whatever the boxes currently hold.
    /// </summary>
    public Configurable<bool> Shoreline;
    public Configurable<bool> SubmergedSuperstructure;
    public Configurable<bool> FarmArrays;
    public Configurable<bool> IndustrialComplex;
    public Configurable<bool> GarbageWastes;
    public Configurable<bool> SilentConstruct;
    public OpHoldButton confirmButton;


    private void ButtonPressed(UIfocusable trigger)
    {
        // Cuts the DLL path at its last "plugin" (any case), then takes the folder above. For
        // example, Mods/x/plugins/x.dll becomes Mods/x/, and GetDirectoryName turns that into
        // Mods/x. With no match, iend is -1 and Remove throws.
        int iend = DLLPath.LastIndexOf("plugin", StringComparison.InvariantCultureIgnoreCase);
        modPath = Path.GetDirectoryName(DLLPath.Remove(iend, DLLPath.Length - iend));

        // The modify/world/<region> folders must already exist, or the StreamWriter constructors
        // below throw.
        MSpath = modPath + "/modify/world/ms/world_ms.txt";
        SLPath = modPath + "/modify/world/sl/world_sl.txt";
        lfPath = modPath + "/modify/world/lf/world_lf.txt";
        hiPath = modPath + "/modify/world/hi/world_hi.txt";
        gwPath = modPath + "/modify/world/gw/world_gw.txt";
        clPath = modPath + "/modify/world/cl/world_cl.txt";

        // Opening a StreamWriter creates the file or truncates it, so the previous content is gone
        // as soon as the writer is created.
        StreamWriter TextToFileSL = new StreamWriter(SLPath);
        if (this.Shoreline.Value)
        {
            foreach (string line in SLLines)
                TextToFileSL.WriteLine(line);
        }
        else
            TextToFileSL.WriteLine(" ");

        StreamWriter TextToFileMS = new StreamWriter(MSpath);
        if (this.SubmergedSuperstructure.Value)
        {
            foreach (string line in msLines)
                TextToFileMS.WriteLine(line);
        }
        else
            TextToFileMS.WriteLine(" ");

        StreamWriter TextToFilelf = new StreamWriter(lfPath);
        if (this.FarmArrays.Value)
        {
            foreach (string line in lfLines)
                TextToFilelf.WriteLine(line);
        }
        else
            TextToFilelf.WriteLine(" ");

        StreamWriter TextToFileHI = new StreamWriter(hiPath);
        if (this.IndustrialComplex.Value)
        {
            foreach (string line in hilines)
                TextToFileHI.WriteLine(line);
        }
        else
            TextToFileHI.WriteLine(" ");

        StreamWriter TextToFileGW = new StreamWriter(gwPath);
        if (this.GarbageWastes.Value)
        {
            foreach (string line in gwlines)
                TextToFileGW.WriteLine(line);
        }
        else
            TextToFileGW.WriteLine(" ");

        // Unlike the other five, an unchecked box here writes no line, so the file ends up empty.
        StreamWriter TextToFileCL = new StreamWriter(clPath);
        if (this.SilentConstruct.Value)
        {
            foreach (string line in cllines)
                TextToFileCL.WriteLine(line);
        }

        // Closing flushes the buffered lines, so the files may stay empty on disk until this
        // point.
        TextToFileSL.Close();
        TextToFileMS.Close();
        TextToFilelf.Close();
        TextToFileHI.Close();
        TextToFileCL.Close();
        TextToFileGW.Close();

    }

    /// <summary>
    /// Every block is wrapped in [MERGE] and [ENDMERGE] and lists CONDITIONAL LINKS entries of the
    /// form Saint : REPLACEROOM : room : replacement. Most replacements add an Ice suffix, but
    /// SL_D03 maps to SL_D03Easy.
    /// </summary>
    private string[] SLLines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : SL_A02 : SL_A02Ice",
            "Saint : REPLACEROOM : SL_B01 : SL_B01Ice",
            "Saint : REPLACEROOM : SL_C01 : SL_C01Ice",
            "Saint : REPLACEROOM : SL_C02 : SL_C02Ice",
            "Saint : REPLACEROOM : SL_C03 : SL_C03Ice",
            "Saint : REPLACEROOM : SL_D01 : SL_D01Ice",
            "Saint : REPLACEROOM : SL_D04 : SL_D04Ice",
            "Saint : REPLACEROOM : SL_D06 : SL_D06Ice",
            "Saint : REPLACEROOM : SL_F01 : SL_F01Ice",
            "Saint : REPLACEROOM : SL_F02 : SL_F02Ice",
            "Saint : REPLACEROOM : SL_H02 : SL_H02Ice",
            "Saint : REPLACEROOM : SL_H03 : SL_H03Ice",
            "Saint : REPLACEROOM : SL_D03 : SL_D03Easy",
            "Saint : REPLACEROOM : SL_B02SAINT : SL_B02SAINTIce",
            "[ENDMERGE]"
        };
    /// <summary>
    /// A single replacement, so this file carries just four lines when checked.
    /// </summary>
    private string[] msLines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : MS_FARSIDE : MS_FARSIDEIce",
            "[ENDMERGE]"
        };
    private string[] lfLines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : LF_A01 : LF_A01Ice",
            "Saint : REPLACEROOM : LF_E05 : LF_E05Ice",
            "Saint : REPLACEROOM : LF_H02 : LF_H02Ice",
            "[ENDMERGE]"
        };
    private string[] hilines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : HI_A19 : HI_A19Ice",
            "[ENDMERGE]"
        };
    /// <summary>
    /// Seven room replacements, including an EDGE room besides the lettered ones.
    /// </summary>
    private string[] gwlines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : GW_B01 : GW_B01Ice",
            "Saint : REPLACEROOM : GW_B03 : GW_B03Ice",
            "Saint : REPLACEROOM : GW_C01 : GW_C01Ice",
            "Saint : REPLACEROOM : GW_C02 : GW_C02Ice",
            "Saint : REPLACEROOM : GW_C04 : GW_C04Ice",
            "Saint : REPLACEROOM : GW_D01 : GW_D01Ice",
            "Saint : REPLACEROOM : GW_EDGE03 : GW_EDGE03Ice",
            "[ENDMERGE]"
        };
    /// <summary>
    /// Two replacements written to the CL file, which is the only one left empty when unchecked.
    /// </summary>
    private string[] cllines = new string[]
        {
            "[MERGE]",
            "CONDITIONAL LINKS",
            "Saint : REPLACEROOM : CL_C04 : CL_C04Ice",
            "Saint : REPLACEROOM : CL_E03 : CL_E03Ice",
            "[ENDMERGE]"
        };
}
