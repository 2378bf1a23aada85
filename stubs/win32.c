/* Stands in for Windows' user32.dll, shell32.dll and winmm.dll under Mono.
 * SendMessage hands the message to Mono's own window system (XplatUI.SendMessage) through
 * Mono's embedding API, found in the running mono process; from another thread it is run on the
 * window's thread through Control.Invoke, so it returns once the window procedure has, as Windows
 * does. The rest answers as Windows does for
 * a window that is not there, or accepts the call. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

typedef void *(*fn_p)();
static fn_p m_image_loaded, m_class_from_name, m_method, m_invoke, m_unbox, m_attach, m_detach, m_root,
    m_current, m_thread_detach, m_info_detach, m_corlib, m_class_type, m_type_object, m_gc_new, m_gc_get;
static void *sendmsg, *fromhandle, *invokereq, *invoke;
static uint32_t send_handle; /* GC handle of the MethodInvoker that sends on the window's thread */

/* One cross-thread send at a time: its arguments, run on the window's thread by the invoked delegate. */
static pthread_mutex_t send_mu = PTHREAD_MUTEX_INITIALIZER;
static intptr_t s_hwnd, s_wp, s_lp, s_res;
static int s_msg;
static void send_here(void)
{
    void *args[4] = { &s_hwnd, &s_msg, &s_wp, &s_lp }, *exc = NULL, *r;
    r = m_invoke(sendmsg, NULL, args, &exc);
    s_res = r && !exc ? *(intptr_t *)m_unbox(r) : 0;
}

static void find_mono(void)
{
    void *a = RTLD_DEFAULT;
    m_image_loaded = dlsym(a, "mono_image_loaded");
    m_class_from_name = dlsym(a, "mono_class_from_name");
    m_method = dlsym(a, "mono_class_get_method_from_name");
    m_invoke = dlsym(a, "mono_runtime_invoke");
    m_unbox = dlsym(a, "mono_object_unbox");
    m_attach = dlsym(a, "mono_threads_attach_coop");
    m_detach = dlsym(a, "mono_threads_detach_coop");
    m_root = dlsym(a, "mono_get_root_domain");
    m_current = dlsym(a, "mono_thread_current");
    m_thread_detach = dlsym(a, "mono_thread_detach");
    m_info_detach = dlsym(a, "mono_thread_info_detach");
    m_corlib = dlsym(a, "mono_get_corlib");
    m_class_type = dlsym(a, "mono_class_get_type");
    m_type_object = dlsym(a, "mono_type_get_object");
    m_gc_new = dlsym(a, "mono_gchandle_new");
    m_gc_get = dlsym(a, "mono_gchandle_get_target");
}

static void find_forms(void)
{
    void *img, *ctl, *marshal, *mi, *args[2], *exc = NULL;
    intptr_t fp = (intptr_t)send_here;
    if (!(img = m_image_loaded("System.Windows.Forms")))
        return;
    ctl = m_class_from_name(img, "System.Windows.Forms", "Control");
    fromhandle = m_method(ctl, "FromHandle", 1);
    invokereq = m_method(ctl, "get_InvokeRequired", 0);
    invoke = m_method(ctl, "Invoke", 1);
    /* Marshal.GetDelegateForFunctionPointer(send_here, typeof(MethodInvoker)) */
    marshal = m_class_from_name(m_corlib(), "System.Runtime.InteropServices", "Marshal");
    mi = m_class_from_name(img, "System.Windows.Forms", "MethodInvoker");
    args[0] = &fp;
    args[1] = m_type_object(m_root(), m_class_type(mi));
    send_handle = (uint32_t)(intptr_t)m_gc_new(m_invoke(m_method(marshal, "GetDelegateForFunctionPointer", 2), NULL, args, &exc), 0);
    sendmsg = m_method(m_class_from_name(img, "System.Windows.Forms", "XplatUI"), "SendMessage", 4);
}

intptr_t SendMessage(intptr_t hWnd, int Msg, intptr_t wParam, intptr_t lParam)
{
    static pthread_once_t once1 = PTHREAD_ONCE_INIT, once2 = PTHREAD_ONCE_INIT;
    void *args[4] = { &hWnd, &Msg, &wParam, &lParam }, *exc = NULL, *r, *ctl, *dom, *cookie, *thread;
    intptr_t res = 0;
    pthread_once(&once1, find_mono);
    if (!m_attach)
        return 0;
    /* Attaches a native thread (no domain before it: dom is NULL); a managed one comes from a P/Invoke
     * and is switched back into managed mode. */
    dom = m_attach(m_root(), &cookie);
    pthread_once(&once2, find_forms);
    if (sendmsg) {
        ctl = m_invoke(fromhandle, NULL, args, &exc);
        if (!exc && ctl && (r = m_invoke(invokereq, ctl, NULL, &exc)) && !exc && *(char *)m_unbox(r)) {
            pthread_mutex_lock(&send_mu);
            s_hwnd = hWnd; s_msg = Msg; s_wp = wParam; s_lp = lParam; s_res = 0;
            args[0] = m_gc_get((void *)(intptr_t)send_handle);
            m_invoke(invoke, ctl, args, &exc);
            res = s_res;
            pthread_mutex_unlock(&send_mu);
        } else if ((exc = NULL, r = m_invoke(sendmsg, NULL, args, &exc)) && !exc)
            res = *(intptr_t *)m_unbox(r);
    }
    /* A native thread leaves the runtime again after its send, so that the program's exit does not wait for it. */
    thread = dom ? NULL : m_current();
    m_detach(dom, &cookie);
    if (thread) {
        m_thread_detach(thread);
        m_info_detach();
    }
    return res;
}

int ReleaseCapture(void) { return 1; }
intptr_t SetCapture(intptr_t hWnd) { return 0; }
intptr_t FindWindow(const char *cls, const char *title) { return 0; }
intptr_t GetParent(intptr_t hWnd) { return 0; }
int GetWindowLong(intptr_t hWnd, int index) { return 0; }
int SetWindowLong(intptr_t hWnd, int index, int value) { return 0; }
int SetWindowPos(intptr_t hWnd, intptr_t after, int x, int y, int cx, int cy, unsigned flags) { return 1; }
intptr_t SetParent(intptr_t child, intptr_t parent) { return 0; }
int ShowWindow(intptr_t hWnd, int cmd) { return 1; }
int waveOutSetVolume(intptr_t hwo, unsigned volume) { return 0; }

/* Runs the program with its parameters split as the shell splits them, in the folder dir when one
 * is given; 2 (file not found) when the program is neither a path nor on PATH, and 3 (path not
 * found) when dir is not a folder. */
intptr_t ShellExecute(intptr_t hWnd, const char *verb, const char *file, const char *params,
                      const char *dir, int show)
{
    char *f = strdup(file ? file : ""), *p, cmd[4096];
    int found = 0;
    pid_t pid;
    struct stat st;
    for (p = f; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (strchr(f, '/'))
        found = *f && access(f, X_OK) == 0;
    else
        found = *f && snprintf(cmd, sizeof cmd, "command -v '%s' >/dev/null", f) > 0 && system(cmd) == 0;
    if (!found) {
        free(f);
        return 2;
    }
    if (dir && *dir && (stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))) {
        free(f);
        return 3;
    }
    if ((pid = fork()) == 0) {
        if (fork() == 0) { /* the grandchild runs it, so no zombie is left behind */
            if (dir)
                (void)!chdir(dir);
            execl("/bin/sh", "sh", "-c", "exec \"$0\" $1", f, params ? params : "", (char *)NULL);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    free(f);
    return 33;
}
