/*
 * A borderless settings dialog that loads display and graphics options from setup.ini in the
 * startup folder, lets the user change them, and writes them back when Apply is clicked. On load
 * it lists the active monitors through EnumDisplayDevices, fills the GPU list from GpuPreference,
 * and reads the stored values. It then builds the resolution list for the chosen monitor and the
 * frame cap list for it. The controls are chained: a monitor change rebuilds the resolutions, a
 * resolution change decides whether windowed mode can apply, and that decides which frame caps are
 * offered. The flags _loading, _updatingWindowed and _populatingFrameCap stop the change handlers
 * from overwriting stored preferences while the code itself is filling or changing the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A3Launcher
{
    public class frmSettings : Form
    {
        /// <summary>
        /// Managed layout of the Win32 DISPLAY_DEVICE structure that EnumDisplayDevices fills. The
        /// fixed string sizes set the struct's byte size, and that size goes into cb.
        /// </summary>
        public struct DISPLAY_DEVICE
        {
            /// <summary>
            /// Must hold Marshal.SizeOf of this struct before each EnumDisplayDevices call, so
            /// PopulateMonitors sets it again before every call.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public Int32 cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            [MarshalAs(UnmanagedType.U4)]
            public Int32 StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// Used with SendMessage in frmSettings_MouseDown so that the form, which has no border,
        /// can be dragged.
        /// </summary>
        [DllImport("user32", EntryPoint = "ReleaseCapture", CharSet = CharSet.Ansi)]
        private static extern void ReleaseCapture();

        [DllImport("user32", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi)]
        private static extern void SendMessage(int hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// With a null device name it enumerates adapters by index. With an adapter's DeviceName it
        /// enumerates that adapter's monitors. It returns false once the index passes the last
        /// entry, which ends the loops in PopulateMonitors.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool EnumDisplayDevices(string lpDevice, int iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, int dwFlags);

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a click in the client area
        /// as a press on the title bar, which starts a window move.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 0x2;

        /// <summary>
        /// Created in frmSettings_Load only after setup.ini is found. PopulateGpu and
        /// cmdApply_Click read and write through it, so they must run after it is set.
        /// </summary>
        private IniFile clsINI;

        /// <summary>
        /// Runs in step with cmbMonitor.Items: entry i holds the adapter DeviceName for monitor
        /// item i. That adapter name is what EnumDisplaySettings and UpdateSupportedForMonitor are
        /// given.
        /// </summary>
        private readonly List<string> _monitorDeviceNames = new List<string>();
        /// <summary>
        /// Runs in step with cmbGpu.Items: the Gpu value to save for each item. It holds 2 and 1
        /// with hybrid graphics, or the stored value when there is a single item.
        /// </summary>
        private readonly List<int> _gpuValues = new List<int>();
        /// <summary>
        /// True while frmSettings_Load runs, so that cmbMonitor_SelectedIndexChanged does not build
        /// a resolution list before ScreenRes has been read.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Item selected at load. Apply writes Gpu only when the selection differs from this.
        /// </summary>
        private int _gpuInitialIndex;
        /// <summary>
        /// Chosen frame cap as a list position from 0 to 2. It is kept outside the combo because
        /// the combo's item list is rebuilt and may lack Unlimited.
        /// </summary>
        private int _frameCap;
        private bool _populatingFrameCap;
        /// <summary>
        /// The user's windowed choice, saved as DisplayMode. It is kept even while the checkbox is
        /// forced off for a resolution that does not fit.
        /// </summary>
        private bool _preferWindowed;
        /// <summary>
        /// Set while UpdateWindowedCaption changes the checkbox, so that a forced state is not
        /// taken as the user's choice.
        /// </summary>
        private bool _updatingWindowed;

        // FrameCap values are the list positions: Refresh, Half, Unlimited.
        private const int FrameCapRefresh = 0;
        /// <summary>
        /// Upper bound when FrameCap is read. A stored 3 or -1 falls back to FrameCapRefresh.
        /// </summary>
        private const int FrameCapUnlimited = 2;
        /// <summary>
        /// Values stored under DisplayMode. Only 1 turns on the windowed preference at load.
        /// </summary>
        private const int DisplayModeFullscreen = 0;
        private const int DisplayModeWindowed = 1;

        // Old setup.ini keys; deleted in Apply so no stale key is kept.
        private static readonly string[] ObsoleteOptionKeys = {
            "TI_Model_On_Off", "Color_Depth", "Filter",
            "Dx6_Device", "HWVP", "Detail_Texture_On_Off" };

        private const string WindowedCaptionDefault = "Off: lower resolutions fill the screen.";
        private const string WindowedCaptionFullscreen = "Runs fullscreen at this resolution.";
        /// <summary>
        /// Text colour of the Windowed checkbox while it is locked.
        /// </summary>
        private static readonly Color UnavailableTextColor = Color.FromArgb(120, 134, 156);
        /// <summary>
        /// Passed as the mode number to EnumDisplaySettings to get the mode the monitor is using
        /// now.
        /// </summary>
        private const int EnumCurrentSettings = -1;

        /// <summary>
        /// Number of pixel rows at the top of the background that CompactBackground copies
        /// unchanged.
        /// </summary>
        private const int BackgroundCutStart = 150;

        /// <summary>
        /// Owns the tooltip and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        internal Button cmdApply;
        internal Button cmdCancel;
        internal GroupBox GroupBox1;
        internal Label Label2;
        internal ComboBox cmbMonitor;
        internal Label Label1;
        internal ComboBox cmbResolution;
        internal Label lblGpu;
        internal ComboBox cmbGpu;
        internal CheckBox chkWindowed;
        internal Label lblWindowedDesc;
        internal GroupBox GroupBox2;
        internal ToolTip toolTip;
        internal Label lblFrameCap;
        internal ComboBox cmbFrameCap;
        internal CheckBox chk_Shadows;
        internal CheckBox chkAA;
        internal CheckBox chk_Aniso;
        internal Label lblShadowsDesc;
        internal Label lblAADesc;
        internal Label lblAnisoDesc;

        public frmSettings()
        {
            this.InitializeComponent();
            this.Text = "PrireTra Settings";
            // Shrinks the designer background to the 400-pixel client height set in
            // InitializeComponent.
            this.BackgroundImage = CompactBackground(this.BackgroundImage, this.ClientSize.Height);
        }

        // Cuts rows out of the background image below BackgroundCutStart so that it
        // matches the client height. The rows above BackgroundCutStart stay as they are.
        private static Image CompactBackground(Image Original, int iHeight)
        {
            // Number of rows to drop. For a 520-row image and a 400-row client, cut is 120: rows 0
            // to 149 are copied as they are, and target rows 150 to 399 come from source rows 270
            // to 519.
            int cut = Original.Height - iHeight;
            // The image is returned as it is when it is no taller than the client. It is also
            // returned when the client is no taller than BackgroundCutStart, which leaves no lower
            // band to draw.
            if (cut <= 0 || BackgroundCutStart + cut >= Original.Height)
            {
                return Original;
            }
            Bitmap compact = new Bitmap(Original.Width, iHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(compact))
            {
                // SourceCopy writes the source pixels, alpha included, without blending them onto
                // the blank bitmap.
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                // Source and target rectangles are the same size, so nearest-neighbour sampling
                // with half-pixel offset copies pixels one to one, with no smoothing at the seam.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.DrawImage(Original, new Rectangle(0, 0, Original.Width, BackgroundCutStart),
                    new Rectangle(0, 0, Original.Width, BackgroundCutStart), GraphicsUnit.Pixel);
                g.DrawImage(Original, new Rectangle(0, BackgroundCutStart, Original.Width, iHeight - BackgroundCutStart),
                    new Rectangle(0, BackgroundCutStart + cut, Original.Width, iHeight - BackgroundCutStart), GraphicsUnit.Pixel);
            }
            return compact;
        }

        /// <summary>
        /// Only a left-button press starts a drag. Mouse capture is released first so that Windows
        /// can run its own move loop on the WM_NCLBUTTONDOWN.
        /// </summary>
        private void frmSettings_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                frmSettings.ReleaseCapture();
                frmSettings.SendMessage(this.Handle.ToInt32(), WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED: render children onto an offscreen buffer (kills label and combo-list flicker)
                return cp;
            }
        }

        /// <summary>
        /// Clears and refills cmbMonitor together with _monitorDeviceNames. The friendlyNames and
        /// adapterNames lists are filled in step with _monitorDeviceNames, so index i in all three
        /// refers to the same monitor.
        /// </summary>
        private void PopulateMonitors()
        {
            this.cmbMonitor.Items.Clear();
            this._monitorDeviceNames.Clear();

            var friendlyNames = new List<string>();
            var adapterNames = new List<string>();

            int adapterIndex = 0;
            DISPLAY_DEVICE adapter = new DISPLAY_DEVICE()
            {
                cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE))
            };

            while (frmSettings.EnumDisplayDevices(null, adapterIndex, ref adapter, 0))
            {
                int monitorIndex = 0;
                DISPLAY_DEVICE display = new DISPLAY_DEVICE()
                {
                    cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE))
                };

                while (frmSettings.EnumDisplayDevices(adapter.DeviceName, monitorIndex, ref display, 0))
                {
                    // Skips monitor entries without the tested state bit. Such entries get no item
                    // and no device name.
                    if ((display.StateFlags & 0x00000001) != 0)
                    {
                        friendlyNames.Add(display.DeviceString);
                        adapterNames.Add(adapter.DeviceString);
                        this._monitorDeviceNames.Add(adapter.DeviceName);
                    }
                    monitorIndex++;
                    // The struct is reused, so cb is put back to the struct size before the next
                    // call.
                    display.cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE));
                }

                adapterIndex++;
                adapter.cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE));
            }

            // Show the graphics card only when the monitors sit on different cards.
            bool showAdapterName = false;
            // True as soon as any monitor's card name differs from the first one's, ignoring case.
            // With no monitors the loop does not run, so adapterNames[0] is never read.
            foreach (string adapterName in adapterNames)
            {
                showAdapterName |= !string.Equals(adapterName, adapterNames[0], StringComparison.OrdinalIgnoreCase);
            }

            for (int i = 0; i < friendlyNames.Count; i++)
            {
                // Numbers items from 1. The second monitor reads "Monitor 2 - ", followed by its
                // name.
                string item = string.Format("Monitor {0} - {1}", i + 1, friendlyNames[i]);
                if (showAdapterName)
                {
                    item += " (" + adapterNames[i] + ")";
                }
                this.cmbMonitor.Items.Add(item);
            }
            FitDropDownWidth(this.cmbMonitor);

            if (this.cmbMonitor.Items.Count > 0)
            {
                // _loading is already true here, so the handler does nothing. frmSettings_Load may
                // then pick the stored monitor.
                this.cmbMonitor.SelectedIndex = 0;
            }
        }

        // Widens the open dropdown so its longest entry is not cut off.
        private static void FitDropDownWidth(ComboBox Combo)
        {
            // The dropdown is never narrower than the control. Each text width gets a scrollbar
            // width added in case the open list scrolls.
            int width = Combo.Width;
            foreach (object item in Combo.Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(item.ToString(), Combo.Font).Width
                    + SystemInformation.VerticalScrollBarWidth);
            }
            Combo.DropDownWidth = width;
        }

        // Shows the graphics card options. Without hybrid graphics the control stays
        // disabled and the stored value is kept.
        private void PopulateGpu()
        {
            // Builds the GPU items and selects the one matching the stored Gpu value. The control
            // is enabled only on hybrid graphics.
            string powerSaving;
            string highPerformance;
            bool hybridGraphics;
            bool adaptersFound = GpuPreference.GetAdapters(out powerSaving, out highPerformance, out hybridGraphics);
            int stored = this.clsINI.GetInteger("A3OptionsEx", "Gpu", 2);
            // Any stored value other than 0 or 1 is treated as 2, so a stored 5 selects the high
            // performance item.
            if (stored != 0 && stored != 1)
            {
                stored = 2;
            }

            this.cmbGpu.Items.Clear();
            this._gpuValues.Clear();
            if (hybridGraphics)
            {
                // Item 0 saves 2 and item 1 saves 1. A stored 0 is in neither, so IndexOf gives -1
                // and Math.Max picks item 0.
                this.cmbGpu.Items.Add(highPerformance + " (high performance)");
                this._gpuValues.Add(2);
                this.cmbGpu.Items.Add(powerSaving + " (power saving)");
                this._gpuValues.Add(1);
            }
            else
            {
                this.cmbGpu.Items.Add(adaptersFound ? highPerformance : "Default");
                // The single item carries the stored value. Because the control is disabled, Apply
                // leaves the ini value as it was.
                this._gpuValues.Add(stored);
            }
            FitDropDownWidth(this.cmbGpu);

            this._gpuInitialIndex = Math.Max(0, this._gpuValues.IndexOf(stored));
            this.cmbGpu.SelectedIndex = this._gpuInitialIndex;
            this.cmbGpu.Enabled = hybridGraphics;
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // These handlers are attached before the controls are filled, so the guard flags are
            // what keep them from acting during loading.
            this.cmbMonitor.SelectedIndexChanged += new EventHandler(this.cmbMonitor_SelectedIndexChanged);
            this.cmbResolution.SelectedIndexChanged += new EventHandler(this.cmbResolution_SelectedIndexChanged);
            this.cmbFrameCap.SelectedIndexChanged += new EventHandler(this.cmbFrameCap_SelectedIndexChanged);
            this.chkWindowed.CheckedChanged += new EventHandler(this.chkWindowed_CheckedChanged);

            this._loading = true;

            // Monitors are listed before the setup.ini check. If the file is missing, the form
            // closes anyway.
            this.PopulateMonitors();

            if (!System.IO.File.Exists(Application.StartupPath + "\\setup.ini"))
            {
                MessageBox.Show("Setup.ini file is not found. Cannot Continue.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
                // Returns before clsINI is created, so none of the reads below run without a file.
                return;
            }

            this.clsINI = new IniFile(Application.StartupPath + "\\setup.ini");

            this.PopulateGpu();

            // Stored as an integer: 0 leaves the box unchecked and any other value checks it. The
            // same rule applies to Aniso and AA below.
            int iTemp = this.clsINI.GetInteger("A3Options", "Show_Shadow_On_Off", 1);

            if (iTemp == 0)
            {
                this.chk_Shadows.Checked = false;
            }
            else
            {
                this.chk_Shadows.Checked = true;
            }

            this._preferWindowed = this.clsINI.GetInteger("A3OptionsEx", "DisplayMode", DisplayModeFullscreen) == DisplayModeWindowed;
            iTemp = this.clsINI.GetInteger("A3OptionsEx", "FrameCap", FrameCapRefresh);
            this._frameCap = iTemp >= 0 && iTemp <= FrameCapUnlimited ? iTemp : FrameCapRefresh;

            iTemp = this.clsINI.GetInteger("A3OptionsEx", "Aniso", 1);

            if (iTemp == 0)
            {
                this.chk_Aniso.Checked = false;
            }
            else
            {
                this.chk_Aniso.Checked = true;
            }

            iTemp = this.clsINI.GetInteger("A3OptionsEx", "AA", 1);
            if (iTemp == 0)
            {
                this.chkAA.Checked = false;
            }
            else
            {
                this.chkAA.Checked = true;
            }

            iTemp = this.clsINI.GetInteger("A3OptionsEx", "Monitor", 0);

            // A stored index outside the listed monitors is ignored, and the first monitor stays
            // selected.
            if (iTemp >= 0 && iTemp < this.cmbMonitor.Items.Count)
            {
                this.cmbMonitor.SelectedIndex = iTemp;
            }

            // ScreenRes packs the width into the high 16 bits and the height into the low 16 bits.
            // 1920x1080 is stored as 125830200, since 1920 shifted left by 16 is 125829120 and
            // 1080 is added. Casting to uint makes the shift logical.
            uint screenRes = (uint)this.clsINI.GetInteger("A3OptionsEx", "ScreenRes", 0);
            Resolution.SelectedResolution.width = screenRes >> 16;
            Resolution.SelectedResolution.height = screenRes & 0xFFFF;

            // Cleared before the resolution list is built, so later monitor changes rebuild it.
            this._loading = false;

            // Null when no monitor was listed.
            string deviceName = this.cmbMonitor.SelectedIndex >= 0 && this.cmbMonitor.SelectedIndex < this._monitorDeviceNames.Count
                ? this._monitorDeviceNames[this.cmbMonitor.SelectedIndex]
                : null;
            this.PopulateResolutionCombo(deviceName, Resolution.SelectedResolution.width, Resolution.SelectedResolution.height);
            // Runs last, so that RunsFullscreen sees the final resolution and the checkbox state.
            this.PopulateFrameCap();
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Removes the old A3Options keys before the current values are written.
            foreach (string key in ObsoleteOptionKeys)
            {
                this.clsINI.DeleteKey("A3Options", key);
            }

            // Each checkbox is saved as "1" or "0", the values that frmSettings_Load reads back.
            byte iTemp;
            if (this.chk_Shadows.Checked)
            {
                iTemp = 1;
            }
            else
            {
                iTemp = 0;
            }
            this.clsINI.WriteString("A3Options", "Show_Shadow_On_Off", iTemp.ToString());

            // _frameCap is written rather than the combo index. A stored Unlimited therefore
            // survives while fullscreen shows Refresh, because the rebuild does not change
            // _frameCap.
            this.clsINI.WriteString("A3OptionsEx", "FrameCap", this._frameCap.ToString());
            // The preference is saved, not chkWindowed.Checked, so a checkbox forced off by a
            // large resolution does not clear it.
            this.clsINI.WriteString("A3OptionsEx", "DisplayMode", (this._preferWindowed ? DisplayModeWindowed : DisplayModeFullscreen).ToString());

            if (this.cmbResolution.SelectedItem != null)
            {
                // Also updates the shared Resolution.SelectedResolution. Nothing is written when
                // no resolution is selected.
                Resolution.ResolutionObject resObject = ((KeyValuePair<Resolution.ResolutionObject, string>)this.cmbResolution.SelectedItem).Key;
                Resolution.SelectedResolution.height = resObject.height;
                Resolution.SelectedResolution.width = resObject.width;

                this.clsINI.WriteString("A3OptionsEx", "ScreenRes", resObject.GetSaveValue().ToString());
            }

            if (this.chk_Aniso.Checked)
            {
                iTemp = 1;
            }
            else
            {
                iTemp = 0;
            }

            this.clsINI.WriteString("A3OptionsEx", "Aniso", iTemp.ToString());

            if (this.chkAA.Checked)
            {
                iTemp = 1;
            }
            else
            {
                iTemp = 0;
            }

            this.clsINI.WriteString("A3OptionsEx", "AA", iTemp.ToString());

            // Saved as the combo index, the same form frmSettings_Load reads.
            this.clsINI.WriteString("A3OptionsEx", "Monitor", this.cmbMonitor.SelectedIndex.ToString());

            // Gpu is written only when the choice was selectable and was changed from the item
            // selected at load.
            if (this.cmbGpu.Enabled && this.cmbGpu.SelectedIndex >= 0 && this.cmbGpu.SelectedIndex != this._gpuInitialIndex)
            {
                this.clsINI.WriteString("A3OptionsEx", "Gpu", this._gpuValues[this.cmbGpu.SelectedIndex].ToString());
            }

            this.Close();
        }

        // Populates the resolution list with resolutions supported on this monitor.
        private void PopulateResolutionCombo(string deviceName, uint preferW, uint preferH)
        {
            Resolution.UpdateSupportedForMonitor(deviceName);

            Dictionary<Resolution.ResolutionObject, string> list = new Dictionary<Resolution.ResolutionObject, string>();
            foreach (Resolution.ResolutionObject res in Resolution.SupportedResolutionList)
            {
                string text = res.width.ToString() + "x" + res.height.ToString() + (res.isRecommended ? " *" : "");
                // Dictionary.Add throws if two entries compare equal as keys.
                list.Add(res, text);
            }

            // The combo items become KeyValuePair entries that show Value. This is why the other
            // methods cast SelectedItem and Items to KeyValuePair.
            this.cmbResolution.DataSource = new BindingSource(list, null);
            this.cmbResolution.DisplayMember = "Value";
            this.cmbResolution.ValueMember = "Key";

            // Choice order is the exact preferred size, then the first recommended entry, then the
            // first entry. For example, if 1600x900 is wanted but missing and "1920x1080 *" is
            // listed, 1920x1080 is picked. An empty list leaves nothing selected.
            int idx = -1;
            int recommendedIdx = -1;
            for (int i = 0; i < this.cmbResolution.Items.Count; i++)
            {
                KeyValuePair<Resolution.ResolutionObject, string> entry = (KeyValuePair<Resolution.ResolutionObject, string>)this.cmbResolution.Items[i];
                if (entry.Key.width == preferW && entry.Key.height == preferH) { idx = i; }
                if (entry.Key.isRecommended && recommendedIdx < 0) { recommendedIdx = i; }
            }
            if (idx < 0) { idx = recommendedIdx; }
            if (idx < 0 && this.cmbResolution.Items.Count > 0) { idx = 0; }
            if (idx >= 0) { this.cmbResolution.SelectedIndex = idx; }

            // Called directly because SelectedIndexChanged does not fire when the index stays the
            // same.
            this.UpdateWindowedCaption();
        }

        /// <summary>
        /// Adapter device name of the chosen monitor, or null when none is chosen.
        /// </summary>
        private string SelectedMonitorDevice()
        {
            return this.cmbMonitor.SelectedIndex >= 0 && this.cmbMonitor.SelectedIndex < this._monitorDeviceNames.Count
                ? this._monitorDeviceNames[this.cmbMonitor.SelectedIndex]
                : null;
        }

        // Windowed mode can only take effect when the resolution is smaller than the
        // monitor's current resolution.
        private bool ResolutionFitsInWindow()
        {
            var current = new Resolution.DEVMODE();
            current.dmSize = (short)Marshal.SizeOf(typeof(Resolution.DEVMODE));
            if (this.cmbResolution.SelectedItem == null
                || !Resolution.EnumDisplaySettings(this.SelectedMonitorDevice(), EnumCurrentSettings, ref current)
                || current.dmPelsWidth <= 0 || current.dmPelsHeight <= 0)
            {
                return true;
            }

            Resolution.ResolutionObject res = ((KeyValuePair<Resolution.ResolutionObject, string>)this.cmbResolution.SelectedItem).Key;
            return res.width < (uint)current.dmPelsWidth && res.height < (uint)current.dmPelsHeight;
        }

        // True when the game runs fullscreen with the current choices.
        private bool RunsFullscreen()
        {
            return !this.chkWindowed.Checked || !this.ResolutionFitsInWindow();
        }

        /// <summary>
        /// Sets the caption and locks or unlocks the checkbox to match whether the selected
        /// resolution fits.
        /// </summary>
        private void UpdateWindowedCaption()
        {
            bool fits = this.ResolutionFitsInWindow();
            this.lblWindowedDesc.Text = fits ? WindowedCaptionDefault : WindowedCaptionFullscreen;

            // Greyed out and locked when the resolution does not fit. The saved
            // DisplayMode preference is untouched and applies again on a fitting resolution.
            this._updatingWindowed = true;
            // With AutoCheck off, clicks no longer toggle the box.
            this.chkWindowed.AutoCheck = fits;
            this.chkWindowed.TabStop = fits;
            this.chkWindowed.ForeColor = fits ? Color.White : UnavailableTextColor;
            // Changing Checked raises CheckedChanged. _updatingWindowed keeps that from changing
            // _preferWindowed, while the frame cap list is still rebuilt.
            this.chkWindowed.Checked = fits && this._preferWindowed;
            this._updatingWindowed = false;
        }

        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateWindowedCaption();
            this.PopulateFrameCap();
        }

        private void chkWindowed_CheckedChanged(object sender, EventArgs e)
        {
            // Only a user click updates the preference. The frame cap list is rebuilt in both
            // cases because the Unlimited option depends on the checkbox.
            if (!this._updatingWindowed)
            {
                this._preferWindowed = this.chkWindowed.Checked;
            }
            this.PopulateFrameCap();
        }

        private void cmbFrameCap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 raised by Items.Clear and the selection set during a rebuild.
            if (!this._populatingFrameCap && this.cmbFrameCap.SelectedIndex >= 0)
            {
                this._frameCap = this.cmbFrameCap.SelectedIndex;
            }
        }

        private void cmbMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During frmSettings_Load the list is built once at the end instead.
            if (this._loading)
            {
                return;
            }
            int sel = this.cmbMonitor.SelectedIndex;
            if (sel < 0 || sel >= this._monitorDeviceNames.Count)
            {
                return;
            }

            // Passes the current size so it stays selected if the new monitor supports it.
            // Otherwise 0x0 matches nothing and the recommended entry wins.
            uint preferW = 0, preferH = 0;
            if (this.cmbResolution.SelectedItem != null)
            {
                KeyValuePair<Resolution.ResolutionObject, string> prev = (KeyValuePair<Resolution.ResolutionObject, string>)this.cmbResolution.SelectedItem;
                preferW = prev.Key.width;
                preferH = prev.Key.height;
            }
            this.PopulateResolutionCombo(this._monitorDeviceNames[sel], preferW, preferH);
            this.PopulateFrameCap();
        }

        // Frame cap list for the selected monitor's current refresh rate.
        private void PopulateFrameCap()
        {
            var devMode = new Resolution.DEVMODE();
            devMode.dmSize = (short)Marshal.SizeOf(typeof(Resolution.DEVMODE));
            // A failed query gives 0, which leads to the generic labels.
            int refresh = Resolution.EnumDisplaySettings(this.SelectedMonitorDevice(), EnumCurrentSettings, ref devMode) ? devMode.dmDisplayFrequency : 0;

            this._populatingFrameCap = true;
            this.cmbFrameCap.Items.Clear();
            // At 60 Hz the items are "60" and "30". At 75 Hz they are "75" and "37.5", and the
            // invariant culture keeps the point as the decimal separator.
            if (refresh > 1)
            {
                this.cmbFrameCap.Items.Add(refresh.ToString());
                this.cmbFrameCap.Items.Add(refresh % 2 == 0
                    ? (refresh / 2).ToString()
                    : (refresh / 2.0).ToString("0.0", CultureInfo.InvariantCulture));
            }
            else
            {
                this.cmbFrameCap.Items.Add("Refresh");
                this.cmbFrameCap.Items.Add("Half");
            }
            // Unlimited is only offered when the game runs in a window.
            if (!this.RunsFullscreen())
            {
                this.cmbFrameCap.Items.Add("Unlimited");
            }
            FitDropDownWidth(this.cmbFrameCap);
            // A value past the list (Unlimited in full screen) shows as Refresh.
            this.cmbFrameCap.SelectedIndex = this._frameCap < this.cmbFrameCap.Items.Count ? this._frameCap : FrameCapRefresh;
            // Cleared after SelectedIndex is set, so the selection made during the rebuild is not
            // saved into _frameCap.
            this._populatingFrameCap = false;
        }

        /// <summary>
        /// Disposes the component container, which holds the tooltip. The base class is always
        /// disposed, even if that throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the two option groups and the buttons. The form's back colour equals its
        /// TransparencyKey, so any uncovered area is see-through, and the form has no border. Only
        /// Load, MouseDown and the button clicks are attached here; the change handlers are
        /// attached in frmSettings_Load.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSettings));
            this.toolTip = new ToolTip(this.components);
            this.cmdApply = new Button();
            this.cmdCancel = new Button();
            this.GroupBox1 = new GroupBox();
            this.Label2 = new Label();
            this.cmbMonitor = new ComboBox();
            this.Label1 = new Label();
            this.cmbResolution = new ComboBox();
            this.lblFrameCap = new Label();
            this.cmbFrameCap = new ComboBox();
            this.lblGpu = new Label();
            this.cmbGpu = new ComboBox();
            this.chkWindowed = new CheckBox();
            this.lblWindowedDesc = new Label();
            this.GroupBox2 = new GroupBox();
            this.chk_Shadows = new CheckBox();
            this.chkAA = new CheckBox();
            this.chk_Aniso = new CheckBox();
            this.lblShadowsDesc = new Label();
            this.lblAADesc = new Label();
            this.lblAnisoDesc = new Label();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();

            Color panelColor = Color.FromArgb(35, 54, 84);
            Color descColor = Color.FromArgb(170, 182, 200);
            string frameCapTip = "Highest frame rate the game renders. The monitor refresh rate gives the lowest input lag; lower values use less power.";

            // cmdApply
            this.cmdApply.BackColor = panelColor;
            this.cmdApply.FlatAppearance.BorderColor = panelColor;
            this.cmdApply.FlatAppearance.BorderSize = 0;
            this.cmdApply.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdApply.ForeColor = Color.White;
            this.cmdApply.Location = new Point(78, 349);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new Size(90, 42);
            this.cmdApply.TabIndex = 2;
            this.cmdApply.Text = "Apply";
            this.cmdApply.UseVisualStyleBackColor = false;
            this.cmdApply.Click += new EventHandler(this.cmdApply_Click);

            // cmdCancel
            this.cmdCancel.BackColor = panelColor;
            this.cmdCancel.FlatAppearance.BorderColor = panelColor;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdCancel.ForeColor = Color.White;
            this.cmdCancel.Location = new Point(275, 349);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(90, 42);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);

            // GroupBox1
            this.GroupBox1.BackColor = panelColor;
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.cmbMonitor);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.cmbResolution);
            this.GroupBox1.Controls.Add(this.lblFrameCap);
            this.GroupBox1.Controls.Add(this.cmbFrameCap);
            this.GroupBox1.Controls.Add(this.lblGpu);
            this.GroupBox1.Controls.Add(this.cmbGpu);
            this.GroupBox1.Controls.Add(this.chkWindowed);
            this.GroupBox1.Controls.Add(this.lblWindowedDesc);
            this.GroupBox1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GroupBox1.ForeColor = Color.White;
            this.GroupBox1.Location = new Point(15, 45);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(412, 149);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Display";

            // Label2
            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(9, 27);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(59, 14);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Monitor:";

            // cmbMonitor
            this.cmbMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMonitor.Font = new Font("Verdana", 9F);
            this.cmbMonitor.FormattingEnabled = true;
            this.cmbMonitor.Location = new Point(97, 23);
            this.cmbMonitor.Name = "cmbMonitor";
            this.cmbMonitor.Size = new Size(305, 22);
            this.cmbMonitor.TabIndex = 1;

            // Label1
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(9, 59);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(82, 14);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Resolution: ";

            // cmbResolution
            this.cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Location = new Point(97, 55);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new Size(140, 22);
            this.cmbResolution.TabIndex = 3;

            // lblFrameCap
            this.lblFrameCap.AutoSize = true;
            this.lblFrameCap.Location = new Point(251, 59);
            this.lblFrameCap.Name = "lblFrameCap";
            this.lblFrameCap.Size = new Size(62, 14);
            this.lblFrameCap.TabIndex = 4;
            this.lblFrameCap.Text = "Max FPS:";
            this.toolTip.SetToolTip(this.lblFrameCap, frameCapTip);

            // cmbFrameCap
            this.cmbFrameCap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFrameCap.FormattingEnabled = true;
            this.cmbFrameCap.Location = new Point(320, 55);
            this.cmbFrameCap.Name = "cmbFrameCap";
            this.cmbFrameCap.Size = new Size(82, 22);
            this.cmbFrameCap.TabIndex = 5;
            this.toolTip.SetToolTip(this.cmbFrameCap, frameCapTip);

            // lblGpu
            this.lblGpu.AutoSize = true;
            this.lblGpu.Location = new Point(9, 91);
            this.lblGpu.Name = "lblGpu";
            this.lblGpu.Size = new Size(36, 14);
            this.lblGpu.TabIndex = 6;
            this.lblGpu.Text = "GPU:";

            // cmbGpu
            this.cmbGpu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGpu.FormattingEnabled = true;
            this.cmbGpu.Location = new Point(97, 87);
            this.cmbGpu.Name = "cmbGpu";
            this.cmbGpu.Size = new Size(305, 22);
            this.cmbGpu.TabIndex = 7;
            this.toolTip.SetToolTip(this.cmbGpu, "Graphics card the game runs on. Only selectable on PCs with two graphics cards, such as gaming laptops.");

            // chkWindowed
            this.chkWindowed.AutoSize = true;
            this.chkWindowed.BackColor = panelColor;
            this.chkWindowed.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkWindowed.ForeColor = Color.White;
            this.chkWindowed.Location = new Point(97, 119);
            this.chkWindowed.Name = "chkWindowed";
            this.chkWindowed.Size = new Size(86, 18);
            this.chkWindowed.TabIndex = 8;
            this.chkWindowed.Text = "Windowed";
            this.chkWindowed.UseVisualStyleBackColor = false;

            // lblWindowedDesc
            this.lblWindowedDesc.Font = new Font("Verdana", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWindowedDesc.ForeColor = descColor;
            this.lblWindowedDesc.Location = new Point(190, 122);
            this.lblWindowedDesc.Name = "lblWindowedDesc";
            this.lblWindowedDesc.Size = new Size(212, 14);
            this.lblWindowedDesc.TabIndex = 9;
            this.lblWindowedDesc.Text = WindowedCaptionDefault;

            // GroupBox2
            this.GroupBox2.BackColor = panelColor;
            this.GroupBox2.Controls.Add(this.chk_Shadows);
            this.GroupBox2.Controls.Add(this.chkAA);
            this.GroupBox2.Controls.Add(this.chk_Aniso);
            this.GroupBox2.Controls.Add(this.lblShadowsDesc);
            this.GroupBox2.Controls.Add(this.lblAADesc);
            this.GroupBox2.Controls.Add(this.lblAnisoDesc);
            this.GroupBox2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GroupBox2.ForeColor = Color.White;
            this.GroupBox2.Location = new Point(15, 206);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(412, 131);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Graphics";

            // chk_Shadows
            this.chk_Shadows.AutoSize = true;
            this.chk_Shadows.BackColor = panelColor;
            this.chk_Shadows.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chk_Shadows.ForeColor = Color.White;
            this.chk_Shadows.Location = new Point(18, 22);
            this.chk_Shadows.Name = "chk_Shadows";
            this.chk_Shadows.Size = new Size(78, 18);
            this.chk_Shadows.TabIndex = 0;
            this.chk_Shadows.Text = "Shadows";
            this.chk_Shadows.UseVisualStyleBackColor = false;

            // chkAA
            this.chkAA.AutoSize = true;
            this.chkAA.BackColor = panelColor;
            this.chkAA.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkAA.ForeColor = Color.White;
            this.chkAA.Location = new Point(18, 55);
            this.chkAA.Name = "chkAA";
            this.chkAA.Size = new Size(102, 18);
            this.chkAA.TabIndex = 1;
            this.chkAA.Text = "Anti Aliasing";
            this.chkAA.UseVisualStyleBackColor = false;

            // chk_Aniso
            this.chk_Aniso.AutoSize = true;
            this.chk_Aniso.BackColor = panelColor;
            this.chk_Aniso.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chk_Aniso.ForeColor = Color.White;
            this.chk_Aniso.Location = new Point(18, 88);
            this.chk_Aniso.Name = "chk_Aniso";
            this.chk_Aniso.Size = new Size(146, 18);
            this.chk_Aniso.TabIndex = 2;
            this.chk_Aniso.Text = "Anisotropic filtering";
            this.chk_Aniso.UseVisualStyleBackColor = false;

            // lblShadowsDesc
            this.lblShadowsDesc.Font = new Font("Verdana", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblShadowsDesc.ForeColor = descColor;
            this.lblShadowsDesc.Location = new Point(36, 41);
            this.lblShadowsDesc.Name = "lblShadowsDesc";
            this.lblShadowsDesc.Size = new Size(366, 14);
            this.lblShadowsDesc.TabIndex = 3;
            this.lblShadowsDesc.Text = "Renders character and object shadows. Turn off for higher FPS.";

            // lblAADesc
            this.lblAADesc.Font = new Font("Verdana", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAADesc.ForeColor = descColor;
            this.lblAADesc.Location = new Point(36, 74);
            this.lblAADesc.Name = "lblAADesc";
            this.lblAADesc.Size = new Size(366, 14);
            this.lblAADesc.TabIndex = 4;
            this.lblAADesc.Text = "Smooths jagged edges on models and terrain.";

            // lblAnisoDesc
            this.lblAnisoDesc.Font = new Font("Verdana", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAnisoDesc.ForeColor = descColor;
            this.lblAnisoDesc.Location = new Point(36, 107);
            this.lblAnisoDesc.Name = "lblAnisoDesc";
            this.lblAnisoDesc.Size = new Size(366, 14);
            this.lblAnisoDesc.TabIndex = 5;
            this.lblAnisoDesc.Text = "Keeps textures sharp when viewed at steep angles.";

            // frmSettings
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DimGray;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(440, 400);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmSettings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PrireTra Settings";
            this.TransparencyKey = Color.DimGray;
            this.Load += new EventHandler(this.frmSettings_Load);
            this.MouseDown += new MouseEventHandler(this.frmSettings_MouseDown);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
