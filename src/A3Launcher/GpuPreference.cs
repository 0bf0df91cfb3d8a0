/*
 * Reports which graphics adapters DXGI hands out for the minimum-power and high-performance
 * preferences, and whether those are two different cards. GetAdapters creates a factory, asks
 * GetAdapterDesc for the first adapter under each preference, and compares the two adapters'
 * LUIDs. Every COM method is reached through Slot, which reads a function pointer from the
 * object's vtable and wraps it in a delegate. Each interface pointer obtained is handed back
 * through Release in a finally block, so the factory outlives both adapter lookups and is freed on
 * every return path.
 */
using System;
using System.Runtime.InteropServices;

namespace A3Launcher
{
    /// <summary>
    /// The graphics cards that DXGI picks for each DXGI_GPU_PREFERENCE, the values stored under Gpu.
    /// IDXGIFactory6 and IDXGIAdapter1 are called through their vtables.
    /// </summary>
    public static class GpuPreference
    {
        private const int DXGI_GPU_PREFERENCE_MINIMUM_POWER = 1;
        private const int DXGI_GPU_PREFERENCE_HIGH_PERFORMANCE = 2;

        // vtable slots: IUnknown::Release, IDXGIFactory6::EnumAdapterByGpuPreference, IDXGIAdapter1::GetDesc1.
        private const int ReleaseSlot = 2;
        /// <summary>
        /// Slots count from zero across the whole interface chain, with inherited methods first, so
        /// a wrong number here calls an unrelated method with mismatched arguments.
        /// </summary>
        private const int EnumAdapterByGpuPreferenceSlot = 29;
        private const int GetDesc1Slot = 10;

        private static readonly Guid IID_IDXGIFactory6 = new Guid("c1b6694f-ff09-44a9-b03c-77900a0a1d17");
        private static readonly Guid IID_IDXGIAdapter1 = new Guid("29038f61-3839-4626-91fd-086879011a05");

        /// <summary>
        /// Sequential layout with a Unicode ByValTStr of 128 characters matches the native struct's
        /// fixed WCHAR array, so GetDesc1 can fill it through an out parameter; reordering fields
        /// would shift every value after the change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DXGI_ADAPTER_DESC1
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string Description;
            public uint VendorId;
            public uint DeviceId;
            public uint SubSysId;
            public uint Revision;
            public UIntPtr DedicatedVideoMemory;
            public UIntPtr DedicatedSystemMemory;
            public UIntPtr SharedSystemMemory;
            public uint AdapterLuidLowPart;
            public int AdapterLuidHighPart;
            public uint Flags;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint ReleaseFunction(IntPtr self);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int EnumAdapterByGpuPreferenceFunction(IntPtr self, uint adapter, int gpuPreference, ref Guid riid, out IntPtr ppvAdapter);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int GetDesc1Function(IntPtr self, out DXGI_ADAPTER_DESC1 desc);

        [DllImport("dxgi.dll")]
        private static extern int CreateDXGIFactory1(ref Guid riid, out IntPtr ppFactory);

        // False where there is no IDXGIFactory6 (Windows before 10 1803) or no adapter.
        public static bool GetAdapters(out string powerSaving, out string highPerformance, out bool hybridGraphics)
        {
            powerSaving = null;
            highPerformance = null;
            hybridGraphics = false;

            Guid factoryId = IID_IDXGIFactory6;
            IntPtr factory;
            // Because IDXGIFactory6 is requested at creation, a DXGI without that interface fails
            // here with a negative HRESULT, before any vtable slot beyond the older interfaces is
            // read.
            if (CreateDXGIFactory1(ref factoryId, out factory) < 0 || factory == IntPtr.Zero)
            {
                return false;
            }
            try
            {
                DXGI_ADAPTER_DESC1 saving;
                DXGI_ADAPTER_DESC1 performance;
                // The || short-circuits, so the high-performance lookup runs only when the
                // power-saving one succeeded; on any failure the outputs keep the null and false
                // set above.
                if (!GetAdapterDesc(factory, DXGI_GPU_PREFERENCE_MINIMUM_POWER, out saving)
                    || !GetAdapterDesc(factory, DXGI_GPU_PREFERENCE_HIGH_PERFORMANCE, out performance))
                {
                    return false;
                }
                powerSaving = saving.Description;
                highPerformance = performance.Description;
                // Equal LUIDs mean DXGI chose the same adapter for both preferences, as on a
                // single-card machine; different LUIDs mark two distinct cards.
                hybridGraphics = saving.AdapterLuidLowPart != performance.AdapterLuidLowPart
                    || saving.AdapterLuidHighPart != performance.AdapterLuidHighPart;
                return true;
            }
            finally
            {
                Release(factory);
            }
        }

        // The description of the first adapter for the preference.
        private static bool GetAdapterDesc(IntPtr factory, int gpuPreference, out DXGI_ADAPTER_DESC1 desc)
        {
            desc = new DXGI_ADAPTER_DESC1();
            Guid adapterId = IID_IDXGIAdapter1;
            IntPtr adapter;
            // Index 0 asks for the adapter that DXGI ranks first for the preference; a negative
            // HRESULT, as when no adapter exists, or a null pointer returns false with desc left
            // zeroed.
            if (Slot<EnumAdapterByGpuPreferenceFunction>(factory, EnumAdapterByGpuPreferenceSlot)(factory, 0, gpuPreference, ref adapterId, out adapter) < 0
                || adapter == IntPtr.Zero)
            {
                return false;
            }
            try
            {
                return Slot<GetDesc1Function>(adapter, GetDesc1Slot)(adapter, out desc) >= 0;
            }
            finally
            {
                Release(adapter);
            }
        }

        private static void Release(IntPtr self)
        {
            Slot<ReleaseFunction>(self, ReleaseSlot)(self);
        }

        private static T Slot<T>(IntPtr self, int slot)
        {
            // A COM object's first pointer-sized word is its vtable address, and the entry lies
            // slot * IntPtr.Size bytes in: slot 2 is at byte 16 in a 64-bit process and at byte 8
            // in a 32-bit one.
            IntPtr vtable = Marshal.ReadIntPtr(self);
            return Marshal.GetDelegateForFunctionPointer<T>(Marshal.ReadIntPtr(vtable, slot * IntPtr.Size));
        }
    }
}
