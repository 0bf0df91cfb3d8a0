/*
 * Covers how Resolution lists a monitor's sizes, and how an applied size is saved and selected
 * again on the next open.
 */
using System.Linq;
using A3Launcher;
using Xunit;

public class ResolutionTests
{
    [Fact]
    public void Lists_each_size_once_smallest_first_with_the_largest_recommended()
    {
        Machine.Describe("card 1 Card\nmonitor A\nmode 1280x1024 60\nmode 800x600 60\nmode 1280x720 60\nmode 1280x1024 75\nmonitor B\nmode 640x480 60\n");
        // DISPLAY1 takes monitor A's modes: 1280x1024 appears at 60 and at 75 but is listed once,
        // and monitor B's 640x480 is absent.
        Resolution.UpdateSupportedForMonitor("\\\\.\\DISPLAY1");
        Assert.Equal(new[] { "800x600", "1280x720", "1280x1024 *" },
            Resolution.SupportedResolutionList.Select(res => res.width + "x" + res.height + (res.isRecommended ? " *" : "")));
    }

    [Fact]
    public void The_applied_resolution_is_selected_on_the_next_open()
    {
        using (frmSettings form = Machine.Open(Machine.Hybrid, Machine.Ini))
        {
            // On the stored second monitor, index 0 is 1280x720; Apply writes it, and the next
            // Open reads the written file back.
            form.cmbResolution.SelectedIndex = 0;
            form.cmdApply.PerformClick();
        }
        using (frmSettings form = Machine.Open(Machine.Hybrid, System.IO.File.ReadAllText(Machine.SetupIni)))
        {
            Assert.Equal("1280x720", form.cmbResolution.Text);
        }
    }
}
