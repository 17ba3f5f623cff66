/*
 * Stand-in for the Windows sound devices (the waveIn/waveOut functions of winmm.dll), for running
 * the program under Mono on Linux. Built as libwinmm.so next to the program, Mono loads it for
 * [DllImport("winmm.dll")]. It offers one input and one output device: output goes nowhere and
 * input is silence. Buffers complete at real-time pace, as their length and the format given at
 * open say, and the CALLBACK_FUNCTION callback gets MM_WOM_DONE / MM_WIM_DATA for each of them.
 */
#define _POSIX_C_SOURCE 200809L
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef uint16_t WORD;
typedef uint32_t UINT, DWORD, MMRESULT;
typedef uintptr_t DWORD_PTR;

typedef struct wavehdr {
    char *lpData;
    DWORD dwBufferLength, dwBytesRecorded;
    DWORD_PTR dwUser;
    DWORD dwFlags, dwLoops;
    struct wavehdr *lpNext;
    DWORD_PTR reserved;
} WAVEHDR;

typedef struct {
    WORD wFormatTag, nChannels;
    DWORD nSamplesPerSec, nAvgBytesPerSec;
    WORD nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;

#define CAPS_FIELDS(ch) WORD wMid, wPid; UINT vDriverVersion; ch szPname[32]; DWORD dwFormats; WORD wChannels, wReserved1;
typedef struct { CAPS_FIELDS(char) } WAVEINCAPSA;
typedef struct { CAPS_FIELDS(uint16_t) } WAVEINCAPSW;
typedef struct { CAPS_FIELDS(char) DWORD dwSupport; } WAVEOUTCAPSA;
typedef struct { CAPS_FIELDS(uint16_t) DWORD dwSupport; } WAVEOUTCAPSW;

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_NOMEM 7
#define MMSYSERR_NOTSUPPORTED 8
#define MMSYSERR_INVALPARAM 11
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33
#define WAVERR_UNPREPARED 34
#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10
#define WAVE_MAPPER 0xFFFFFFFFu
#define WAVE_FORMAT_QUERY 0x1
#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_NULL 0x00000
#define CALLBACK_FUNCTION 0x30000
#define MM_WOM_OPEN 0x3BB
#define MM_WOM_CLOSE 0x3BC
#define MM_WOM_DONE 0x3BD
#define MM_WIM_OPEN 0x3BE
#define MM_WIM_CLOSE 0x3BF
#define MM_WIM_DATA 0x3C0

typedef void (*WAVEPROC)(void *device, UINT message, DWORD_PTR instance, DWORD_PTR param1, DWORD_PTR param2);

typedef struct {
    pthread_mutex_t mu;
    pthread_cond_t cv;
    pthread_t thread;
    int out, running, closing, silence;
    unsigned epoch;
    DWORD bytesPerSecond;
    WAVEHDR *head, *tail;
    WAVEPROC callback;
    DWORD_PTR instance;
    struct timespec clock;
} Device;

static void notify(Device *d, UINT message, WAVEHDR *h)
{
    if (d->callback)
        d->callback(d, message, d->instance, (DWORD_PTR)h, 0);
}

/* Called with the lock held; lets go of it during the callback. */
static void finish(Device *d, WAVEHDR *h, DWORD bytes)
{
    if (!d->out) {
        memset(h->lpData, d->silence, bytes);
        h->dwBytesRecorded = bytes;
    }
    h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    pthread_mutex_unlock(&d->mu);
    notify(d, d->out ? MM_WOM_DONE : MM_WIM_DATA, h);
    pthread_mutex_lock(&d->mu);
}

static void *pump(void *arg)
{
    Device *d = arg;
    pthread_mutex_lock(&d->mu);
    for (;;) {
        while (!d->closing && (!d->running || !d->head))
            pthread_cond_wait(&d->cv, &d->mu);
        if (d->closing)
            break;
        WAVEHDR *h = d->head;
        unsigned epoch = d->epoch;
        struct timespec now, end;
        clock_gettime(CLOCK_MONOTONIC, &now);
        if (d->clock.tv_sec < now.tv_sec || (d->clock.tv_sec == now.tv_sec && d->clock.tv_nsec < now.tv_nsec))
            d->clock = now;
        uint64_t ns = d->clock.tv_nsec + (uint64_t)h->dwBufferLength * 1000000000u / d->bytesPerSecond;
        end.tv_sec = d->clock.tv_sec + (time_t)(ns / 1000000000u);
        end.tv_nsec = (long)(ns % 1000000000u);
        while (!d->closing && d->epoch == epoch && pthread_cond_timedwait(&d->cv, &d->mu, &end) != ETIMEDOUT)
            ;
        if (d->closing || d->epoch != epoch)
            continue;
        d->clock = end;
        d->head = h->lpNext;
        if (!d->head)
            d->tail = NULL;
        finish(d, h, h->dwBufferLength);
    }
    pthread_mutex_unlock(&d->mu);
    return NULL;
}

static MMRESULT open_device(void **handle, UINT id, const WAVEFORMATEX *f, DWORD_PTR callback, DWORD_PTR instance,
                            DWORD flags, int out)
{
    if (id != 0 && id != WAVE_MAPPER)
        return MMSYSERR_BADDEVICEID;
    if (!f)
        return MMSYSERR_INVALPARAM;
    if (f->wFormatTag != 1 || (f->wBitsPerSample != 8 && f->wBitsPerSample != 16) || !f->nChannels || !f->nSamplesPerSec)
        return WAVERR_BADFORMAT;
    if (flags & WAVE_FORMAT_QUERY)
        return MMSYSERR_NOERROR;
    if ((flags & CALLBACK_TYPEMASK) != CALLBACK_NULL && (flags & CALLBACK_TYPEMASK) != CALLBACK_FUNCTION)
        return MMSYSERR_NOTSUPPORTED;
    if (!handle)
        return MMSYSERR_INVALPARAM;
    Device *d = calloc(1, sizeof(Device));
    if (!d)
        return MMSYSERR_NOMEM;
    pthread_condattr_t attr;
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
    pthread_cond_init(&d->cv, &attr);
    pthread_condattr_destroy(&attr);
    pthread_mutex_init(&d->mu, NULL);
    d->out = out;
    d->running = out;
    d->silence = f->wBitsPerSample == 8 ? 0x80 : 0;
    d->bytesPerSecond = f->nSamplesPerSec * f->nChannels * (f->wBitsPerSample / 8);
    d->callback = (flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION ? (WAVEPROC)callback : NULL;
    d->instance = instance;
    if (pthread_create(&d->thread, NULL, pump, d)) {
        pthread_cond_destroy(&d->cv);
        pthread_mutex_destroy(&d->mu);
        free(d);
        return MMSYSERR_NOMEM;
    }
    *handle = d;
    notify(d, out ? MM_WOM_OPEN : MM_WIM_OPEN, NULL);
    return MMSYSERR_NOERROR;
}

/* Returns the device locked, or NULL for a null, closed or other-direction handle. Closed devices
 * are kept, so a late call with their handle gets MMSYSERR_INVALHANDLE as on Windows. */
static Device *lock_device(void *handle, int out)
{
    Device *d = handle;
    if (!d)
        return NULL;
    pthread_mutex_lock(&d->mu);
    if (d->out == out && !d->closing)
        return d;
    pthread_mutex_unlock(&d->mu);
    return NULL;
}

static MMRESULT prepare(void *handle, WAVEHDR *h, UINT size, int out, int prepared)
{
    if (!h || size < sizeof(WAVEHDR))
        return MMSYSERR_INVALPARAM;
    Device *d = lock_device(handle, out);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    MMRESULT result = MMSYSERR_NOERROR;
    if (h->dwFlags & WHDR_INQUEUE)
        result = WAVERR_STILLPLAYING;
    else if (prepared)
        h->dwFlags |= WHDR_PREPARED;
    else
        h->dwFlags &= ~WHDR_PREPARED;
    pthread_mutex_unlock(&d->mu);
    return result;
}

static MMRESULT enqueue(void *handle, WAVEHDR *h, UINT size, int out)
{
    if (!h || size < sizeof(WAVEHDR))
        return MMSYSERR_INVALPARAM;
    Device *d = lock_device(handle, out);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    MMRESULT result = MMSYSERR_NOERROR;
    if (!(h->dwFlags & WHDR_PREPARED))
        result = WAVERR_UNPREPARED;
    else if (h->dwFlags & WHDR_INQUEUE)
        result = WAVERR_STILLPLAYING;
    else {
        h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
        h->lpNext = NULL;
        if (!out)
            h->dwBytesRecorded = 0;
        if (d->tail)
            d->tail->lpNext = h;
        else
            d->head = h;
        d->tail = h;
        pthread_cond_broadcast(&d->cv);
    }
    pthread_mutex_unlock(&d->mu);
    return result;
}

static MMRESULT reset(void *handle, int out)
{
    Device *d = lock_device(handle, out);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    WAVEHDR *h = d->head;
    d->head = d->tail = NULL;
    d->running = out;
    d->epoch++;
    pthread_cond_broadcast(&d->cv);
    while (h) {
        WAVEHDR *next = h->lpNext;
        finish(d, h, 0);
        h = next;
    }
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

static MMRESULT close_device(void *handle, int out)
{
    Device *d = lock_device(handle, out);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    if (d->head) {
        pthread_mutex_unlock(&d->mu);
        return WAVERR_STILLPLAYING;
    }
    d->closing = 1;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    pthread_join(d->thread, NULL);
    notify(d, out ? MM_WOM_CLOSE : MM_WIM_CLOSE, NULL);
    return MMSYSERR_NOERROR;
}

#define FILL_CAPS(c, name, size, ch)                                              \
    do {                                                                          \
        if (!(c))                                                                 \
            return MMSYSERR_INVALPARAM;                                           \
        if ((UINT)id != 0 && (UINT)id != WAVE_MAPPER)                             \
            return MMSYSERR_BADDEVICEID;                                          \
        memset(&caps, 0, sizeof(caps));                                           \
        caps.vDriverVersion = 0x0100;                                             \
        for (int i = 0; name[i]; i++)                                             \
            caps.szPname[i] = (ch)name[i];                                        \
        caps.dwFormats = 0xFFF;                                                   \
        caps.wChannels = 2;                                                       \
        memcpy(c, &caps, (size) < sizeof(caps) ? (size) : sizeof(caps));          \
        return MMSYSERR_NOERROR;                                                  \
    } while (0)

static const char inName[] = "Silent input", outName[] = "Null output";

UINT waveInGetNumDevs(void) { return 1; }
UINT waveOutGetNumDevs(void) { return 1; }
MMRESULT waveInGetDevCapsA(DWORD_PTR id, WAVEINCAPSA *c, UINT size) { WAVEINCAPSA caps; FILL_CAPS(c, inName, size, char); }
MMRESULT waveInGetDevCapsW(DWORD_PTR id, WAVEINCAPSW *c, UINT size) { WAVEINCAPSW caps; FILL_CAPS(c, inName, size, uint16_t); }
MMRESULT waveOutGetDevCapsA(DWORD_PTR id, WAVEOUTCAPSA *c, UINT size) { WAVEOUTCAPSA caps; FILL_CAPS(c, outName, size, char); }
MMRESULT waveOutGetDevCapsW(DWORD_PTR id, WAVEOUTCAPSW *c, UINT size) { WAVEOUTCAPSW caps; FILL_CAPS(c, outName, size, uint16_t); }

MMRESULT waveInOpen(void **h, UINT id, const WAVEFORMATEX *f, DWORD_PTR cb, DWORD_PTR inst, DWORD flags)
{
    return open_device(h, id, f, cb, inst, flags, 0);
}

MMRESULT waveOutOpen(void **h, UINT id, const WAVEFORMATEX *f, DWORD_PTR cb, DWORD_PTR inst, DWORD flags)
{
    return open_device(h, id, f, cb, inst, flags, 1);
}

MMRESULT waveInPrepareHeader(void *h, WAVEHDR *w, UINT size) { return prepare(h, w, size, 0, 1); }
MMRESULT waveInUnprepareHeader(void *h, WAVEHDR *w, UINT size) { return prepare(h, w, size, 0, 0); }
MMRESULT waveOutPrepareHeader(void *h, WAVEHDR *w, UINT size) { return prepare(h, w, size, 1, 1); }
MMRESULT waveOutUnprepareHeader(void *h, WAVEHDR *w, UINT size) { return prepare(h, w, size, 1, 0); }
MMRESULT waveInAddBuffer(void *h, WAVEHDR *w, UINT size) { return enqueue(h, w, size, 0); }
MMRESULT waveOutWrite(void *h, WAVEHDR *w, UINT size) { return enqueue(h, w, size, 1); }
MMRESULT waveInReset(void *h) { return reset(h, 0); }
MMRESULT waveOutReset(void *h) { return reset(h, 1); }
MMRESULT waveInClose(void *h) { return close_device(h, 0); }
MMRESULT waveOutClose(void *h) { return close_device(h, 1); }

MMRESULT waveInStart(void *handle)
{
    Device *d = lock_device(handle, 0);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    d->running = 1;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}
