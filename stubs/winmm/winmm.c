/* Stands in for the Windows sound card (winmm waveOut and waveIn) that the DSP library uses. One
 * output and one input device: waveOut writes the PCM it is given to the WAV file named by
 * WINMM_WAVE_OUT (a second handle open at the same time writes to <name>.1, and so on); without
 * the variable the audio is dropped. The input device is counted and described but never opened.
 * Built into libwinmm.so. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#pragma pack(push, 1)
typedef struct { uint16_t wFormatTag, nChannels; uint32_t nSamplesPerSec, nAvgBytesPerSec; uint16_t nBlockAlign, wBitsPerSample, cbSize; } WAVEFORMATEX;
typedef struct wavehdr { char *lpData; uint32_t dwBufferLength, dwBytesRecorded; uintptr_t dwUser; uint32_t dwFlags, dwLoops; struct wavehdr *lpNext; uintptr_t reserved; } WAVEHDR;
typedef struct { uint16_t wMid, wPid; uint32_t vDriverVersion; uint16_t szPname[32]; uint32_t dwFormats; uint16_t wChannels, wReserved1; uint32_t dwSupport; } WAVEOUTCAPSW;
typedef struct { uint16_t wMid, wPid; uint32_t vDriverVersion; uint16_t szPname[32]; uint32_t dwFormats; uint16_t wChannels, wReserved1; } WAVEINCAPSW;
#pragma pack(pop)

enum { MMSYSERR_NOERROR = 0, MMSYSERR_ERROR = 1, MMSYSERR_BADDEVICEID = 2, MMSYSERR_INVALHANDLE = 5, MMSYSERR_INVALPARAM = 11, WAVERR_BADFORMAT = 32, WAVERR_UNPREPARED = 34 };
enum { WHDR_DONE = 1, WHDR_PREPARED = 2 };
#define WAVE_MAPPER 0xFFFFFFFFu

typedef struct { WAVEFORMATEX fmt; FILE *file; uint32_t dataBytes; int slot; } Wave;

static pthread_mutex_t slots_lock = PTHREAD_MUTEX_INITIALIZER;
static int out_slots[64];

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

/* The DSP library opens with no callback and no flags. */
uint32_t waveOutOpen(Wave **ph, uint32_t dev, const WAVEFORMATEX *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags) {
    (void)callback; (void)instance; (void)flags;
    if (dev != 0 && dev != WAVE_MAPPER) return MMSYSERR_BADDEVICEID;
    if (!fmt || fmt->nChannels == 0 || fmt->wBitsPerSample == 0) return WAVERR_BADFORMAT;
    Wave *w = calloc(1, sizeof(Wave));
    w->fmt = *fmt; w->slot = -1;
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
    return MMSYSERR_NOERROR;
}

static uint32_t prepare(WAVEHDR *hdr) { if (!hdr) return MMSYSERR_INVALPARAM; hdr->dwFlags = (hdr->dwFlags & ~WHDR_DONE) | WHDR_PREPARED; return 0; }
static uint32_t unprepare(WAVEHDR *hdr) { if (!hdr) return MMSYSERR_INVALPARAM; hdr->dwFlags &= ~WHDR_PREPARED; return 0; }
uint32_t waveOutPrepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return prepare(hdr); }
uint32_t waveOutUnprepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return unprepare(hdr); }
uint32_t waveInUnprepareHeader(Wave *w, WAVEHDR *hdr, uint32_t size) { (void)w; (void)size; return unprepare(hdr); }

uint32_t waveOutWrite(Wave *w, WAVEHDR *hdr, uint32_t size) {
    (void)size;
    if (!w) return MMSYSERR_INVALHANDLE;
    if (!(hdr->dwFlags & WHDR_PREPARED)) return WAVERR_UNPREPARED;
    if (w->file) { fwrite(hdr->lpData, 1, hdr->dwBufferLength, w->file); w->dataBytes += hdr->dwBufferLength; write_wav_header(w); fflush(w->file); }
    hdr->dwFlags |= WHDR_DONE;
    return MMSYSERR_NOERROR;
}

uint32_t waveOutReset(Wave *w) { return w ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }

uint32_t waveOutClose(Wave *w) {
    if (!w) return MMSYSERR_INVALHANDLE;
    if (w->file) { write_wav_header(w); fclose(w->file); }
    if (w->slot >= 0) { pthread_mutex_lock(&slots_lock); out_slots[w->slot] = 0; pthread_mutex_unlock(&slots_lock); }
    free(w);
    return MMSYSERR_NOERROR;
}

/* No wave-in handle is ever opened: these only answer the library's closing calls. */
uint32_t waveInStop(Wave *w) { return w ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
uint32_t waveInReset(Wave *w) { return w ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
uint32_t waveInClose(Wave *w) { return w ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
