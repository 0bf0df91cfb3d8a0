using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace A3Launcher
{
    /// <summary>
    /// The display modes that a monitor lists through user32's EnumDisplaySettings.
    /// </summary>
    public static class Resolution
    {
        // Win32's DEVMODEA (156 bytes); only the fields that are read are named.
        [StructLayout(LayoutKind.Explicit, Size = 156)]
        public struct DEVMODE
        {
            [FieldOffset(36)]
            public short dmSize;
            [FieldOffset(108)]
            public int dmPelsWidth;
            [FieldOffset(112)]
            public int dmPelsHeight;
            [FieldOffset(120)]
            public int dmDisplayFrequency;
        }

        public class ResolutionObject
        {
            public uint width;
            public uint height;
            public bool isRecommended;

            // The ScreenRes value in setup.ini: the width in the high 16 bits, the height in the low ones.
            public int GetSaveValue()
            {
                return (int)(this.width << 16 | this.height);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

        // 0 x 0 until a saved resolution is set: the form then selects the recommended one.
        public static ResolutionObject SelectedResolution = new ResolutionObject();

        public static List<ResolutionObject> SupportedResolutionList;

        static Resolution()
        {
            UpdateSupportedForMonitor(null);
        }

        // Lists the distinct sizes of the display's modes (null: the primary display),
        // smallest first; the largest, the monitor's native mode, is the recommended one.
        public static void UpdateSupportedForMonitor(string deviceName)
        {
            List<ResolutionObject> list = new List<ResolutionObject>();
            DEVMODE mode = new DEVMODE();
            mode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            for (int i = 0; EnumDisplaySettings(deviceName, i, ref mode); i++)
            {
                uint width = (uint)mode.dmPelsWidth;
                uint height = (uint)mode.dmPelsHeight;
                if (!list.Exists(res => res.width == width && res.height == height))
                {
                    list.Add(new ResolutionObject { width = width, height = height });
                }
            }
            list.Sort((a, b) => a.width != b.width ? a.width.CompareTo(b.width) : a.height.CompareTo(b.height));
            if (list.Count > 0)
            {
                list[list.Count - 1].isRecommended = true;
            }
            SupportedResolutionList = list;
        }
    }
}
