/*
 * Stand-in for the Windows kernel32.dll folder listing, for running EasyFNSearch under Mono on
 * Linux. It implements only the entry points FilesEnumerator.cs calls: FindFirstFileExW,
 * FindNextFileW, FindClose and FormatMessage, with opendir/readdir/lstat/statx. The exe's
 * config maps kernel32.dll here (dllmap).
 *
 * Win32 error codes are handed back through errno, which Mono passes on to
 * Marshal.GetLastWin32Error for imports declared with SetLastError.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#include "utf16.h"

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_NO_MORE_FILES 18
#define ERROR_FILENAME_EXCED_RANGE 206
#define ERROR_DIRECTORY 267
#define ERROR_CANT_RESOLVE_FILENAME 1921

#define FILE_ATTRIBUTE_READONLY 0x1
#define FILE_ATTRIBUTE_HIDDEN 0x2
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_ARCHIVE 0x20
#define FILE_ATTRIBUTE_NORMAL 0x80
#define FILE_ATTRIBUTE_REPARSE_POINT 0x400

typedef struct {
    uint32_t dwLowDateTime;
    uint32_t dwHighDateTime;
} FILETIME;

typedef struct {
    uint32_t dwFileAttributes;
    FILETIME ftCreationTime;
    FILETIME ftLastAccessTime;
    FILETIME ftLastWriteTime;
    uint32_t nFileSizeHigh;
    uint32_t nFileSizeLow;
    uint32_t dwReserved0;
    uint32_t dwReserved1;
    uint16_t cFileName[260];
    uint16_t cAlternateFileName[14];
} WIN32_FIND_DATAW;

typedef struct {
    DIR *dir;
    char folder[PATH_MAX];
} FIND_HANDLE;

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

/* UTF-8 to UTF-16, at most count - 1 units and a terminating 0. */
static void utf8_to_utf16(const char *src, uint16_t *dst, size_t count)
{
    const unsigned char *s = (const unsigned char *)src;
    size_t n = 0;
    while (*s && n + 2 < count) {
        uint32_t c;
        if (*s < 0x80) {
            c = *s++;
        } else if ((*s & 0xE0) == 0xC0 && s[1]) {
            c = ((s[0] & 0x1F) << 6) | (s[1] & 0x3F);
            s += 2;
        } else if ((*s & 0xF0) == 0xE0 && s[1] && s[2]) {
            c = ((s[0] & 0x0F) << 12) | ((s[1] & 0x3F) << 6) | (s[2] & 0x3F);
            s += 3;
        } else if ((*s & 0xF8) == 0xF0 && s[1] && s[2] && s[3]) {
            c = ((s[0] & 0x07) << 18) | ((s[1] & 0x3F) << 12) | ((s[2] & 0x3F) << 6) | (s[3] & 0x3F);
            s += 4;
        } else {
            c = 0xFFFD;
            s++;
        }
        if (c >= 0x10000) {
            c -= 0x10000;
            dst[n++] = (uint16_t)(0xD800 + (c >> 10));
            dst[n++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            dst[n++] = (uint16_t)c;
        }
    }
    dst[n] = 0;
}

/* Seconds and nanoseconds since 1970 as 100 ns units since 1601. */
static FILETIME to_filetime(int64_t sec, int64_t nsec)
{
    uint64_t t = (uint64_t)(sec + 11644473600LL) * 10000000ULL + (uint64_t)(nsec / 100);
    FILETIME ft = { (uint32_t)t, (uint32_t)(t >> 32) };
    return ft;
}

static uint32_t win32_error(int e)
{
    switch (e) {
    case ENOENT: return ERROR_PATH_NOT_FOUND;
    case EACCES:
    case EPERM: return ERROR_ACCESS_DENIED;
    case ENOTDIR: return ERROR_DIRECTORY;
    case ENAMETOOLONG: return ERROR_FILENAME_EXCED_RANGE;
    case ELOOP: return ERROR_CANT_RESOLVE_FILENAME;
    default: return ERROR_FILE_NOT_FOUND;
    }
}

static void fill(FIND_HANDLE *h, const char *name, WIN32_FIND_DATAW *data)
{
    int fd = dirfd(h->dir);
    struct stat link;
    struct statx target;
    uint32_t attributes = 0;
    int is_link;

    memset(data, 0, sizeof(*data));
    /* Looked up from the open folder, as Windows describes an entry within its folder. */
    is_link = fstatat(fd, name, &link, AT_SYMLINK_NOFOLLOW) == 0 && S_ISLNK(link.st_mode);
    /* The link's target is described; a broken link describes the link itself. */
    if (statx(fd, name, 0, STATX_BASIC_STATS | STATX_BTIME, &target) != 0
        && statx(fd, name, AT_SYMLINK_NOFOLLOW, STATX_BASIC_STATS | STATX_BTIME, &target) != 0) {
        memset(&target, 0, sizeof(target));
    }

    if (S_ISDIR(target.stx_mode)) {
        attributes |= FILE_ATTRIBUTE_DIRECTORY;
    } else {
        attributes |= FILE_ATTRIBUTE_ARCHIVE;
        data->nFileSizeHigh = (uint32_t)(target.stx_size >> 32);
        data->nFileSizeLow = (uint32_t)target.stx_size;
    }
    if (name[0] == '.' && strcmp(name, ".") != 0 && strcmp(name, "..") != 0) {
        attributes |= FILE_ATTRIBUTE_HIDDEN;
    }
    if (!(target.stx_mode & S_IWUSR)) {
        attributes |= FILE_ATTRIBUTE_READONLY;
    }
    if (is_link) {
        attributes |= FILE_ATTRIBUTE_REPARSE_POINT;
    }
    data->dwFileAttributes = attributes ? attributes : FILE_ATTRIBUTE_NORMAL;

    data->ftLastWriteTime = to_filetime(target.stx_mtime.tv_sec, target.stx_mtime.tv_nsec);
    data->ftLastAccessTime = to_filetime(target.stx_atime.tv_sec, target.stx_atime.tv_nsec);
    /* Not every file system records a birth time; the modified time stands in for it. */
    if (target.stx_mask & STATX_BTIME) {
        data->ftCreationTime = to_filetime(target.stx_btime.tv_sec, target.stx_btime.tv_nsec);
    } else {
        data->ftCreationTime = data->ftLastWriteTime;
    }
    utf8_to_utf16(name, data->cFileName, 260);
}

void *FindFirstFileExW(const uint16_t *lpFileName, int fInfoLevelId, WIN32_FIND_DATAW *lpFindFileData,
                       int fSearchOp, void *lpSearchFilter, uint32_t dwAdditionalFlags)
{
    FIND_HANDLE *h;
    struct dirent *entry;
    char *slash;

    (void)fInfoLevelId;
    (void)fSearchOp;
    (void)lpSearchFilter;
    (void)dwAdditionalFlags;

    h = calloc(1, sizeof(*h));
    if (!h) {
        errno = ERROR_FILE_NOT_FOUND;
        return INVALID_HANDLE_VALUE;
    }
    utf16_to_utf8(lpFileName, h->folder, sizeof(h->folder));
    for (char *p = h->folder; *p; p++) {
        if (*p == '\\') {
            *p = '/';
        }
    }
    /* The name part is the "*" of "<folder>\*": every entry of the folder is listed. */
    slash = strrchr(h->folder, '/');
    if (slash == h->folder) {
        slash[1] = 0;
    } else if (slash) {
        *slash = 0;
    }

    h->dir = opendir(h->folder);
    if (!h->dir) {
        uint32_t code = win32_error(errno);
        free(h);
        errno = (int)code;
        return INVALID_HANDLE_VALUE;
    }
    errno = 0;
    entry = readdir(h->dir);
    if (!entry) {
        closedir(h->dir);
        free(h);
        errno = ERROR_FILE_NOT_FOUND;
        return INVALID_HANDLE_VALUE;
    }
    fill(h, entry->d_name, lpFindFileData);
    errno = 0;
    return h;
}

int FindNextFileW(void *hFindFile, WIN32_FIND_DATAW *lpFindFileData)
{
    FIND_HANDLE *h = hFindFile;
    struct dirent *entry;

    errno = 0;
    entry = readdir(h->dir);
    if (!entry) {
        errno = errno ? (int)win32_error(errno) : ERROR_NO_MORE_FILES;
        return 0;
    }
    fill(h, entry->d_name, lpFindFileData);
    errno = 0;
    return 1;
}

int FindClose(void *hFindFile)
{
    FIND_HANDLE *h = hFindFile;

    if (!h || h == INVALID_HANDLE_VALUE) {
        return 0;
    }
    closedir(h->dir);
    free(h);
    return 1;
}

/* Only FORMAT_MESSAGE_FROM_SYSTEM for the codes above; the text ends in CR LF as on Windows. */
uint32_t FormatMessage(uint32_t dwFlags, void *lpSource, uint32_t dwMessageId, uint32_t dwLanguageId,
                       char *lpBuffer, int nSize, void *Arguments)
{
    const char *text;
    char unknown[64];

    (void)dwFlags;
    (void)lpSource;
    (void)dwLanguageId;
    (void)Arguments;

    switch (dwMessageId) {
    case ERROR_FILE_NOT_FOUND: text = "指定されたファイルが見つかりません。"; break;
    case ERROR_PATH_NOT_FOUND: text = "指定されたパスが見つかりません。"; break;
    case ERROR_ACCESS_DENIED: text = "アクセスが拒否されました。"; break;
    case ERROR_NO_MORE_FILES: text = "これ以上ファイルがありません。"; break;
    case ERROR_FILENAME_EXCED_RANGE: text = "ファイル名または拡張子が長すぎます。"; break;
    case ERROR_DIRECTORY: text = "ディレクトリ名が無効です。"; break;
    case ERROR_CANT_RESOLVE_FILENAME: text = "シンボリック リンクの階層が多すぎるため、名前を解決できません。"; break;
    default:
        snprintf(unknown, sizeof(unknown), "エラー %u が発生しました。", dwMessageId);
        text = unknown;
        break;
    }
    if (!lpBuffer || nSize <= 0) {
        return 0;
    }
    snprintf(lpBuffer, (size_t)nSize, "%s\r\n", text);
    return (uint32_t)strlen(lpBuffer);
}
