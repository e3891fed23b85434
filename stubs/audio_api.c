/*
 * Stand-in for the native broadcast audio engine (audio_api.dll), built as libaudio_api.so
 * beside the program. The real engine streams music and the microphone to the session's
 * multicast address; this one sends nothing over the network. What it returns is computed
 * from its input: the track length comes from libmpg123, the end-of-track callback fires once
 * that much playing time has passed (pauses and seeks counted), and the level meters follow
 * the volumes while a track plays.
 */
#include <mpg123.h>
#include <pthread.h>
#include <stdlib.h>
#include <time.h>
#include <unistd.h>

typedef void (*codec_callback)(void);

typedef struct session {
    pthread_mutex_t lock;
    int music_vol, mic_vol;
    int playing, paused;
    double length, offset, started;
    codec_callback callback;
    pthread_t watcher;
    int has_watcher;
} session;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* Seconds of the track played so far; called with the lock held. */
static double played(session *s)
{
    return s->paused ? s->offset : s->offset + now() - s->started;
}

static void *watch_track(void *arg)
{
    session *s = arg;
    for (;;) {
        pthread_mutex_lock(&s->lock);
        if (!s->playing) {
            pthread_mutex_unlock(&s->lock);
            return NULL;
        }
        if (!s->paused && played(s) >= s->length) {
            codec_callback callback = s->callback;
            s->playing = 0;
            pthread_mutex_unlock(&s->lock);
            if (callback)
                callback();
            return NULL;
        }
        pthread_mutex_unlock(&s->lock);
        usleep(20000);
    }
}

void *start_proxy_session(const char *mul_addr, int mul_port)
{
    session *s = calloc(1, sizeof *s);
    pthread_mutex_init(&s->lock, NULL);
    return s;
}

int stop_mp3_playing(session *s)
{
    if (!s)
        return -1;
    pthread_mutex_lock(&s->lock);
    s->playing = 0;
    pthread_mutex_unlock(&s->lock);
    if (s->has_watcher && !pthread_equal(s->watcher, pthread_self()))
        pthread_join(s->watcher, NULL);
    s->has_watcher = 0;
    return 0;
}

int stop_session(session *s)
{
    if (!s)
        return -1;
    stop_mp3_playing(s);
    pthread_mutex_destroy(&s->lock);
    free(s);
    return 0;
}

/* Length of an MP3 file in whole seconds (0 below one second), or -1 when it can't be decoded. */
static int mp3_seconds(const char *path)
{
    long rate;
    int channels, encoding, seconds = -1;
    off_t samples;
    mpg123_handle *mh;

    mpg123_init();
    mh = mpg123_new(NULL, NULL);
    if (!mh)
        return -1;
    mpg123_param(mh, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
    if (mpg123_open(mh, path) == MPG123_OK
        && mpg123_scan(mh) == MPG123_OK
        && mpg123_getformat(mh, &rate, &channels, &encoding) == MPG123_OK
        && (samples = mpg123_length(mh)) > 0 && rate > 0)
        seconds = samples / rate;
    mpg123_close(mh);
    mpg123_delete(mh);
    return seconds;
}

int play_mp3_file(session *s, const char *path, codec_callback callback, int flag)
{
    int seconds;

    if (!s || !path)
        return -1;
    stop_mp3_playing(s);
    seconds = mp3_seconds(path);
    if (seconds < 0)
        return -1;
    pthread_mutex_lock(&s->lock);
    s->length = seconds;
    s->offset = 0;
    s->started = now();
    s->paused = 0;
    s->playing = 1;
    s->callback = callback;
    pthread_mutex_unlock(&s->lock);
    s->has_watcher = pthread_create(&s->watcher, NULL, watch_track, s) == 0;
    return seconds;
}

/* Pauses a playing track, or resumes a paused one. */
int pause_mp3_playing(session *s)
{
    int result = -1;
    if (!s)
        return -1;
    pthread_mutex_lock(&s->lock);
    if (s->playing) {
        if (s->paused) {
            s->started = now();
            s->paused = 0;
        } else {
            s->offset = played(s);
            s->paused = 1;
        }
        result = 0;
    }
    pthread_mutex_unlock(&s->lock);
    return result;
}

int seek_mp3_playing(session *s, int seconds)
{
    int result = -1;
    if (!s)
        return -1;
    pthread_mutex_lock(&s->lock);
    if (s->playing && seconds >= 0 && seconds <= s->length) {
        s->offset = seconds;
        s->started = now();
        result = 0;
    }
    pthread_mutex_unlock(&s->lock);
    return result;
}

int set_music_vol(session *s, int vol)
{
    if (!s)
        return -1;
    s->music_vol = vol;
    return 0;
}

int set_mic_vol(session *s, int vol)
{
    if (!s)
        return -1;
    s->mic_vol = vol;
    return 0;
}

/* 0 to 5 from a level of 0 to 19 while a track plays unpaused, 0 otherwise. */
static int strength(session *s, int vol)
{
    int level = 0;
    pthread_mutex_lock(&s->lock);
    if (s->playing && !s->paused && vol > 0)
        level = (vol * 5 + 18) / 19;
    pthread_mutex_unlock(&s->lock);
    return level > 5 ? 5 : level;
}

int get_audio_stregth(session *s)
{
    return s ? strength(s, s->music_vol) : 0;
}

int get_mic_stregth(session *s)
{
    return s ? strength(s, s->mic_vol) : 0;
}
