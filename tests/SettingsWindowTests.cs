/*
 * Drives the settings window through Machine, opening it on a display description and a setup.ini,
 * changing controls as a user would, and checking the lists, the selections and the keys that
 * Apply writes. Each block opens a fresh form inside using, so every scenario starts from its own
 * files. The last test checks how UpdateFile builds paths.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A3Launcher;
using Xunit;

public class SettingsWindowTests
{
    [Fact]
    public void Opens_borderless_and_centred_with_the_background_cut_to_the_client_height()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.Ini))
        {
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            // Doubling avoids halves: the form is centred when twice its left edge plus its width
            // equals twice the screen's left plus its width, within one pixel for odd sizes.
            Assert.InRange(form.Left * 2 + form.Width - screen.Left * 2 - screen.Width, -1, 1);
            Assert.InRange(form.Top * 2 + form.Height - screen.Top * 2 - screen.Height, -1, 1);
            Assert.Equal(form.ClientSize.Height, form.BackgroundImage.Height);
        }
    }

    [Fact]
    public void Without_setup_ini_shows_the_message_and_closes()
    {
        string message = null;
        // A WinForms timer ticks on the UI thread, so it still runs while Open waits inside the
        // message box's modal loop.
        using (Timer timer = new Timer { Interval = 50 })
        {
            // Closes the message box, whose text Mono keeps in a field.
            timer.Tick += (sender, e) =>
            {
                // The first open form that is modal is taken to be the message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
                if (box != null)
                {
                    timer.Stop();
                    // Each private string field is read and the one starting with "Setup.ini" is
                    // kept; the box is then closed so that Open can return.
                    message = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Select(field => field.GetValue(box) as string).FirstOrDefault(text => text != null && text.StartsWith("Setup.ini"));
                    box.Close();
                }
            };
            timer.Start();
            using (frmSettings form = Machine.Open(Machine.Hybrid, null))
            {
                Assert.Equal("Setup.ini file is not found. Cannot Continue.", message);
                // The window closed itself after the message, so the returned form is already
                // disposed.
                Assert.True(form.IsDisposed);
            }
        }
    }

    [Fact]
    public void Lists_the_active_monitors_and_selects_the_stored_one()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.Ini))
        {
            Assert.Equal(new[] { "Monitor 1 - Built-in Display (Intel UHD Graphics)", "Monitor 2 - Big Monitor (GeForce RTX 3060)" },
                Machine.Items(form.cmbMonitor));
            // Monitor=1 is a zero-based index, selecting the second entry.
            Assert.Equal(1, form.cmbMonitor.SelectedIndex);
        }
        // Monitors on one card: no card name; an inactive monitor is left out; a stored index past the list keeps the first.
        using (frmSettings form = Machine.Open(Machine.OneCard, Machine.IniWith("Monitor=1", "Monitor=2")))
        {
            // The right monitor is numbered 2, so the numbering counts only listed monitors.
            Assert.Equal(new[] { "Monitor 1 - Left Monitor", "Monitor 2 - Right Monitor" }, Machine.Items(form.cmbMonitor));
            Assert.Equal(0, form.cmbMonitor.SelectedIndex);
        }
    }

    [Fact]
    public void Lists_the_selected_monitors_resolutions_and_keeps_the_size_on_another_monitor()
    {
        // ScreenRes becomes 83886800, which is 1280 * 65536 + 720.
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("ScreenRes=0", "ScreenRes=" + (1280 << 16 | 720))))
        {
            // Monitor=1 lists the big monitor, whose two 2560x1440 rates collapse into one starred
            // entry.
            Assert.Equal(new[] { "1280x720", "2560x1440 *" }, Machine.Items(form.cmbResolution));
            Assert.Equal("1280x720", form.cmbResolution.Text);
            // Switching to the built-in display rebuilds the list; 1280x720 exists there too, so
            // the selection stays.
            form.cmbMonitor.SelectedIndex = 0;
            Assert.Equal(new[] { "1280x720", "1600x900", "1920x1080 *" }, Machine.Items(form.cmbResolution));
            Assert.Equal("1280x720", form.cmbResolution.Text);
        }
        // No saved size, or one the monitor lacks: the recommended one.
        foreach (string screenRes in new[] { "ScreenRes=0", "ScreenRes=" + (1600 << 16 | 900) })
        {
            using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("ScreenRes=0", screenRes)))
            {
                Assert.Equal("2560x1440 *", form.cmbResolution.Text);
            }
        }
    }

    [Fact]
    public void Windowed_is_offered_only_below_the_desktop_size_and_keeps_the_stored_preference()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("DisplayMode=0", "DisplayMode=1")))
        {
            // The recommended size equals the big monitor's current 2560x1440, so the box shows
            // clear and cannot be ticked.
            Assert.Equal("2560x1440 *", form.cmbResolution.Text);
            Assert.False(form.chkWindowed.Checked);
            Assert.False(form.chkWindowed.AutoCheck);
            Assert.Equal("Runs fullscreen at this resolution.", form.lblWindowedDesc.Text);
            // 1280x720 is below the desktop size, so the stored DisplayMode=1 shows as ticked.
            form.cmbResolution.SelectedIndex = 0;
            Assert.True(form.chkWindowed.Checked);
            Assert.True(form.chkWindowed.AutoCheck);
            Assert.Equal("Off: lower resolutions fill the screen.", form.lblWindowedDesc.Text);
            form.cmbResolution.SelectedIndex = 1;
            form.cmdApply.PerformClick();
            // Back at the desktop size the box shows clear, yet Apply still writes the stored 1.
            Assert.Equal("1", Machine.Stored("DisplayMode"));
        }
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("ScreenRes=0", "ScreenRes=" + (1280 << 16 | 720))))
        {
            // DisplayMode=0 leaves the box clear at 1280x720; ticking it makes Apply write 1.
            Assert.False(form.chkWindowed.Checked);
            form.chkWindowed.Checked = true;
            form.cmdApply.PerformClick();
            Assert.Equal("1", Machine.Stored("DisplayMode"));
        }
    }

    [Fact]
    public void Max_fps_offers_the_refresh_rate_and_its_half_and_unlimited_only_in_a_window()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("FrameCap=0", "FrameCap=2")))
        {
            // Fullscreen offers the current 75 and its half, 37.5; the stored 2 (Unlimited) has no
            // entry here, and 75 shows.
            Assert.Equal(new[] { "75", "37.5" }, Machine.Items(form.cmbFrameCap));
            Assert.Equal("75", form.cmbFrameCap.Text);
            form.cmbResolution.SelectedIndex = 0;
            form.chkWindowed.Checked = true;
            // In a window at 1280x720, Unlimited is added and the stored 2 selects it.
            Assert.Equal(new[] { "75", "37.5", "Unlimited" }, Machine.Items(form.cmbFrameCap));
            Assert.Equal("Unlimited", form.cmbFrameCap.Text);
            form.cmbFrameCap.SelectedIndex = 1;
            form.cmbMonitor.SelectedIndex = 0;
            // On the built-in display the rates follow its 60; index 1 stays selected, now showing
            // 30, and Apply stores that index.
            Assert.Equal(new[] { "60", "30", "Unlimited" }, Machine.Items(form.cmbFrameCap));
            Assert.Equal("30", form.cmbFrameCap.Text);
            form.cmdApply.PerformClick();
            Assert.Equal("1", Machine.Stored("FrameCap"));
        }
        // Full screen keeps a stored Unlimited; an unknown rate shows as Refresh and Half.
        using (frmSettings form = Machine.Open(Machine.OneCard, Machine.IniWith("FrameCap=0", "FrameCap=2", "Monitor=1", "Monitor=0")))
        {
            Assert.Equal(new[] { "Refresh", "Half" }, Machine.Items(form.cmbFrameCap));
            form.cmdApply.PerformClick();
            // The stored 2 is written back even though Unlimited is not listed.
            Assert.Equal("2", Machine.Stored("FrameCap"));
        }
    }

    [Fact]
    public void Gpu_offers_both_cards_with_hybrid_graphics_and_writes_only_a_change()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("Gpu=2", "Gpu=1")))
        {
            // High performance comes first; the stored Gpu=1, the power-saving preference value,
            // selects the second entry.
            Assert.Equal(new[] { "GeForce RTX 3060 (high performance)", "Intel UHD Graphics (power saving)" }, Machine.Items(form.cmbGpu));
            Assert.True(form.cmbGpu.Enabled);
            Assert.Equal(1, form.cmbGpu.SelectedIndex);
            form.cmdApply.PerformClick();
            Assert.Equal("1", Machine.Stored("Gpu"));
        }
        // With the Gpu line removed, the high-performance entry is selected, and Apply, seeing no
        // change, writes no key.
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("Gpu=2\n", "")))
        {
            Assert.Equal(0, form.cmbGpu.SelectedIndex);
            form.cmdApply.PerformClick();
            Assert.Null(Machine.Stored("Gpu"));
        }
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.Ini))
        {
            // Choosing power saving over the stored 2 writes 1.
            form.cmbGpu.SelectedIndex = 1;
            form.cmdApply.PerformClick();
            Assert.Equal("1", Machine.Stored("Gpu"));
        }
        // One card: disabled with its name, the stored value kept; no card: Default.
        using (frmSettings form = Machine.Open(Machine.OneCard, Machine.IniWith("Gpu=2", "Gpu=1")))
        {
            // Both preferences resolve to the same adapter here, so only its name is shown.
            Assert.Equal(new[] { "Radeon RX 6600" }, Machine.Items(form.cmbGpu));
            Assert.False(form.cmbGpu.Enabled);
            form.cmdApply.PerformClick();
            Assert.Equal("1", Machine.Stored("Gpu"));
        }
        using (frmSettings form = Machine.Open("monitor Basic Display\nmode 1024x768 60\n", Machine.Ini))
        {
            // With no card line, no adapter is reported and the box falls back to Default.
            Assert.Equal(new[] { "Default" }, Machine.Items(form.cmbGpu));
            Assert.False(form.cmbGpu.Enabled);
        }
    }

    [Fact]
    public void Shadows_anti_aliasing_and_anisotropic_filtering_load_and_save()
    {
        // The pairs switch shadows and anti-aliasing off, while Aniso stays 1.
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("Show_Shadow_On_Off=1", "Show_Shadow_On_Off=0", "AA=1", "AA=0")))
        {
            Assert.False(form.chk_Shadows.Checked);
            Assert.False(form.chkAA.Checked);
            Assert.True(form.chk_Aniso.Checked);
            form.chk_Shadows.Checked = true;
            form.chk_Aniso.Checked = false;
            form.cmdApply.PerformClick();
            // Shadows are saved under [A3Options], and the other two under [A3OptionsEx].
            Assert.Equal("1", new IniFile(Machine.SetupIni).GetString("A3Options", "Show_Shadow_On_Off", null));
            Assert.Equal("0", Machine.Stored("AA"));
            Assert.Equal("0", Machine.Stored("Aniso"));
        }
    }

    [Fact]
    public void Apply_writes_every_key_and_keeps_the_other_lines_and_cancel_writes_nothing()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.Ini))
        {
            form.cmdCancel.PerformClick();
            Assert.True(form.IsDisposed);
            // Cancel leaves setup.ini byte for byte as it was written.
            Assert.Equal(Machine.Ini, File.ReadAllText(Machine.SetupIni));
        }
        // The replacement strips [A3OptionsEx] down to Gpu=2 and Volume=7.
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.IniWith("[A3OptionsEx]\nMonitor=1\nScreenRes=0\nDisplayMode=0\nFrameCap=0\nAniso=1\nAA=1\n", "[A3OptionsEx]\n")))
        {
            form.cmbGpu.SelectedIndex = 1;
            form.cmdApply.PerformClick();
            Assert.True(form.IsDisposed);
            // Gpu and Volume stay in place, and the missing keys follow in the order Apply writes
            // them; Monitor=0 and ScreenRes 125830200 (1920 * 65536 + 1080) come from the first
            // monitor and its recommended size.
            Assert.Equal(new[] {
                "; written by a test", "[A3Options]", "Show_Shadow_On_Off=1", "", "[A3OptionsEx]",
                "Gpu=1", "Volume=7", "FrameCap=0", "DisplayMode=0", "ScreenRes=" + (1920 << 16 | 1080), "Aniso=1", "AA=1", "Monitor=0" },
                File.ReadAllLines(Machine.SetupIni));
        }
    }

    [Fact]
    public void A_data_file_lies_under_Data_and_a_normal_file_as_named()
    {
        // A DATAFILE name gets a "Data/" prefix with a forward slash, and a NORMALFILE name comes
        // back unchanged.
        Assert.Equal("Data/map.dat", new UpdateFile("map.dat", "a", "b", (int)FileType.DATAFILE).GetFilenameWithPath());
        Assert.Equal("Launcher.exe", new UpdateFile("Launcher.exe", "a", "b", (int)FileType.NORMALFILE).GetFilenameWithPath());
    }
}
