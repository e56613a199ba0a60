/* Stands in for the DRM (Digital Radio Mondiale) decoder library the DSP library loads: it
 * initialises, clears its control block, and on every block reports that no decodable DRM
 * signal was found (no sync, no FAC/SDC/MSC, no audio out). Built into libDrmCdLib.so. */
#include <stdint.h>
#include <string.h>

typedef struct { int16_t Service, ServiceBackup; int32_t RSCLevel; } DrmCdLibControl;
typedef struct { int32_t SyncFound, FacOk, SdcOk, MscOk; float Snr; } DrmCdLibStatus;

static int initialised;

int DrmCdLibInit(const char *fileName, char *buffer) { (void)fileName; (void)buffer; initialised = 1; return 0; }
int DrmCdLibClearControl(DrmCdLibControl *c) { if (c) memset(c, 0, sizeof(*c)); return 0; }
int DrmCdLibDone(void) { initialised = 0; return 0; }

int DrmCdLibProcess(DrmCdLibControl *c, const int16_t *in, int inLen, void *out, int *outLen, DrmCdLibStatus *st) {
    (void)c; (void)in; (void)inLen; (void)out;
    if (outLen) *outLen = 0;
    if (st) memset(st, 0, sizeof(*st));
    return initialised ? 0 : -1;
}
