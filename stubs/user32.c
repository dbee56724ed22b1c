/*
 * Stand-in for the Windows user32.dll clipboard notice (AddClipboardFormatListener and
 * RemoveClipboardFormatListener), for running EasyFNSearch under Mono on X11. The exe's config
 * maps these two names here (dllmap).
 *
 * On Windows a registered window receives WM_CLIPBOARDUPDATE whenever any program changes the
 * clipboard. Here a thread with its own X connection watches the CLIPBOARD selection with
 * XFixes and, on each change, sends every registered window a ClientMessage of type
 * _SWF_PostMessageAtom, which Mono's X11 driver delivers as a posted WM_CLIPBOARDUPDATE.
 */
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <semaphore.h>
#include <time.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/extensions/Xfixes.h>

#define WM_CLIPBOARDUPDATE 0x031D
#define MAX_WINDOWS 64

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Window windows[MAX_WINDOWS];
static int window_count;
static pthread_t watcher;
static int watching;
static int wake[2] = { -1, -1 };
static sem_t ready;

static void *watch(void *unused)
{
    Display *display = XOpenDisplay(NULL);
    int event_base, error_base;
    Atom clipboard, post;
    struct pollfd fds[2];

    (void)unused;
    if (!display || !XFixesQueryExtension(display, &event_base, &error_base)) {
        if (display) {
            XCloseDisplay(display);
        }
        sem_post(&ready);
        return NULL;
    }
    clipboard = XInternAtom(display, "CLIPBOARD", False);
    post = XInternAtom(display, "_SWF_PostMessageAtom", False);
    XFixesSelectSelectionInput(display, DefaultRootWindow(display), clipboard,
                               XFixesSetSelectionOwnerNotifyMask);
    XSync(display, False);
    sem_post(&ready);

    fds[0].fd = ConnectionNumber(display);
    fds[0].events = POLLIN;
    fds[1].fd = wake[0];
    fds[1].events = POLLIN;
    for (;;) {
        while (XPending(display)) {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type != event_base + XFixesSelectionNotify) {
                continue;
            }
            pthread_mutex_lock(&lock);
            for (int i = 0; i < window_count; i++) {
                XEvent message;
                memset(&message, 0, sizeof(message));
                message.xclient.type = ClientMessage;
                message.xclient.window = windows[i];
                message.xclient.message_type = post;
                message.xclient.format = 32;
                message.xclient.data.l[0] = (long)windows[i];
                message.xclient.data.l[1] = WM_CLIPBOARDUPDATE;
                XSendEvent(display, windows[i], False, NoEventMask, &message);
            }
            pthread_mutex_unlock(&lock);
            XFlush(display);
        }
        if (poll(fds, 2, -1) < 0 || (fds[1].revents & POLLIN)) {
            break;
        }
    }
    XCloseDisplay(display);
    return NULL;
}

int AddClipboardFormatListener(void *hwnd)
{
    int added = 0;
    int start = 0;

    pthread_mutex_lock(&lock);
    for (int i = 0; i < window_count; i++) {
        added = added || windows[i] == (Window)(uintptr_t)hwnd;
    }
    if (!added && window_count < MAX_WINDOWS) {
        windows[window_count++] = (Window)(uintptr_t)hwnd;
        added = 1;
    }
    if (added && !watching && pipe(wake) == 0) {
        sem_init(&ready, 0, 0);
        watching = pthread_create(&watcher, NULL, watch, NULL) == 0;
        start = watching;
    }
    pthread_mutex_unlock(&lock);

    /* As on Windows, changes made after the call returns are notified: wait until the watcher
       has asked for them (two seconds at most). */
    if (start) {
        struct timespec limit;
        clock_gettime(CLOCK_REALTIME, &limit);
        limit.tv_sec += 2;
        while (sem_timedwait(&ready, &limit) != 0 && errno == EINTR) {
        }
    }
    return added;
}

int RemoveClipboardFormatListener(void *hwnd)
{
    int removed = 0;
    int stop;

    pthread_mutex_lock(&lock);
    for (int i = 0; i < window_count; i++) {
        if (windows[i] == (Window)(uintptr_t)hwnd) {
            windows[i] = windows[--window_count];
            removed = 1;
            break;
        }
    }
    stop = watching && window_count == 0;
    watching = watching && !stop;
    pthread_mutex_unlock(&lock);

    /* The last window gone: the watcher is woken, and ends with its connection. */
    if (stop) {
        (void)!write(wake[1], "", 1);
        pthread_join(watcher, NULL);
        close(wake[0]);
        close(wake[1]);
    }
    return removed;
}
