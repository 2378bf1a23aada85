/* Stand-in for VideoEngine.dll, the maker's video engine (not to be had; its preview was an SDL
 * window). Probing, conversion and snapshots are handed to Debian's ffprobe and ffmpeg. The player
 * shows no picture: it keeps a clock over the opened list and reports the position to the player
 * window with UM_PLAY_VIDEO once a second. Paths arrive with backslashes and are turned into
 * slashes. Records are laid out as UPubRecord declares them. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <signal.h>
#include <spawn.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

extern char **environ;
extern intptr_t SendMessage(intptr_t hWnd, int Msg, intptr_t wParam, intptr_t lParam);

#define UM_PLAY_VIDEO 3124
#define UM_CROP_REPORT 3125

typedef struct { char filename[260]; int iTotalTime, frameWidth, frameHeight; } InputFileInfo;
typedef struct { char fileName[260]; int startTime, endTime; } PlayFileInfo;
typedef struct { int current_m, current_s, flags; } PlayingReport;
typedef struct { int leftCrop, rightCrop, upCrop, buttonCrop; } CropReport;
typedef struct {
    char outFile[260];
    int mediaType;
    char format[32], videoCodec[32], frameSize[32], frameRate[32], videoBitrate[32];
    char audioCodec[32], audioBitrate[32], sampleRate[32], channels[32];
    int leftCrop, rightCrop, upCrop, buttonCrop, effect, brightness, contrast, saturation;
    int horizontalFlip, verticalFlip, volume;
} ConvertFileInfo;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;

static void slashes(char *d, const char *s, size_t n)
{
    snprintf(d, n, "%s", s ? s : "");
    for (; *d; d++)
        if (*d == '\\') *d = '/';
}

/* Starts argv[0] from PATH with stdout and stderr on a pipe; its pid, or -1. */
static pid_t spawn(char **argv, int *out)
{
    int p[2];
    pid_t pid;
    posix_spawn_file_actions_t fa;
    if (pipe2(p, O_CLOEXEC)) return -1;
    posix_spawn_file_actions_init(&fa);
    posix_spawn_file_actions_addopen(&fa, 0, "/dev/null", O_RDONLY, 0);
    posix_spawn_file_actions_adddup2(&fa, p[1], 1);
    posix_spawn_file_actions_adddup2(&fa, p[1], 2);
    if (posix_spawnp(&pid, argv[0], &fa, NULL, argv, environ)) pid = -1;
    posix_spawn_file_actions_destroy(&fa);
    close(p[1]);
    if (pid < 0) close(p[0]);
    else *out = p[0];
    return pid;
}

static int reap(pid_t pid)
{
    int st = 0, r;
    while ((r = waitpid(pid, &st, 0)) < 0 && errno == EINTR);
    return r < 0 ? -1 : WIFEXITED(st) ? WEXITSTATUS(st) : 128;
}

/* Runs argv to its end with its output in buf; the exit status, or -1. */
static int run(char **argv, char *buf, int size)
{
    char junk[512];
    int fd, n = 0, r;
    pid_t pid = spawn(argv, &fd);
    if (pid < 0) return -1;
    while ((r = read(fd, n < size - 1 ? buf + n : junk, n < size - 1 ? size - 1 - n : (int)sizeof junk)) != 0)
        if (r > 0 && n < size - 1) n += r;
        else if (r < 0 && errno != EINTR) break;
    buf[n] = 0;
    close(fd);
    return reap(pid);
}

/* Length in seconds, frame size of the first video stream, and whether there is audio. */
static int probe(const char *file, double *dur, int *w, int *h, int *audio)
{
    char path[1024], out[4096], *l, *save;
    char *argv[] = { "ffprobe", "-v", "error", "-show_entries", "stream=codec_type,width,height:format=duration",
                     "-of", "default=nw=1", path, NULL };
    int video = 0, r;
    slashes(path, file, sizeof path);
    *dur = 0;
    *w = *h = *audio = 0;
    if ((r = run(argv, out, sizeof out))) return r;
    for (l = strtok_r(out, "\n", &save); l; l = strtok_r(NULL, "\n", &save)) {
        if (!strcmp(l, "codec_type=video")) video++;
        else if (!strcmp(l, "codec_type=audio")) *audio = 1;
        else if (video == 1 && !*w && sscanf(l, "width=%d", w) == 1) continue;
        else if (video == 1 && !*h && sscanf(l, "height=%d", h) == 1) continue;
        else sscanf(l, "duration=%lf", dur);
    }
    return 0;
}

int GetInputFileInfo(InputFileInfo *info)
{
    double d;
    int a, r = probe(info->filename, &d, &info->frameWidth, &info->frameHeight, &a);
    info->iTotalTime = (int)(d + 0.5);
    return r;
}

int IsSupportFormat(const char *file)
{
    double d;
    int w, h, a;
    return probe(file, &d, &w, &h, &a) || !w;
}

int SetConverterRegInfo(void *info) { return 0; }

/* ---- conversion: one ffmpeg at a time, read by a thread of its own ---- */

static pid_t convPid;
static int convResult, convTime, convStopped;
static char convError[512];

/* Empty, "0", "Default" and "Auto" leave the choice to ffmpeg. */
static int given(const char *s)
{
    return *s && strcmp(s, "0") && strcasecmp(s, "default") && strcasecmp(s, "auto");
}

static void add(char **a, int *k, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    if (vasprintf(&a[*k], fmt, ap) >= 0) (*k)++;
    va_end(ap);
}

/* A plain number below 10000 is taken as kbit/s. */
static void addRate(char **a, int *k, const char *opt, const char *v)
{
    add(a, k, "%s", opt);
    add(a, k, strspn(v, "0123456789") == strlen(v) && atoi(v) < 10000 ? "%sk" : "%s", v);
}

static void *convMain(void *arg)
{
    int fd = (int)(intptr_t)arg, r;
    long long us;
    char l[512];
    FILE *f = fdopen(fd, "r");
    while (fgets(l, sizeof l, f)) {
        l[strcspn(l, "\n")] = 0;
        pthread_mutex_lock(&mu);
        if (sscanf(l, "out_time_us=%lld", &us) == 1 && us > 0) convTime = (int)(us / 1000000);
        else if (strchr(l, ' ')) snprintf(convError, sizeof convError, "%s", l);   /* progress lines hold no spaces */
        pthread_mutex_unlock(&mu);
    }
    fclose(f);
    r = reap(convPid);
    pthread_mutex_lock(&mu);
    convResult = convStopped ? 2 : r ? 3 : 0;
    pthread_mutex_unlock(&mu);
    return NULL;
}

int StartConvert(ConvertFileInfo *ci, PlayFileInfo *list, int n)
{
    char **a = calloc(40 + 12 * n, sizeof *a), path[1024], *graph, *vf;
    int *has = calloc(n + 1, sizeof *has), *vin = calloc(n + 1, sizeof *vin), *ain = calloc(n + 1, sizeof *ain);
    int i, k = 0, in = 0, w0 = 0, h0 = 0, w, h, wantV, wantA, fd, fw, fh;
    double d;
    size_t gl, vl;
    FILE *g, *v;
    pid_t pid;
    pthread_t t;

    pthread_mutex_lock(&mu);
    i = convResult == -1;
    pthread_mutex_unlock(&mu);
    if (i) return 4;
    add(a, &k, "ffmpeg"); add(a, &k, "-nostdin"); add(a, &k, "-y"); add(a, &k, "-v"); add(a, &k, "error");
    add(a, &k, "-nostats"); add(a, &k, "-progress"); add(a, &k, "pipe:1");
    for (i = 0; i < n; i++) {
        slashes(path, list[i].fileName, sizeof path);
        probe(path, &d, &w, &h, &has[i]);
        if (!i) { w0 = w; h0 = h; }
        if (list[i].startTime > 0) { add(a, &k, "-ss"); add(a, &k, "%d", list[i].startTime); }
        if (list[i].endTime > list[i].startTime) { add(a, &k, "-t"); add(a, &k, "%d", list[i].endTime - list[i].startTime); }
        add(a, &k, "-i"); add(a, &k, "%s", path);
        vin[i] = ain[i] = in++;
        /* A piece without sound gets silence of its length. */
        if (ci->mediaType != 2 && !has[i]) {
            add(a, &k, "-f"); add(a, &k, "lavfi"); add(a, &k, "-t");
            add(a, &k, "%g", list[i].endTime > list[i].startTime ? list[i].endTime - list[i].startTime : d - list[i].startTime);
            add(a, &k, "-i"); add(a, &k, "anullsrc=r=44100:cl=stereo");
            ain[i] = in++;
        }
    }
    wantV = ci->mediaType != 1;
    wantA = ci->mediaType != 2;

    /* The pieces are brought to the first one's frame size and joined; the edits follow. */
    g = open_memstream(&graph, &gl);
    for (i = 0; wantV && i < n; i++) fprintf(g, "[%d:v:0]scale=%d:%d,setsar=1[v%d];", vin[i], w0, h0, i);
    for (i = 0; i < n; i++) {
        if (wantV) fprintf(g, "[v%d]", i);
        if (wantA) fprintf(g, "[%d:a:0]", ain[i]);
    }
    fprintf(g, "concat=n=%d:v=%d:a=%d%s%s", n, wantV, wantA, wantV ? "[cv]" : "", wantA ? "[ca]" : "");
    if (wantV) {
        v = open_memstream(&vf, &vl);
        fprintf(v, "null");
        if (ci->leftCrop || ci->rightCrop || ci->upCrop || ci->buttonCrop)
            fprintf(v, ",crop=iw-%d:ih-%d:%d:%d", ci->leftCrop + ci->rightCrop, ci->upCrop + ci->buttonCrop,
                    ci->leftCrop, ci->upCrop);
        if (ci->effect == 1) fprintf(v, ",hue=s=0");
        if (ci->effect == 2) fprintf(v, ",hue=s=0,convolution=0m=-1 -1 0 -1 0 1 0 1 1:0bias=128");
        if (ci->effect == 3) fprintf(v, ",colorchannelmixer=.393:.769:.189:0:.349:.686:.168:0:.272:.534:.131,noise=alls=20:allf=t");
        if (ci->brightness || ci->contrast || ci->saturation)
            fprintf(v, ",eq=brightness=%g:contrast=%g:saturation=%g", ci->brightness / 200.0,
                    1 + ci->contrast / 200.0, 1 + ci->saturation / 200.0);
        if (ci->horizontalFlip) fprintf(v, ",hflip");
        if (ci->verticalFlip) fprintf(v, ",vflip");
        if (given(ci->frameSize) && sscanf(ci->frameSize, "%d%*[x*X]%d", &fw, &fh) == 2)
            fprintf(v, ",scale=%d:%d,setsar=1", fw, fh);
        else fprintf(v, ",scale=trunc(iw/2)*2:trunc(ih/2)*2");
        fclose(v);
        fprintf(g, ";[cv]%s[v]", vf);
        free(vf);
    }
    if (wantA) {
        if (ci->volume != 300 && ci->volume >= 0) fprintf(g, ";[ca]volume=%g[a]", ci->volume / 300.0);
        else fprintf(g, ";[ca]anull[a]");
    }
    fclose(g);
    add(a, &k, "-filter_complex"); add(a, &k, "%s", graph);
    free(graph);
    if (wantV) { add(a, &k, "-map"); add(a, &k, "[v]"); }
    if (wantA) { add(a, &k, "-map"); add(a, &k, "[a]"); }
    if (given(ci->format)) { add(a, &k, "-f"); add(a, &k, "%s", ci->format); }
    if (wantV && given(ci->videoCodec)) { add(a, &k, "-c:v"); add(a, &k, "%s", ci->videoCodec); }
    if (wantV && given(ci->frameRate)) { add(a, &k, "-r"); add(a, &k, "%s", ci->frameRate); }
    if (wantV && given(ci->videoBitrate)) addRate(a, &k, "-b:v", ci->videoBitrate);
    if (wantA && given(ci->audioCodec)) { add(a, &k, "-c:a"); add(a, &k, "%s", ci->audioCodec); }
    if (wantA && given(ci->audioBitrate)) addRate(a, &k, "-b:a", ci->audioBitrate);
    if (wantA && given(ci->sampleRate)) { add(a, &k, "-ar"); add(a, &k, "%s", ci->sampleRate); }
    if (wantA && given(ci->channels)) { add(a, &k, "-ac"); add(a, &k, "%s", ci->channels); }
    slashes(path, ci->outFile, sizeof path);
    add(a, &k, "%s", path);

    pthread_mutex_lock(&mu);
    pid = spawn(a, &fd);
    convError[0] = 0;
    convTime = convStopped = 0;
    convResult = pid < 0 ? 1 : -1;
    convPid = pid;
    pthread_mutex_unlock(&mu);
    for (i = 0; i < k; i++) free(a[i]);
    free(a); free(has); free(vin); free(ain);
    if (pid < 0) return 1;
    pthread_create(&t, NULL, convMain, (void *)(intptr_t)fd);
    pthread_detach(t);
    return 0;
}

int GetConvertProgress(void) { return convTime; }

int GetConvertResult(void) { return convResult; }

int StopConvert(void)
{
    pthread_mutex_lock(&mu);
    if (convResult == -1) {
        convStopped = 1;
        kill(convPid, SIGTERM);
    }
    pthread_mutex_unlock(&mu);
    return 0;
}

const char *getErrorInfo(int code, const char *text, int lang)
{
    static char msg[600];
    pthread_mutex_lock(&mu);
    switch (code) {
    case 0: snprintf(msg, sizeof msg, "The conversion succeeded."); break;
    case 1: snprintf(msg, sizeof msg, "The converter (ffmpeg) could not be started."); break;
    case 2: snprintf(msg, sizeof msg, "The conversion was stopped."); break;
    case 3: snprintf(msg, sizeof msg, "The conversion failed: %s", convError); break;
    case 4: snprintf(msg, sizeof msg, "Another conversion is still running."); break;
    default: snprintf(msg, sizeof msg, "Unknown error %d.", code);
    }
    pthread_mutex_unlock(&mu);
    return msg;
}

/* ---- player: a clock over the opened list ---- */

static PlayFileInfo *pieces;
static int *lens, npieces, total, playing, pos, gen, started;
static intptr_t playerWnd, cropWnd;

static void *clockMain(void *arg)
{
    PlayingReport r;
    struct timespec ts;
    intptr_t wnd;
    int g;
    pthread_mutex_lock(&mu);
    for (;;) {
        while (!playing) pthread_cond_wait(&cv, &mu);
        g = gen;
        clock_gettime(CLOCK_REALTIME, &ts);
        ts.tv_sec++;
        while (playing && g == gen && pthread_cond_timedwait(&cv, &mu, &ts) != ETIMEDOUT);
        if (!playing || g != gen) continue;
        r.flags = ++pos >= total;
        if (r.flags) { pos = total; playing = 0; }
        r.current_m = pos / 60;
        r.current_s = pos % 60;
        wnd = playerWnd;
        pthread_mutex_unlock(&mu);
        /* The window reads the report before SendMessage returns. */
        if (wnd) SendMessage(wnd, UM_PLAY_VIDEO, (intptr_t)&r, 0);
        pthread_mutex_lock(&mu);
    }
    return NULL;
}

/* Runs f under the lock with the clock told of the change. */
#define LOCKED(f) do { pthread_mutex_lock(&mu); f; gen++; pthread_cond_signal(&cv); pthread_mutex_unlock(&mu); } while (0)

/* handler points to a PlayerHandler (the window handle); zero clears it. */
int SetPlayerHandle(intptr_t *handler) { LOCKED(playerWnd = handler ? *handler : 0); return 0; }

int SetCropHandle(intptr_t *handler) { LOCKED(cropWnd = handler ? *handler : 0); return 0; }

int OpenMultiFile(PlayFileInfo *list, int n)
{
    PlayFileInfo *p = malloc((n + 1) * sizeof *p);
    int *l = calloc(n + 1, sizeof *l), t = 0, i, w, h, a;
    double d;
    memcpy(p, list, n * sizeof *p);
    for (i = 0; i < n; i++) {
        l[i] = p[i].endTime - p[i].startTime;
        if (l[i] <= 0 && !probe(p[i].fileName, &d, &w, &h, &a)) l[i] = (int)(d + 0.5) - p[i].startTime;
        t += l[i] = l[i] < 0 ? 0 : l[i];
    }
    LOCKED(free(pieces); free(lens); pieces = p; lens = l; npieces = n; total = t; pos = 0; playing = 0);
    return 0;
}

int StartPlay(int start)
{
    pthread_t t;
    pthread_mutex_lock(&mu);
    if (!started) started = !pthread_create(&t, NULL, clockMain, NULL);
    pthread_mutex_unlock(&mu);
    LOCKED(pos = start < 0 ? 0 : start > total ? total : start; playing = npieces > 0);
    return npieces > 0 ? 0 : 1;
}

int PausePlay(void) { LOCKED(playing = 0); return 0; }

int StopPlay(int isRefresh) { LOCKED(playing = 0; pos = 0); return 0; }

int FindTimePlay(int seconds) { LOCKED(pos = seconds < 0 ? 0 : seconds > total ? total : seconds); return 0; }

/* Closing also forgets the crop window, which belongs to the dialog that opened the list. */
int CloseStd(void) { LOCKED(playing = 0; pos = 0; npieces = 0; cropWnd = 0); return 0; }

int CapPic(const char *file)
{
    char src[1024], out[1024], at[32], buf[1024];
    char *argv[] = { "ffmpeg", "-nostdin", "-v", "error", "-y", "-ss", at, "-i", src, "-frames:v", "1",
                     "-update", "1", out, NULL };
    int i, p, n;
    pthread_mutex_lock(&mu);
    for (i = 0, p = pos; i < npieces - 1 && p >= lens[i]; i++) p -= lens[i];
    if ((n = npieces)) {
        if (p >= lens[i] && p > 0) p = lens[i] - 1;
        slashes(src, pieces[i].fileName, sizeof src);
        snprintf(at, sizeof at, "%d", pieces[i].startTime + p);
    }
    pthread_mutex_unlock(&mu);
    if (!n) return 1;
    slashes(out, file, sizeof out);
    return run(argv, buf, sizeof buf) || access(out, F_OK) ? 1 : 0;
}

/* The crop window learns the crop that gives the chosen aspect ratio ("16:9"), cut evenly from
 * both sides of the first piece's frame; other choices ("Original", "Full") crop nothing. */
int SetPlayAspectRatio(const char *ratio)
{
    CropReport r = { 0, 0, 0, 0 };
    char file[260];
    intptr_t wnd;
    int aw, ah, w, h, a, c;
    double d;
    pthread_mutex_lock(&mu);
    wnd = npieces ? cropWnd : 0;
    if (wnd) memcpy(file, pieces[0].fileName, sizeof file);
    pthread_mutex_unlock(&mu);
    if (!wnd || probe(file, &d, &w, &h, &a) || !w || !h) return 1;
    if (sscanf(ratio, "%d:%d", &aw, &ah) == 2 && aw > 0 && ah > 0) {
        if (w * ah > h * aw) { c = w - h * aw / ah; r.leftCrop = c / 2; r.rightCrop = c - c / 2; }
        else { c = h - w * ah / aw; r.upCrop = c / 2; r.buttonCrop = c - c / 2; }
    }
    SendMessage(wnd, UM_CROP_REPORT, (intptr_t)&r, 0);
    return 0;
}

/* The preview options, crop and effects have no picture to act on here. */
int SetEditWindow(int tag) { return 0; }
int InitPlayOption(const char *bg1, const char *bg2, int left, int top, int width, int height) { return 0; }
int CropFlim(void) { return 0; }
int LeftCropFlim(int p) { return 0; }
int RightCropFlim(int p) { return 0; }
int UpCropFlim(int p) { return 0; }
int BottomCropFlim(int p) { return 0; }
int NoEffectFlim(void) { return 0; }
int GrayFlim(void) { return 0; }
int EmbossFlim(void) { return 0; }
int OldFlim(void) { return 0; }
int HoriFlipFlim(void) { return 0; }
int VertFlipFlim(void) { return 0; }
int NoFlipFlim(void) { return 0; }
int SetBrightness(int level) { return 0; }
int SetContrast(int level) { return 0; }
int SetSaturation(int level) { return 0; }
