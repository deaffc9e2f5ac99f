/*
 * Stand-in for the two kernel32 calls that UsingAPI.Info makes (GetSystemInfo and
 * GlobalMemoryStatus), which Linux lacks. Built as libkernel32.so beside the programs, where
 * Mono finds it for [DllImport("kernel32")]. It fills the same structs from this machine.
 */
#include <stddef.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>
#include <sys/sysinfo.h>

typedef struct {
    uint32_t dwOemId;
    uint32_t dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    uintptr_t dwActiveProcessorMask;
    uint32_t dwNumberOfProcessors;
    uint32_t dwProcessorType;
    uint32_t dwAllocationGranularity;
    uint16_t wProcessorLevel;
    uint16_t wProcessorRevision;
} SYSTEM_INFO;

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    size_t dwTotalPhys;
    size_t dwAvailPhys;
    size_t dwTotalPageFile;
    size_t dwAvailPageFile;
    size_t dwTotalVirtual;
    size_t dwAvailVirtual;
} MEMORYSTATUS;

/* Win32's processor type numbers for the machines this may run on. */
#define PROCESSOR_INTEL_PENTIUM 586
#define PROCESSOR_AMD_X8664 8664
#define PROCESSOR_ARM 2577

void GetSystemInfo(SYSTEM_INFO *si)
{
    long cpus = sysconf(_SC_NPROCESSORS_ONLN);
    long page = sysconf(_SC_PAGESIZE);
    memset(si, 0, sizeof *si);
    si->dwPageSize = (uint32_t)page;
    si->dwAllocationGranularity = 65536;
    si->lpMinimumApplicationAddress = (void *)(uintptr_t)65536;
    si->lpMaximumApplicationAddress = (void *)(uintptr_t)0x7ffffffeffffULL;
    si->dwNumberOfProcessors = cpus > 0 ? (uint32_t)cpus : 1;
    si->dwActiveProcessorMask = cpus >= (long)(8 * sizeof(uintptr_t)) ? ~(uintptr_t)0 : (((uintptr_t)1 << si->dwNumberOfProcessors) - 1);
#if defined(__x86_64__)
    si->dwProcessorType = PROCESSOR_AMD_X8664;
#elif defined(__i386__)
    si->dwProcessorType = PROCESSOR_INTEL_PENTIUM;
#else
    si->dwProcessorType = PROCESSOR_ARM;
#endif
}

void GlobalMemoryStatus(MEMORYSTATUS *ms)
{
    struct sysinfo info;
    memset(ms, 0, sizeof *ms);
    ms->dwLength = sizeof *ms;
    if (sysinfo(&info) != 0)
        return;
    ms->dwTotalPhys = (size_t)info.totalram * info.mem_unit;
    ms->dwAvailPhys = (size_t)(info.freeram + info.bufferram) * info.mem_unit;
    ms->dwTotalPageFile = (size_t)(info.totalram + info.totalswap) * info.mem_unit;
    ms->dwAvailPageFile = (size_t)(info.freeram + info.freeswap) * info.mem_unit;
    ms->dwTotalVirtual = (size_t)0x7ffffffe0000ULL;
    ms->dwAvailVirtual = ms->dwTotalVirtual;
    if (ms->dwTotalPhys)
        ms->dwMemoryLoad = (uint32_t)(100 - (ms->dwAvailPhys * 100) / ms->dwTotalPhys);
}
