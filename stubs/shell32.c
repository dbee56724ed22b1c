/*
 * Stand-in for the Windows shell32.dll calls of EasyFNSearch, for running it under Mono on
 * Linux. The exe's config maps shell32.dll here (dllmap).
 *
 * SHFileOperation: FO_DELETE only. With FOF_ALLOWUNDO the files go to the desktop's trash as
 * the freedesktop.org trash does ($XDG_DATA_HOME/Trash, default ~/.local/share/Trash, a
 * .trashinfo file beside each); without it they are deleted.
 * SHObjectProperties: the Windows property sheet cannot be had here. The path is printed on
 * standard error (and appended to the file $STUB_LOG names, if set); TRUE when it exists.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#include "utf16.h"

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x40

typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const void *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const void *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* One path of a list as UTF-8, with '\' turned into '/'; returns the unit after its terminating 0. */
static const uint16_t *next_path(const uint16_t *src, char *dst, size_t size)
{
    utf16_to_utf8(src, dst, size);
    for (char *p = dst; *p; p++) {
        if (*p == '\\') {
            *p = '/';
        }
    }
    while (*src) {
        src++;
    }
    return src + 1;
}

static int make_dirs(char *path)
{
    for (char *p = path + 1; *p; p++) {
        if (*p == '/') {
            *p = 0;
            mkdir(path, 0700);
            *p = '/';
        }
    }
    return mkdir(path, 0700) == 0 || errno == EEXIST ? 0 : -1;
}

static int copy_file(const char *from, const char *to)
{
    char buffer[65536];
    size_t n;
    int ok = 1;
    FILE *in = fopen(from, "rb");
    FILE *out = in ? fopen(to, "wb") : NULL;

    if (!out) {
        if (in) {
            fclose(in);
        }
        return -1;
    }
    while ((n = fread(buffer, 1, sizeof(buffer), in)) > 0) {
        ok = ok && fwrite(buffer, 1, n, out) == n;
    }
    fclose(in);
    return fclose(out) == 0 && ok ? unlink(from) : -1;
}

static int move_to_trash(const char *path)
{
    char trash[4096], files[4200], info[4200], target[8500], info_file[8500], absolute[4096];
    const char *data = getenv("XDG_DATA_HOME");
    const char *base = strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
    struct stat st;
    FILE *f;
    time_t now = time(NULL);
    char date[32];

    if (data && *data) {
        snprintf(trash, sizeof(trash), "%s/Trash", data);
    } else {
        snprintf(trash, sizeof(trash), "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "/tmp");
    }
    snprintf(files, sizeof(files), "%s/files", trash);
    snprintf(info, sizeof(info), "%s/info", trash);
    if (make_dirs(files) != 0 || make_dirs(info) != 0 || !realpath(path, absolute)) {
        return -1;
    }

    /* A name already in the trash gets a number: "a.txt", "a.txt.2", "a.txt.3", ... */
    for (int i = 1;; i++) {
        if (i == 1) {
            snprintf(target, sizeof(target), "%s/%s", files, base);
            snprintf(info_file, sizeof(info_file), "%s/%s.trashinfo", info, base);
        } else {
            snprintf(target, sizeof(target), "%s/%s.%d", files, base, i);
            snprintf(info_file, sizeof(info_file), "%s/%s.%d.trashinfo", info, base, i);
        }
        if (lstat(target, &st) != 0 && lstat(info_file, &st) != 0) {
            break;
        }
    }

    f = fopen(info_file, "w");
    if (!f) {
        return -1;
    }
    strftime(date, sizeof(date), "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fputs("[Trash Info]\nPath=", f);
    for (const unsigned char *p = (const unsigned char *)absolute; *p; p++) {
        if ((*p >= 'A' && *p <= 'Z') || (*p >= 'a' && *p <= 'z') || (*p >= '0' && *p <= '9')
            || strchr("/-_.~", *p)) {
            fputc(*p, f);
        } else {
            fprintf(f, "%%%02X", *p);
        }
    }
    fprintf(f, "\nDeletionDate=%s\n", date);
    fclose(f);

    if (rename(path, target) == 0 || (errno == EXDEV && copy_file(path, target) == 0)) {
        return 0;
    }
    unlink(info_file);
    return -1;
}

int SHFileOperation(SHFILEOPSTRUCTW *op)
{
    char path[4096];
    int result = 0;

    op->fAnyOperationsAborted = 0;
    if (op->wFunc != FO_DELETE || !op->pFrom) {
        return 0x78; /* DE_INVALIDFILES */
    }
    for (const uint16_t *p = op->pFrom; *p;) {
        p = next_path(p, path, sizeof(path));
        int failed = (op->fFlags & FOF_ALLOWUNDO) ? move_to_trash(path) : remove(path);
        if (failed) {
            result = errno == EACCES || errno == EPERM ? 5 : 2;
        }
    }
    return result;
}

int SHObjectProperties(void *hwnd, uint32_t shopObjectType, const uint16_t *pszObjectName,
                       const uint16_t *pszPropertyPage)
{
    char path[4096];
    const char *log = getenv("STUB_LOG");

    (void)hwnd;
    (void)shopObjectType;
    (void)pszPropertyPage;
    next_path(pszObjectName, path, sizeof(path));
    fprintf(stderr, "SHObjectProperties %s\n", path);
    if (log && *log) {
        FILE *f = fopen(log, "a");
        if (f) {
            fprintf(f, "SHObjectProperties %s\n", path);
            fclose(f);
        }
    }
    return access(path, F_OK) == 0;
}
