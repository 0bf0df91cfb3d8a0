/* Stand-in for dxgi.dll, not Windows code: libdxgi.so answers CreateDXGIFactory1 for
 * IDXGIFactory6 with the graphics cards of the machine description that machine.h reads.
 * The factory's vtable answers EnumAdapterByGpuPreference and Release, its adapters'
 * GetDesc1 and Release; the other slots are never called and stay empty. */
#include <stdint.h>
#include "machine.h"

typedef int32_t HRESULT;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define DXGI_ERROR_NOT_FOUND ((HRESULT)0x887A0002)
#define DXGI_GPU_PREFERENCE_UNSPECIFIED 0
#define DXGI_GPU_PREFERENCE_MINIMUM_POWER 1
#define DXGI_GPU_PREFERENCE_HIGH_PERFORMANCE 2

static const GUID IID_IDXGIFactory6 = { 0xc1b6694f, 0xff09, 0x44a9, { 0xb0, 0x3c, 0x77, 0x90, 0x0a, 0x0a, 0x1d, 0x17 } };
static const GUID IID_IDXGIAdapter1 = { 0x29038f61, 0x3839, 0x4626, { 0x91, 0xfd, 0x08, 0x68, 0x79, 0x01, 0x1a, 0x05 } };

typedef struct {
    uint16_t Description[128];
    uint32_t VendorId, DeviceId, SubSysId, Revision;
    size_t DedicatedVideoMemory, DedicatedSystemMemory, SharedSystemMemory;
    uint32_t AdapterLuidLowPart;
    int32_t AdapterLuidHighPart;
    uint32_t Flags;
} DXGI_ADAPTER_DESC1;

struct object { void **vtable; int references; struct machine machine; int card; };

static uint32_t Release(struct object *self)
{
    int left = --self->references;
    if (left == 0)
        free(self);
    return left;
}

static HRESULT GetDesc1(struct object *self, DXGI_ADAPTER_DESC1 *desc)
{
    const char *name = self->machine.cards[self->card].name;
    memset(desc, 0, sizeof *desc);
    for (int i = 0; name[i] && i < 127; i++)
        desc->Description[i] = (unsigned char)name[i];
    desc->AdapterLuidLowPart = self->card + 1;
    return 0;
}

static void *adapter_vtable[11] = { NULL, NULL, (void *)Release, [10] = (void *)GetDesc1 };

/* Adapter n in the preference's order: least power first, most power first, or as listed. */
static HRESULT EnumAdapterByGpuPreference(struct object *self, uint32_t n, int preference, const GUID *riid, void **out)
{
    const struct machine *m = &self->machine;
    int order[MAX_CARDS];
    struct object *adapter;

    *out = NULL;
    if (memcmp(riid, &IID_IDXGIAdapter1, sizeof *riid) != 0)
        return E_NOINTERFACE;
    if (preference < DXGI_GPU_PREFERENCE_UNSPECIFIED || preference > DXGI_GPU_PREFERENCE_HIGH_PERFORMANCE)
        return E_INVALIDARG;
    if (n >= (uint32_t)m->card_count)
        return DXGI_ERROR_NOT_FOUND;
    for (int i = 0; i < m->card_count; i++) {
        int j = i;
        for (; j > 0 && preference != DXGI_GPU_PREFERENCE_UNSPECIFIED
               && (preference == DXGI_GPU_PREFERENCE_HIGH_PERFORMANCE
                   ? m->cards[order[j - 1]].power < m->cards[i].power
                   : m->cards[order[j - 1]].power > m->cards[i].power); j--)
            order[j] = order[j - 1];
        order[j] = i;
    }
    adapter = malloc(sizeof *adapter);
    *adapter = *self;
    adapter->vtable = adapter_vtable;
    adapter->references = 1;
    adapter->card = order[n];
    *out = adapter;
    return 0;
}

static void *factory_vtable[30] = { NULL, NULL, (void *)Release, [29] = (void *)EnumAdapterByGpuPreference };

HRESULT CreateDXGIFactory1(const GUID *riid, void **out)
{
    struct object *factory;

    *out = NULL;
    if (memcmp(riid, &IID_IDXGIFactory6, sizeof *riid) != 0)
        return E_NOINTERFACE;
    factory = calloc(1, sizeof *factory);
    factory->vtable = factory_vtable;
    factory->references = 1;
    read_machine(&factory->machine);
    *out = factory;
    return 0;
}
