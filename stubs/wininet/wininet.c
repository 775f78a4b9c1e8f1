/* Stand-in for the Windows WinINet API (wininet.dll) that ZwUpdHost calls through P/Invoke, for Mono on Linux:
   plain HTTP/1.0 GET over sockets, and an Internet cache that is always empty. Errors come back as WinINet's codes. */
#define _GNU_SOURCE
#include <errno.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INTERNET_CANNOT_CONNECT 12029
#define ERROR_HTTP_HEADER_NOT_FOUND 12150
#define HTTP_QUERY_CONTENT_LENGTH 5

/* A session (fd -1) or an open URL: its socket, positioned after the response headers. */
typedef struct { int fd; long length; } Handle;

/* Connects to the host and port of an http:// URL; with a path request, sends the GET and reads the headers. */
static int open_url(const char *url, int get, long *length)
{
    char host[256], port[8] = "80", path[2048] = "/", head[8192];
    const char *p = strncmp(url, "http://", 7) == 0 ? url + 7 : url;
    size_t n = strcspn(p, ":/");
    struct addrinfo hints, *res, *ai;
    int fd = -1, len = 0;
    if (n == 0 || n >= sizeof host) return -1;
    memcpy(host, p, n); host[n] = 0; p += n;
    if (*p == ':') { n = strcspn(++p, "/"); if (n >= sizeof port) return -1; memcpy(port, p, n); port[n] = 0; p += n; }
    if (*p) snprintf(path, sizeof path, "%s", p);
    memset(&hints, 0, sizeof hints);
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &res) != 0) return -1;
    for (ai = res; ai && fd < 0; ai = ai->ai_next)
        if ((fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol)) >= 0 && connect(fd, ai->ai_addr, ai->ai_addrlen) != 0) { close(fd); fd = -1; }
    freeaddrinfo(res);
    if (fd < 0 || !get) return fd;
    len = snprintf(head, sizeof head, "GET %s HTTP/1.0\r\nHost: %s\r\n\r\n", path, host);
    if (send(fd, head, len, 0) != len) { close(fd); return -1; }
    for (len = 0; len < (int)sizeof head - 1 && recv(fd, head + len, 1, 0) == 1; )
        if (++len >= 4 && memcmp(head + len - 4, "\r\n\r\n", 4) == 0) break;
    head[len] = 0;
    p = strcasestr(head, "\r\nContent-Length:");
    *length = p ? atol(p + 17) : -1;
    return fd;
}

static void *fail(int error) { errno = error; return NULL; }

/* Connected when a network interface is up. */
int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int up = 0;
    *flags = 0;
    if (getifaddrs(&list) != 0) return 0;
    for (i = list; i; i = i->ifa_next) up |= (i->ifa_flags & IFF_UP) != 0;
    freeifaddrs(list);
    return up;
}

int InternetCheckConnection(const char *url, int flags, int reserved)
{
    int fd = open_url(url, 0, NULL);
    if (fd < 0) { errno = ERROR_INTERNET_CANNOT_CONNECT; return 0; }
    close(fd);
    return 1;
}

void *InternetOpen(const char *agent, int access, const char *proxy, const char *bypass, int flags)
{
    Handle *h = malloc(sizeof *h);
    h->fd = -1; h->length = -1;
    return h;
}

void *InternetOpenUrl(void *session, const char *url, const char *headers, int headersLength, int flags, void *context)
{
    Handle *h;
    long length;
    int fd = open_url(url, 1, &length);
    if (fd < 0) return fail(ERROR_INTERNET_CANNOT_CONNECT);
    h = malloc(sizeof *h);
    h->fd = fd; h->length = length;
    return h;
}

int InternetCloseHandle(Handle *h)
{
    if (h->fd >= 0) close(h->fd);
    free(h);
    return 1;
}

/* Only the Content-Length, as text; a buffer too small gets the length it needs. */
int HttpQueryInfo(Handle *h, unsigned level, char *buffer, unsigned *bufferLength, unsigned *index)
{
    char text[32];
    unsigned need;
    if (level != HTTP_QUERY_CONTENT_LENGTH || h->length < 0) { errno = ERROR_HTTP_HEADER_NOT_FOUND; return 0; }
    need = snprintf(text, sizeof text, "%ld", h->length) + 1;
    if (*bufferLength < need) { *bufferLength = need; errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memcpy(buffer, text, need);
    *bufferLength = need - 1;
    return 1;
}

int InternetReadFile(Handle *h, unsigned char *buffer, unsigned toRead, unsigned *read)
{
    ssize_t n = recv(h->fd, buffer, toRead, 0);
    *read = n > 0 ? (unsigned)n : 0;
    return n >= 0;
}

void *FindFirstUrlCacheEntry(const char *pattern, void *info, unsigned *size) { return fail(ERROR_NO_MORE_ITEMS); }
int FindNextUrlCacheEntry(void *find, void *info, unsigned *size) { errno = ERROR_NO_MORE_ITEMS; return 0; }
int FindCloseUrlCache(void *find) { return 1; }
int DeleteUrlCacheEntry(const char *url) { errno = ERROR_FILE_NOT_FOUND; return 0; }
