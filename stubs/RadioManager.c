/* Stand-in for RadioManager.dll, the native radio manager of the device, which NativeMethods
   imports: the radio states are kept in memory. Each Win32 BOOL is an int; a set answers nonzero
   when done. WiGiG get and set answer 0 unless WiGiG is initialized; InitializeWigig answers 0 (no
   WiGiG device) while RADIOMANAGER_NO_WIGIG is set in the environment. Stubs.csproj builds it as
   libRadioManager.so, which Mono loads for "RadioManager.dll". */
#include <stdlib.h>

static int nfc_radio;
static int wigig_radio;
static int wigig_init_count;

int GetNFCRadioStatus(int *radiostatus)
{
    *radiostatus = nfc_radio;
    return 1;
}

int SetNFCRadioStatus(int radiostatus)
{
    nfc_radio = radiostatus != 0;
    return 1;
}

int InitializeWigig(void)
{
    if (getenv("RADIOMANAGER_NO_WIGIG") != NULL)
        return 0;
    wigig_init_count++;
    return 1;
}

void UnInitializeWigig(void)
{
    if (wigig_init_count > 0)
        wigig_init_count--;
}

int SetWigigRadioStatus(int radiostatus)
{
    if (wigig_init_count == 0)
        return 0;
    wigig_radio = radiostatus != 0;
    return 1;
}

int GetWigigRadioStatus(int *radiostatus)
{
    if (wigig_init_count == 0)
        return 0;
    *radiostatus = wigig_radio;
    return 1;
}
