/*
 * Sets up the inputs that each settings-window test needs. Describe writes a display description
 * to a temp file and publishes its path in A3_DISPLAYS. Open also replaces setup.ini and shows a
 * new form. The remaining helpers build ini variants and read results back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using A3Launcher;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The machine that a test runs on: the description of its displays and cards that the
// user32 and dxgi stand-ins read, and the setup.ini beside the running exe.
static class Machine
{
    /// <summary>
    /// Two cards with one monitor each; the built-in display lists 1920x1080 at two rates, and the
    /// big monitor runs at 2560x1440 and 75.
    /// </summary>
    public const string Hybrid =
        "card 1 Intel UHD Graphics\nmonitor Built-in Display\ncurrent 1920x1080 60\n" +
        "mode 1920x1080 60\nmode 1280x720 60\nmode 1920x1080 48\nmode 1600x900 60\n" +
        "card 2 GeForce RTX 3060\nmonitor Big Monitor\ncurrent 2560x1440 75\n" +
        "mode 1280x720 60\nmode 2560x1440 75\nmode 2560x1440 60\n";

    /// <summary>
    /// One card with three monitors, one of them inactive; the left monitor's current rate is 0.
    /// </summary>
    public const string OneCard =
        "card 1 Radeon RX 6600\nmonitor Left Monitor\ncurrent 1920x1080 0\nmode 1280x720 60\nmode 1920x1080 60\n" +
        "inactive Spare Monitor\nmode 1024x768 60\nmonitor Right Monitor\ncurrent 1920x1080 60\nmode 1920x1080 60\n";

    /// <summary>
    /// Monitor=1 picks the second monitor and ScreenRes=0 holds no saved size; Volume is a key the
    /// form leaves as it is.
    /// </summary>
    public const string Ini =
        "; written by a test\n[A3Options]\nShow_Shadow_On_Off=1\nTI_Model_On_Off=1\nFilter=0\n\n" +
        "[A3OptionsEx]\nMonitor=1\nScreenRes=0\nDisplayMode=0\nFrameCap=0\nAniso=1\nAA=1\nGpu=2\nVolume=7\n";

    public static readonly string SetupIni = Path.Combine(Application.StartupPath, "setup.ini");

    // Opens the settings window as Program does, on a description and a setup.ini (null: none).
    public static frmSettings Open(string displays, string ini)
    {
        Describe(displays);
        // File.Delete does nothing when the file is absent, so a null ini leaves no setup.ini at
        // all.
        File.Delete(SetupIni);
        if (ini != null)
        {
            File.WriteAllText(SetupIni, ini);
        }
        frmSettings form = new frmSettings();
        form.Show();
        return form;
    }

    public static void Describe(string displays)
    {
        string description = Path.Combine(Path.GetTempPath(), "a3launcher-tests-displays.txt");
        File.WriteAllText(description, displays);
        // The variable is process-wide, so each Describe replaces the description for every later
        // reader.
        Environment.SetEnvironmentVariable("A3_DISPLAYS", description);
    }

    public static string IniWith(params string[] replacements)
    {
        string ini = Machine.Ini;
        for (int i = 0; i < replacements.Length; i += 2)
        {
            // Arguments come in (old, new) pairs and every occurrence is replaced; for example,
            // IniWith("Gpu=2\n", "") drops the Gpu line.
            ini = ini.Replace(replacements[i], replacements[i + 1]);
        }
        return ini;
    }

    public static string[] Items(ComboBox combo)
    {
        string[] items = new string[combo.Items.Count];
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = combo.GetItemText(combo.Items[i]);
        }
        return items;
    }

    public static string Stored(string key)
    {
        // Reads [A3OptionsEx] only; an absent key gives null.
        return new IniFile(SetupIni).GetString("A3OptionsEx", key, null);
    }
}
