/*
 * Stand-in for Windows' Setup API (setupapi.dll), which Linux lacks. It exports only the five
 * functions that src/CcdState.cs calls, with the signatures that CcdState declares.
 *
 * The devices come from setupapi-devices.txt in the folder that holds this library (no file, no
 * devices), one device a line:
 *     <class GUID> <present|absent> [<hardware ID>[;<hardware ID>...]]
 * Errors are reported in errno, which .NET and Mono read as the last Win32 error.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPDRP_HARDWAREID 0x1
#define REG_MULTI_SZ 7
#define ERROR_INVALID_DATA 13
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define CR_SUCCESS 0
#define CR_NO_SUCH_DEVINST 0x0D
#define DN_DRIVER_LOADED 0x2
#define DN_STARTED 0x8

typedef struct
{
    uint32_t Data1;
    uint16_t Data2;
    uint16_t Data3;
    uint8_t Data4[8];
} GUID;

typedef struct
{
    uint32_t cbSize;
    GUID ClassGuid;
    uint32_t DevInst;
    uintptr_t Reserved;
} SP_DEVINFO_DATA;

typedef struct
{
    GUID classGuid;
    int present;
    char ids[512]; /* hardware IDs separated by ';', empty when the device has none */
} Device;

/* Every device of the file; a device instance number is its index here plus one. */
static Device *devices;
static size_t deviceCount;

/* A device list holds every device of the file, as CcdState asks for all classes. */
typedef struct
{
    size_t count;
} DeviceInfoSet;

/* Reads setupapi-devices.txt from the folder of this library into devices. */
static void LoadDevices(void)
{
    Dl_info info;
    char path[4096];
    char line[1024];
    deviceCount = 0;
    if (!dladdr((void *)LoadDevices, &info) || !info.dli_fname)
        return;
    const char *slash = strrchr(info.dli_fname, '/');
    int dirLength = slash ? (int)(slash - info.dli_fname) + 1 : 0;
    snprintf(path, sizeof path, "%.*ssetupapi-devices.txt", dirLength, info.dli_fname);
    FILE *file = fopen(path, "r");
    if (!file)
        return;
    while (fgets(line, sizeof line, file))
    {
        Device device = { 0 };
        char state[16];
        if (sscanf(line, "%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx %15s %511s",
                   &device.classGuid.Data1, &device.classGuid.Data2, &device.classGuid.Data3,
                   &device.classGuid.Data4[0], &device.classGuid.Data4[1], &device.classGuid.Data4[2],
                   &device.classGuid.Data4[3], &device.classGuid.Data4[4], &device.classGuid.Data4[5],
                   &device.classGuid.Data4[6], &device.classGuid.Data4[7], state, device.ids) < 12)
            continue;
        device.present = strcmp(state, "present") == 0;
        devices = realloc(devices, (deviceCount + 1) * sizeof(Device));
        devices[deviceCount++] = device;
    }
    fclose(file);
}

void *SetupDiGetClassDevsW(const GUID *classGuid, const uint16_t *enumerator, void *parent, uint32_t flags)
{
    LoadDevices();
    DeviceInfoSet *set = malloc(sizeof(DeviceInfoSet));
    set->count = deviceCount;
    errno = 0;
    return set;
}

int SetupDiEnumDeviceInfo(DeviceInfoSet *set, uint32_t memberIndex, SP_DEVINFO_DATA *deviceInfoData)
{
    if (memberIndex >= set->count)
    {
        errno = ERROR_NO_MORE_ITEMS;
        return 0;
    }
    deviceInfoData->DevInst = memberIndex + 1;
    deviceInfoData->ClassGuid = devices[deviceInfoData->DevInst - 1].classGuid;
    errno = 0;
    return 1;
}

int SetupDiGetDeviceRegistryPropertyW(DeviceInfoSet *set, const SP_DEVINFO_DATA *deviceInfoData, uint32_t property,
                                      uint32_t *propertyRegDataType, uint8_t *propertyBuffer,
                                      uint32_t propertyBufferSize, uint32_t *requiredSize)
{
    const char *ids = devices[deviceInfoData->DevInst - 1].ids;
    if (property != SPDRP_HARDWAREID || !ids[0])
    {
        errno = ERROR_INVALID_DATA;
        return 0;
    }
    /* REG_MULTI_SZ in UTF-16LE: each ID ends in a null character, and one more ends the list. */
    uint32_t size = (uint32_t)(strlen(ids) + 2) * 2;
    *propertyRegDataType = REG_MULTI_SZ;
    if (requiredSize)
        *requiredSize = size;
    if (propertyBufferSize < size)
    {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    memset(propertyBuffer, 0, size);
    for (size_t i = 0; ids[i]; i++)
        propertyBuffer[2 * i] = ids[i] == ';' ? 0 : (uint8_t)ids[i];
    errno = 0;
    return 1;
}

int32_t CM_Get_DevNode_Status(int32_t *status, int32_t *problemNumber, uint32_t devInst, int32_t flags)
{
    if (devInst == 0 || devInst > deviceCount || !devices[devInst - 1].present)
        return CR_NO_SUCH_DEVINST;
    *status = DN_DRIVER_LOADED | DN_STARTED;
    *problemNumber = 0;
    return CR_SUCCESS;
}

int SetupDiDestroyDeviceInfoList(DeviceInfoSet *set)
{
    free(set);
    errno = 0;
    return 1;
}
