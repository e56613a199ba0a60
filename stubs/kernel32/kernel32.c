/* Stands in for the Windows kernel32 calls the DSP library makes: Sleep and GlobalAlloc/GlobalFree,
 * on POSIX. Built into libkernel32.so. */
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

#define GMEM_ZEROINIT 0x40u

void Sleep(uint32_t ms) { usleep((useconds_t)ms * 1000u); }

void *GlobalAlloc(uint32_t flags, size_t bytes) { return (flags & GMEM_ZEROINIT) ? calloc(bytes ? bytes : 1, 1) : malloc(bytes ? bytes : 1); }
void *GlobalFree(void *p) { free(p); return NULL; }
