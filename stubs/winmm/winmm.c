/* Stands in for the Windows sound card (winmm waveOut, waveIn and mixer) that the DSP library
 * uses. One output and one input device:
 *  - waveOut writes the PCM it is given to the WAV file named by WINMM_WAVE_OUT (a second handle
 *    open at the same time writes to <name>.1, and so on); without the variable the audio is
 *    dropped.
 *  - waveIn reads the WAV file named by WINMM_WAVE_IN, in real time, into the queued buffers
 *    (silence after its end, or without the variable).
 *  - the mixer has one line with one volume control that keeps the value it is given.
 * Built into libwinmm.so. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#pragma pack(push, 1)
typedef struct { uint16_t wFormatTag, nChannels; uint32_t nSamplesPerSec, nAvgBytesPerSec; uint16_t nBlockAlign, wBitsPerSample, cbSize; } WAVEFORMATEX;
typedef struct wavehdr { char *lpData; uint32_t dwBufferLength, dwBytesRecorded; uintptr_t dwUser; uint32_t dwFlags, dwLoops; struct wavehdr *lpNext; uintptr_t reserved; } WAVEHDR;
typedef struct { uint16_t wMid, wPid; uint32_t vDriverVersion; uint16_t szPname[32]; uint32_t dwFormats; uint16_t wChannels, wReserved1; uint32_t dwSupport; } WAVEOUTCAPSW;
typedef struct { uint16_t wMid, wPid; uint32_t vDriverVersion; uint16_t szPname[32]; uint32_t dwFormats; uint16_t wChannels, wReserved1; } WAVEINCAPSW;
typedef struct { uint32_t cbStruct, dwDestination, dwSource, dwLineID, fdwLine; uintptr_t dwUser; uint32_t dwComponentType, cChannels, cConnections, cControls;
    uint16_t szShortName[16], szName[64]; uint32_t dwType, dwDeviceID; uint16_t wMid, wPid; uint32_t vDriverVersion; uint16_t szPname[32]; } MIXERLINEW;
typedef struct { uint32_t cbStruct, dwLineID, dwControlID, cControls, cbmxctrl; void *pamxctrl; } MIXERLINECONTROLSW;
typedef struct { uint32_t cbStruct, dwControlID, dwControlType, fdwControl, cMultipleItems; uint16_t szShortName[16], szName[64];
    int32_t lMinimum, lMaximum; uint32_t dwReserved[4]; uint32_t cSteps; uint32_t dwReserved2[5]; } MIXERCONTROLW;
typedef struct { uint32_t cbStruct, dwControlID, cChannels; uintptr_t cMultipleItems; uint32_t cbDetails; void *paDetails; } MIXERCONTROLDETAILS;
#pragma pack(pop)

enum { MMSYSERR_NOERROR = 0, MMSYSERR_ERROR = 1, MMSYSERR_BADDEVICEID = 2, MMSYSERR_INVALHANDLE = 5, MMSYSERR_INVALPARAM = 11, WAVERR_BADFORMAT = 32, WAVERR_UNPREPARED = 34 };
enum { WHDR_DONE = 1, WHDR_PREPARED = 2, WHDR_INQUEUE = 16 };
enum { WOM_OPEN = 0x3BB, WOM_CLOSE = 0x3BC, WOM_DONE = 0x3BD, WIM_OPEN = 0x3BE, WIM_CLOSE = 0x3BF, WIM_DATA = 0x3C0 };
#define CALLBACK_TYPEMASK 0x70000u
#define CALLBACK_EVENT 0x50000u
#define CALLBACK_FUNCTION 0x30000u
#define WAVE_FORMAT_QUERY 1u
#define WAVE_MAPPER 0xFFFFFFFFu

typedef void (*WaveCallback)(void *h, uint32_t msg, uintptr_t instance, uintptr_t p1, uintptr_t p2);
extern int SetEvent(void *h); /* from the kernel32 stand-in */

typedef struct {
    WAVEFORMATEX fmt; uintptr_t callback, instance; uint32_t flags;
    FILE *file; uint32_t dataBytes; long dataStart; int slot;
    /* input */
    pthread_t thread; pthread_mutex_t lock; int running, quit; WAVEHDR *queue;
} Wave;

static pthread_mutex_t slots_lock = PTHREAD_MUTEX_INITIALIZER;
static int out_slots[64];
static int32_t mixer_value[4] = { 65535, 65535, 65535, 65535 };

static void notify(Wave *w, uint32_t msg, uintptr_t p1) {
    if ((w->flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION && w->callback)
        ((WaveCallback)w->callback)(w, msg, w->instance, p1, 0);
    else if ((w->flags & CALLBACK_TYPEMASK) == CALLBACK_EVENT && w->callback)
        SetEvent((void *)w->callback);
}

static void name_caps(uint16_t *dst, const char *name) { size_t i = 0; for (; name[i] && i < 31; i++) dst[i] = (uint16_t)name[i]; dst[i] = 0; }

uint32_t waveOutGetNumDevs(void) { return 1; }
uint32_t waveInGetNumDevs(void) { return 1; }

uint32_t waveOutGetDevCapsW(uint32_t dev, WAVEOUTCAPSW *caps, uint32_t size) {
    if (dev != 0 && dev != WAVE_MAPPER) return MMSYSERR_BADDEVICEID;
    if (!caps || size < sizeof(WAVEOUTCAPSW)) return MMSYSERR_INVALPARAM;
    memset(caps, 0, sizeof(*caps));
    name_caps(caps->szPname, "WAV file output");
    caps->dwFormats = 0xFFFFF; caps->wChannels = 2;
    return MMSYSERR_NOERROR;
}

uint32_t waveInGetDevCapsW(uint32_t dev, WAVEINCAPSW *caps, uint32_t size) {
    if (dev != 0 && dev != WAVE_MAPPER) return MMSYSERR_BADDEVICEID;
    if (!caps || size < sizeof(WAVEINCAPSW)) return MMSYSERR_INVALPARAM;
    memset(caps, 0, sizeof(*caps));
    name_caps(caps->szPname, "WAV file input");
    caps->dwFormats = 0xFFFFF; caps->wChannels = 2;
    return MMSYSERR_NOERROR;
}

static void put32(FILE *f, uint32_t v) { fwrite(&v, 4, 1, f); }
static void write_wav_header(Wave *w) {
    fseek(w->file, 0, SEEK_SET);
    fwrite("RIFF", 1, 4, w->file); put32(w->file, 36 + w->dataBytes); fwrite("WAVEfmt ", 1, 8, w->file); put32(w->file, 16);
    fwrite(&w->fmt, 1, 16, w->file); fwrite("data", 1, 4, w->file); put32(w->file, w->dataBytes);
    fseek(w->file, 0, SEEK_END);
}

uint32_t waveOutOpen(Wave **ph, uint32_t dev, const WAVEFORMATEX *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags) {
    if (dev != 0 && dev != WAVE_MAPPER) return MMSYSERR_BADDEVICEID;
    if (!fmt || fmt->nChannels == 0 || fmt->wBitsPerSample == 0) return WAVERR_BADFORMAT;
    if (flags & WAVE_FORMAT_QUERY) return MMSYSERR_NOERROR;
    Wave *w = calloc(1, sizeof(Wave));
    w->fmt = *fmt; w->callback = callback; w->instance = instance; w->flags = flags; w->slot = -1;
    const char *path = getenv("WINMM_WAVE_OUT");
    if (path && *path) {
        pthread_mutex_lock(&slots_lock);
        for (int i = 0; i < 64; i++) if (!out_slots[i]) { out_slots[i] = 1; w->slot = i; break; }
        pthread_mutex_unlock(&slots_lock);
        char name[4096];
        if (w->slot > 0) snprintf(name, sizeof(name), "%s.%d", path, w->slot); else snprintf(name, sizeof(name), "%s", path);
        w->file = fopen(name, "wb");
        if (!w->file) { free(w); return MMSYSERR_ERROR; }
        write_wav_header(w);
    }
    *ph = w;
    notify(w, WOM_OPEN, 0);
    return MMSYSERR_NOERROR;
}

static uint32_t prepare(WAVEHDR *hdr) { if (!hdr) return MMSYSERR_INVALPARAM; hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_PREPARED; return 0; }
static uint32_t unprepare(WAVEHDR *hdr) { if (!hdr) return MMSYSERR_INVALPARAM; hdr->dwFlags &= ~WHDR_PREPARED; return 0; }
uint32_t waveOutPrepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return prepare(hdr); }
uint32_t waveOutUnprepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return unprepare(hdr); }
uint32_t waveInPrepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return prepare(hdr); }
uint32_t waveInUnprepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return unprepare(hdr); }

uint32_t waveOutWrite(Wave *w, WAVEHDR *hdr, uint32_t size) {
    (void)size;
    if (!w) return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
    if (w->file) { fwrite(hdr->lpData, 1, hdr->dwBufferLength, w->file); w->dataBytes += hdr->dwBufferLength; write_wav_header(w); fflush(w->file); }
    hdr->dwFlags |= WHDR_DONE;
    notify(w, WOM_DONE, (uintptr_t)hdr);
    return MMSYSERR_NOERROR;
}

uint32_t waveOutReset(Wave *w) { return w ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }

uint32_t waveOutClose(Wave *w) {
    if (!w) return MMSYSERR_INVALHANDLE;
    if (w->file) { write_wav_header(w); fclose(w->file); }
    if (w->slot >= 0) { pthread_mutex_lock(&slots_lock); out_slots[w->slot] = 0; pthread_mutex_unlock(&slots_lock); }
    notify(w, WOM_CLOSE, 0);
    free(w);
    return MMSYSERR_NOERROR;
}

/* Finds the data chunk of a RIFF/WAVE file; its format must be the one asked for. */
static int open_wav_in(Wave *w, const char *path) {
    w->file = fopen(path, "rb");
    if (!w->file) return MMSYSERR_ERROR;
    char id[4]; uint32_t len; WAVEFORMATEX f = { 0 };
    if (fread(id, 1, 4, w->file) != 4 || memcmp(id, "RIFF", 4) || fread(&len, 4, 1, w->file) != 1 || fread(id, 1, 4, w->file) != 4 || memcmp(id, "WAVE", 4))
        return WAVERR_BADFORMAT;
    while (fread(id, 1, 4, w->file) == 4 && fread(&len, 4, 1, w->file) == 1) {
        if (!memcmp(id, "fmt ", 4)) { fread(&f, 1, len < 16 ? len : 16, w->file); fseek(w->file, len > 16 ? len - 16 : 0, SEEK_CUR); }
        else if (!memcmp(id, "data", 4)) {
            if (f.nChannels != w->fmt.nChannels || f.nSamplesPerSec != w->fmt.nSamplesPerSec || f.wBitsPerSample != w->fmt.wBitsPerSample) return WAVERR_BADFORMAT;
            w->dataBytes = len; w->dataStart = ftell(w->file);
            return MMSYSERR_NOERROR;
        }
        else fseek(w->file, len + (len & 1), SEEK_CUR);
    }
    return WAVERR_BADFORMAT;
}

/* Fills one queued buffer per buffer-length of real time, then hands it back. */
static void *input_thread(void *arg) {
    Wave *w = arg;
    for (;;) {
        pthread_mutex_lock(&w->lock);
        if (w->quit) { pthread_mutex_unlock(&w->lock); break; }
        WAVEHDR *hdr = w->running ? w->queue : NULL;
        if (hdr) w->queue = hdr->lpNext;
        pthread_mutex_unlock(&w->lock);
        if (!hdr) { usleep(1000); continue; }
        size_t got = 0;
        if (w->file) {
            long pos = ftell(w->file), left = (long)w->dataBytes - (pos - w->dataStart);
            size_t want = hdr->dwBufferLength < (uint32_t)(left > 0 ? left : 0) ? hdr->dwBufferLength : (size_t)(left > 0 ? left : 0);
            got = fread(hdr->lpData, 1, want, w->file);
        }
        memset(hdr->lpData + got, 0, hdr->dwBufferLength - got);
        usleep((useconds_t)(1e6 * hdr->dwBufferLength / (w->fmt.nAvgBytesPerSec ? w->fmt.nAvgBytesPerSec : 1)));
        hdr->dwBytesRecorded = hdr->dwBufferLength;
        hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        notify(w, WIM_DATA, (uintptr_t)hdr);
    }
    return NULL;
}

uint32_t waveInOpen(Wave **ph, uint32_t dev, const WAVEFORMATEX *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags) {
    if (dev != 0 && dev != WAVE_MAPPER) return MMSYSERR_BADDEVICEID;
    if (!fmt || fmt->nChannels == 0 || fmt->wBitsPerSample == 0) return WAVERR_BADFORMAT;
    Wave *w = calloc(1, sizeof(Wave));
    w->fmt = *fmt; w->callback = callback; w->instance = instance; w->flags = flags; w->slot = -1;
    const char *path = getenv("WINMM_WAVE_IN");
    if (path && *path) {
        uint32_t rc = open_wav_in(w, path);
        if (rc) { if (w->file) fclose(w->file); free(w); return rc; }
    }
    if (flags & WAVE_FORMAT_QUERY) { if (w->file) fclose(w->file); free(w); return MMSYSERR_NOERROR; }
    pthread_mutex_init(&w->lock, NULL);
    pthread_create(&w->thread, NULL, input_thread, w);
    *ph = w;
    notify(w, WIM_OPEN, 0);
    return MMSYSERR_NOERROR;
}

uint32_t waveInAddBuffer(Wave *w, WAVEHDR *hdr, uint32_t size) {
    (void)size;
    if (!w) return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
    hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    hdr->lpNext = NULL;
    pthread_mutex_lock(&w->lock);
    WAVEHDR **p = &w->queue;
    while (*p) p = &(*p)->lpNext;
    *p = hdr;
    pthread_mutex_unlock(&w->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveInStart(Wave *w) { if (!w) return MMSYSERR_INVALHANDLE; pthread_mutex_lock(&w->lock); w->running = 1; pthread_mutex_unlock(&w->lock); return 0; }
uint32_t waveInStop(Wave *w) { if (!w) return MMSYSERR_INVALHANDLE; pthread_mutex_lock(&w->lock); w->running = 0; pthread_mutex_unlock(&w->lock); return 0; }

/* Hands back every queued buffer as done, with nothing recorded. */
uint32_t waveInReset(Wave *w) {
    if (!w) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&w->lock);
    w->running = 0;
    WAVEHDR *hdr = w->queue;
    w->queue = NULL;
    pthread_mutex_unlock(&w->lock);
    for (; hdr; hdr = hdr->lpNext) { hdr->dwBytesRecorded = 0; hdr->dwFlags = (hdr->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE; notify(w, WIM_DATA, (uintptr_t)hdr); }
    return MMSYSERR_NOERROR;
}

uint32_t waveInClose(Wave *w) {
    if (!w) return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&w->lock); w->quit = 1; pthread_mutex_unlock(&w->lock);
    pthread_join(w->thread, NULL);
    pthread_mutex_destroy(&w->lock);
    if (w->file) fclose(w->file);
    notify(w, WIM_CLOSE, 0);
    free(w);
    return MMSYSERR_NOERROR;
}

/* ---- mixer: device 0, one line (id 0) with one volume control (id 0, 0..65535 per channel) ---- */
static int mixer_handle;
uint32_t mixerOpen(void **ph, uint32_t id, uintptr_t callback, uintptr_t instance, uint32_t flags) {
    (void)callback; (void)instance; (void)flags;
    if (id != 0) return MMSYSERR_BADDEVICEID;
    *ph = &mixer_handle;
    return MMSYSERR_NOERROR;
}
uint32_t mixerClose(void *h) { return h == &mixer_handle ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }

uint32_t mixerGetLineInfoW(void *h, MIXERLINEW *line, uint32_t flags) {
    (void)h; (void)flags;
    if (!line) return MMSYSERR_INVALPARAM;
    memset((char *)line + 4, 0, sizeof(*line) - 4);
    line->cChannels = 2; line->cControls = 1; line->dwComponentType = 4; /* speakers */
    name_caps(line->szShortName, "Volume"); name_caps(line->szName, "Volume"); name_caps(line->szPname, "WAV file output");
    return MMSYSERR_NOERROR;
}

uint32_t mixerGetLineControlsW(void *h, MIXERLINECONTROLSW *lc, uint32_t flags) {
    (void)h; (void)flags;
    if (!lc || !lc->pamxctrl || lc->cbmxctrl < sizeof(MIXERCONTROLW)) return MMSYSERR_INVALPARAM;
    MIXERCONTROLW *c = lc->pamxctrl;
    memset(c, 0, sizeof(*c));
    c->cbStruct = sizeof(*c); c->dwControlType = 0x50030001; /* volume */ c->lMaximum = 65535; c->cSteps = 65536;
    name_caps(c->szShortName, "Volume"); name_caps(c->szName, "Volume");
    lc->cControls = 1;
    return MMSYSERR_NOERROR;
}

uint32_t mixerGetControlDetailsW(void *h, MIXERCONTROLDETAILS *d, uint32_t flags) {
    (void)h; (void)flags;
    if (!d || !d->paDetails) return MMSYSERR_INVALPARAM;
    int32_t *v = d->paDetails;
    for (uint32_t i = 0; i < d->cChannels && i < 4; i++) v[i] = mixer_value[i];
    return MMSYSERR_NOERROR;
}

uint32_t mixerSetControlDetails(void *h, MIXERCONTROLDETAILS *d, uint32_t flags) {
    (void)h; (void)flags;
    if (!d || !d->paDetails) return MMSYSERR_INVALPARAM;
    int32_t *v = d->paDetails;
    for (uint32_t i = 0; i < 4; i++) mixer_value[i] = v[d->cChannels > 1 && i < d->cChannels ? i : 0];
    return MMSYSERR_NOERROR;
}
