using System;
using System.Runtime.InteropServices;

namespace UsingAPI
{
    /// <summary>
    /// Laid out field by field as Win32's MEMORYSTATUS (its SIZE_T fields as the 64-bit
    /// process has them), so GlobalMemoryStatus fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MemoryStatus
    {
        public uint dwLength;
        public uint dwMemoryLoad;
        public ulong dwTotalPhys;
        public ulong dwAvailPhys;
        public ulong dwTotalPageFile;
        public ulong dwAvailPageFile;
        public ulong dwTotalVirtual;
        public ulong dwAvailVirtual;
    }
}
