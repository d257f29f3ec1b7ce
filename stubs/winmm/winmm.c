/*
 * Stand-in for the multimedia timer of Windows' winmm.dll (timeSetEvent, timeKillEvent, timeGetTime),
 * which the camera controller times bulb exposures with. Timers run on POSIX threads.
 * Built by the camera library's project as WinMM.dll, the name its DllImports use.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

typedef void (*TimerCallback)(uint32_t id, uint32_t message, int *user, int reserved1, int reserved2);

typedef struct {
    uint32_t id;
    int delay, periodic, user;
    volatile int cancelled;
    TimerCallback callback;
} Timer;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Timer *timers[64];
static uint32_t lastId;

static void *run(void *arg)
{
    Timer *t = arg;
    struct timespec wait = { t->delay / 1000, (t->delay % 1000) * 1000000L };
    do {
        nanosleep(&wait, NULL);
        if (!t->cancelled) t->callback(t->id, 0, &t->user, 0, 0);
    } while (t->periodic && !t->cancelled);
    pthread_mutex_lock(&lock);
    timers[t->id % 64] = NULL;
    pthread_mutex_unlock(&lock);
    free(t);
    return NULL;
}

/* eventType bit 0: TIME_PERIODIC, otherwise one shot. Returns the timer's id, 0 when none is free. */
uint32_t timeSetEvent(int delay, int resolution, TimerCallback callback, int *user, int eventType)
{
    pthread_t thread;
    Timer *t = calloc(1, sizeof(Timer));
    t->delay = delay > 0 ? delay : 1;
    t->periodic = eventType & 1;
    t->user = user ? *user : 0;
    t->callback = callback;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 64 && !t->id; i++)
        if (!timers[++lastId % 64] && lastId % 64) {
            t->id = lastId;
            timers[lastId % 64] = t;
        }
    pthread_mutex_unlock(&lock);
    if (!t->id) { free(t); return 0; }
    pthread_create(&thread, NULL, run, t);
    pthread_detach(thread);
    return t->id;
}

/* 0 (TIMERR_NOERROR), or 97 (MMSYSERR_INVALPARAM) for a timer that isn't running. */
uint32_t timeKillEvent(uint32_t id)
{
    uint32_t result = 97;
    pthread_mutex_lock(&lock);
    Timer *t = timers[id % 64];
    if (t && t->id == id) {
        t->cancelled = 1;
        result = 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int timeGetTime(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (int)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}
