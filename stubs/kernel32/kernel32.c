/* Stands in for the Windows kernel32 calls the DSP library makes: Sleep, events and waiting,
 * GlobalAlloc/GlobalFree, GetSystemTime, LoadLibraryW/FreeLibrary and CloseHandle, on POSIX.
 * Built into libkernel32.so. */
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <strings.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 258u
#define INFINITE 0xFFFFFFFFu
#define GMEM_ZEROINIT 0x40u

typedef struct { pthread_mutex_t lock; pthread_cond_t cond; int manual, signalled; } Event;
typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

void Sleep(uint32_t ms) { usleep((useconds_t)ms * 1000u); }

void *CreateEventW(void *attributes, int manualReset, int initialState, const uint16_t *name) {
    (void)attributes; (void)name;
    Event *e = calloc(1, sizeof(Event));
    pthread_mutex_init(&e->lock, NULL);
    pthread_cond_init(&e->cond, NULL);
    e->manual = manualReset; e->signalled = initialState;
    return e;
}

int SetEvent(void *h) {
    Event *e = h;
    pthread_mutex_lock(&e->lock);
    e->signalled = 1;
    pthread_cond_broadcast(&e->cond);
    pthread_mutex_unlock(&e->lock);
    return 1;
}

int ResetEvent(void *h) {
    Event *e = h;
    pthread_mutex_lock(&e->lock);
    e->signalled = 0;
    pthread_mutex_unlock(&e->lock);
    return 1;
}

/* An auto-reset event is cleared by the wait that it releases. */
uint32_t WaitForSingleObject(void *h, uint32_t ms) {
    Event *e = h;
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += ms / 1000u;
    until.tv_nsec += (long)(ms % 1000u) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    pthread_mutex_lock(&e->lock);
    int rc = 0;
    while (!e->signalled && rc != ETIMEDOUT)
        rc = ms == INFINITE ? pthread_cond_wait(&e->cond, &e->lock) : pthread_cond_timedwait(&e->cond, &e->lock, &until);
    int got = e->signalled;
    if (got && !e->manual) e->signalled = 0;
    pthread_mutex_unlock(&e->lock);
    return got ? WAIT_OBJECT_0 : WAIT_TIMEOUT;
}

int CloseHandle(void *h) {
    Event *e = h;
    if (!e) return 0;
    pthread_cond_destroy(&e->cond);
    pthread_mutex_destroy(&e->lock);
    free(e);
    return 1;
}

void *GlobalAlloc(uint32_t flags, size_t bytes) { return (flags & GMEM_ZEROINIT) ? calloc(bytes ? bytes : 1, 1) : malloc(bytes ? bytes : 1); }
void *GlobalFree(void *p) { free(p); return NULL; }

void GetSystemTime(SYSTEMTIME *st) {
    struct timeval tv;
    struct tm t;
    gettimeofday(&tv, NULL);
    gmtime_r(&tv.tv_sec, &t);
    st->wYear = (uint16_t)(t.tm_year + 1900); st->wMonth = (uint16_t)(t.tm_mon + 1); st->wDayOfWeek = (uint16_t)t.tm_wday;
    st->wDay = (uint16_t)t.tm_mday; st->wHour = (uint16_t)t.tm_hour; st->wMinute = (uint16_t)t.tm_min;
    st->wSecond = (uint16_t)t.tm_sec; st->wMilliseconds = (uint16_t)(tv.tv_usec / 1000);
}

/* The UTF-16 file name is narrowed to ASCII; a name without a path is looked for as given and
 * as lib<name>.so. */
void *LoadLibraryW(const uint16_t *name) {
    char path[4096], alt[4200];
    size_t i = 0;
    for (; name[i] && i < sizeof(path) - 1; i++) path[i] = (char)name[i];
    path[i] = 0;
    void *h = dlopen(path, RTLD_NOW);
    if (!h && !strchr(path, '/')) {
        char *dot = strrchr(path, '.');
        if (dot && strcasecmp(dot, ".dll") == 0) *dot = 0;
        snprintf(alt, sizeof(alt), "lib%s.so", path);
        h = dlopen(alt, RTLD_NOW);
    }
    return h;
}

int FreeLibrary(void *h) { return h && dlclose(h) == 0; }
