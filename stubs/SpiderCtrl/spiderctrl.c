/*
 * Stand-in for SpiderCtrl.dll, the camera's native Windows library, which no machine here has.
 * Built as libSpiderCtrl.so and loaded by both programs through the <dllmap> in their App.config.
 * It holds only the members that StreamingCS and TestTriggerCS call. Every value comes from the
 * camera it talks to (stubs/camera speaks the same small line protocol, see README.md), and the
 * window messages go to the form through X11, the way Mono's Windows Forms receives posted messages.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <stdarg.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>
#include <X11/Xlib.h>

#define WM_USER 0x400
#define WM_STREAM (WM_USER + 735)
#define WM_TRIGGER (WM_USER + 737)

/* ENUM_CTRL_RESULT_CODE */
enum {
    E_OK = 0, E_INVALID_CAMERA_HANDLE = 1, E_NULL_ARGUMENT = 3, E_FAILED_FIND_ID = 4,
    E_FAILED_FIND_INDEX = 5, E_FAILED_SEND_PACKET = 6, E_FAILED_PARSING_RESPONSE = 7,
    E_NOT_SUPPORTED = 9, E_BAD_REQUEST = 10, E_FAIL = 11, E_INVALID_SERVER_HANDLE = 12,
    E_FAILED_CREATE_SOCK = 13, E_NODATA = 14, E_FAILED_CONNECT = 15, E_FAILED_WAIT_RESPONSE = 17
};
/* ENUM_DATA_TYPE / Spider.FRAME_INFO */
enum { DATA_JPEG = 1, DATA_H264_I = 4, DATA_MPEG4_I = 6, INFO_SIZECHANGED = 200, INFO_CONNECT_FAILED = 201 };
/* ENUM_SERVER_STATUS */
enum { SERVER_RECVDATA, SERVER_CLOSED, SERVER_FAIL_CREATE_SOCKET, SERVER_FAIL_OPEN_PORT, SERVER_FAIL_START };
/* VIDEO_CODEC_TYPE */
enum { VIDEOCODEC_MP4V = 1, VIDEOCODEC_JPEG = 2, VIDEOCODEC_H264 = 3 };

#define QUEUE_MAX 16
#define CONTROL_TIMEOUT_SEC 3

#pragma pack(push, 1)
typedef struct {
    uint16_t nsRtspPortNo;
    uint32_t nMaxPacketSize, nAudioPacketLength, nAudioInboundPacketLength;
    uint16_t nsAudioInboundPortNo, nsAudioSrcPortNo, nsVideoSrcPortNo, nsTransportProtocolMask, nsUniEnble, nsUniRtpType;
    char strInterfaceID[10];
    uint16_t nsMultiEnable, nsUserTriggerThreshold;
    char strMultiDestIpAddr[20];
    uint16_t nsMultiVideoDestPortNo, nsMultiAudioDestPortNo;
    char strMultiDestIpAddrV6[20];
    uint16_t nsTTL, nsSecuEnable;
} ST_SPIDER_STREAM_TRANSPORT;
typedef struct {
    char strVideoChannelID[10];
    uint16_t nsVideoEnable, nsVideoCodecType, nsVideoScanType, nsVideoQCType;
    uint32_t nWidth, nHeight, nOffsetX, nOffsetY;
    uint16_t nsConstBitRate, nsFixedQuality, nsvbrUpCap, nsvbrLowCap, nsMaxFrameRate, nsKeyFrameItv,
        nsRotationDegree, nsMirrorEnable, nsSnapshotImageType;
} ST_SPIDER_STREAM_VIDEO;
typedef struct {
    char strAudioChannelID[10];
    uint16_t nsAudioEnable, nsAudioCompressType, nsAudioInboundCompressType, nsAudioBitRate, nsAudioSampleRate, nsAudioResolution;
} ST_SPIDER_STREAM_AUDIO;
typedef struct {
    char strID[10];
    char strChannelName[50];
    uint16_t nsEnable;
    ST_SPIDER_STREAM_TRANSPORT stTransport;
    ST_SPIDER_STREAM_VIDEO stVideo;
    ST_SPIDER_STREAM_AUDIO stAudio;
} ST_SPIDER_STREAM_INFO;
typedef struct {
    char strIpAddr[20];
    uint32_t nDelay;
    uint16_t nsOnOff, nsPortNo, nsPolarity, nsSource, nsMode, nsParameter, nsTriggerNoiseFilter,
        nsCaptureFileSaving, nsPeriodicIntv, nsCaptureImageFormat, nsGainShutterTableOnOff;
} ST_SPIDER_CUSTOM_TRIGGER_INFO;
typedef struct {
    char strID[10];
    uint32_t nGain, nShutter;
    uint16_t nsIncrement;
} ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO;
#pragma pack(pop)

/* ---------------------------------------------------------------- handles */
enum { KIND_CAMERA = 1, KIND_STREAM, KIND_TRIGGER };

typedef struct object {
    intptr_t id;
    int kind;
    struct object *next;
} object_t;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static object_t *g_objects;
static intptr_t g_next_id = 0x1000;

/* Handles are numbers that are never reused, so a message that names a stopped stream can't
 * reach a newer one. */
static void *register_object(void *obj, int kind)
{
    object_t *o = obj;
    pthread_mutex_lock(&g_lock);
    o->id = g_next_id++;
    o->kind = kind;
    o->next = g_objects;
    g_objects = o;
    pthread_mutex_unlock(&g_lock);
    return (void *)o->id;
}

static void *find_object(void *handle, int kind)
{
    object_t *o;
    pthread_mutex_lock(&g_lock);
    for (o = g_objects; o; o = o->next)
        if (o->id == (intptr_t)handle && o->kind == kind)
            break;
    pthread_mutex_unlock(&g_lock);
    return o;
}

static void unregister_object(object_t *obj)
{
    object_t **p;
    pthread_mutex_lock(&g_lock);
    for (p = &g_objects; *p; p = &(*p)->next)
        if (*p == obj) {
            *p = obj->next;
            break;
        }
    pthread_mutex_unlock(&g_lock);
}

static object_t *first_object(int kind)
{
    object_t *o;
    pthread_mutex_lock(&g_lock);
    for (o = g_objects; o && o->kind != kind; o = o->next)
        ;
    pthread_mutex_unlock(&g_lock);
    return o;
}

/* ---------------------------------------------------------------- window messages */
static pthread_mutex_t g_xlock = PTHREAD_MUTEX_INITIALIZER;
static Display *g_display;
static Atom g_post_atom;

/* Called with g_xlock held. */
static void open_display_locked(void)
{
    if (!g_display) {
        g_display = XOpenDisplay(NULL);
        if (g_display)
            g_post_atom = XInternAtom(g_display, "_SWF_PostMessageAtom", False);
    }
}

static void open_display(void)
{
    pthread_mutex_lock(&g_xlock);
    open_display_locked();
    pthread_mutex_unlock(&g_xlock);
}

/* PostMessage: Mono's X11 driver turns this client message into a message for the window. */
static void post_message(unsigned long hwnd, int msg, long wparam, long lparam)
{
    XEvent ev;
    pthread_mutex_lock(&g_xlock);
    open_display_locked();
    if (g_display && hwnd) {
        memset(&ev, 0, sizeof ev);
        ev.xclient.type = ClientMessage;
        ev.xclient.display = g_display;
        ev.xclient.window = hwnd;
        ev.xclient.message_type = g_post_atom;
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = hwnd;
        ev.xclient.data.l[1] = msg;
        ev.xclient.data.l[2] = wparam;
        ev.xclient.data.l[3] = lparam;
        XSendEvent(g_display, hwnd, False, NoEventMask, &ev);
        XFlush(g_display);
    }
    pthread_mutex_unlock(&g_xlock);
}

/* ---------------------------------------------------------------- camera connection */
typedef struct {
    object_t obj;
    char ip[64];
    int port;
    char user[64], password[64];
} camera_t;

static void copy_text(char *dst, size_t cap, const char *src)
{
    snprintf(dst, cap, "%s", src ? src : "");
}

static int connect_to(const char *ip, int port, int timeout_sec, int *fd_out)
{
    struct sockaddr_in addr;
    struct timeval tv = { timeout_sec, 0 };
    int fd;

    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)port);
    if (!ip || inet_pton(AF_INET, ip, &addr.sin_addr) != 1)
        return E_FAILED_CONNECT;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0)
        return E_FAILED_CREATE_SOCK;
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        close(fd);
        return E_FAILED_CONNECT;
    }
    *fd_out = fd;
    return E_OK;
}

static int send_all(int fd, const void *buf, size_t len)
{
    const char *p = buf;
    while (len > 0) {
        ssize_t n = send(fd, p, len, MSG_NOSIGNAL);
        if (n <= 0)
            return -1;
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

/* 0 when all len bytes came; -1 on end of stream, -2 on a time-out. */
static int recv_all(int fd, void *buf, size_t len)
{
    char *p = buf;
    while (len > 0) {
        ssize_t n = recv(fd, p, len, 0);
        if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK))
            return -2;
        if (n <= 0)
            return -1;
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

static int recv_line(int fd, char *line, size_t cap)
{
    size_t n = 0;
    for (;;) {
        char c;
        int r = recv_all(fd, &c, 1);
        if (r != 0)
            return r;
        if (c == '\n')
            break;
        if (n + 1 < cap)
            line[n++] = c;
    }
    if (n > 0 && line[n - 1] == '\r')
        n--;
    line[n] = 0;
    return 0;
}

/* Reads the camera's "OK ..." or "ERR <reason>" reply; the text after OK goes to args. */
static int read_reply(int fd, char *args, size_t cap)
{
    char line[512];
    int r = recv_line(fd, line, sizeof line);
    if (r == -2)
        return E_FAILED_WAIT_RESPONSE;
    if (r != 0)
        return E_NODATA;
    if (strncmp(line, "OK", 2) == 0 && (line[2] == 0 || line[2] == ' ')) {
        copy_text(args, cap, line[2] ? line + 3 : "");
        return E_OK;
    }
    if (strcmp(line, "ERR index") == 0)
        return E_FAILED_FIND_INDEX;
    if (strcmp(line, "ERR id") == 0)
        return E_FAILED_FIND_ID;
    if (strcmp(line, "ERR unsupported") == 0)
        return E_NOT_SUPPORTED;
    if (strncmp(line, "ERR", 3) == 0)
        return E_FAIL;
    return E_FAILED_PARSING_RESPONSE;
}

/* One request a connection: sends the line, waits up to timeout_sec for the reply. */
static int camera_request(camera_t *cam, int timeout_sec, char *args, size_t cap, const char *fmt, ...)
{
    char req[256];
    va_list ap;
    int fd, res;

    if (!cam)
        return E_INVALID_CAMERA_HANDLE;
    va_start(ap, fmt);
    vsnprintf(req, sizeof req - 1, fmt, ap);
    va_end(ap);
    strcat(req, "\n");
    res = connect_to(cam->ip, cam->port, timeout_sec, &fd);
    if (res != E_OK)
        return res;
    if (send_all(fd, req, strlen(req)) != 0)
        res = E_FAILED_SEND_PACKET;
    else
        res = read_reply(fd, args, cap);
    close(fd);
    return res;
}

#define CAMERA(h) ((camera_t *)find_object((h), KIND_CAMERA))

void *SPIDER_CreateCameraHandle(const char *ipaddr, int nHTTPPort, const char *userid, const char *password)
{
    char args[64];
    camera_t probe, *cam;

    if (!ipaddr || !*ipaddr)
        return NULL;
    memset(&probe, 0, sizeof probe);
    copy_text(probe.ip, sizeof probe.ip, ipaddr);
    probe.port = nHTTPPort;
    copy_text(probe.user, sizeof probe.user, userid);
    copy_text(probe.password, sizeof probe.password, password);
    if (camera_request(&probe, CONTROL_TIMEOUT_SEC, args, sizeof args, "HELLO") != E_OK)
        return NULL;
    cam = malloc(sizeof *cam);
    if (!cam)
        return NULL;
    *cam = probe;
    return register_object(cam, KIND_CAMERA);
}

int SPIDER_DestroyCameraHandle(void *hCamera)
{
    camera_t *cam = CAMERA(hCamera);
    if (!cam)
        return E_INVALID_CAMERA_HANDLE;
    unregister_object(&cam->obj);
    free(cam);
    return E_OK;
}

int SPIDER_GetStreamCount(void *hCamera)
{
    char args[64];
    int count = 0;
    if (camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "COUNT") != E_OK)
        return 0;
    return sscanf(args, "%d", &count) == 1 && count > 0 ? count : 0;
}

static int codec_type(const char *codec)
{
    if (strcmp(codec, "mjpeg") == 0)
        return VIDEOCODEC_JPEG;
    if (strcmp(codec, "h264") == 0)
        return VIDEOCODEC_H264;
    if (strcmp(codec, "mpeg4") == 0)
        return VIDEOCODEC_MP4V;
    return 0;
}

/* The camera's "INFO n" reply: codec width height fps name */
static int channel_video(void *hCamera, int nStreamIndex, ST_SPIDER_STREAM_VIDEO *video, char *name, size_t name_cap)
{
    char args[256], codec[32], chname[64] = "";
    unsigned w, h, fps;
    int res = camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "INFO %d", nStreamIndex);
    if (res != E_OK)
        return res;
    if (sscanf(args, "%31s %u %u %u %63s", codec, &w, &h, &fps, chname) < 4)
        return E_FAILED_PARSING_RESPONSE;
    memset(video, 0, sizeof *video);
    snprintf(video->strVideoChannelID, sizeof video->strVideoChannelID, "%d", nStreamIndex);
    video->nsVideoEnable = 1;
    video->nsVideoCodecType = (uint16_t)codec_type(codec);
    video->nWidth = w;
    video->nHeight = h;
    video->nsMaxFrameRate = (uint16_t)fps;
    if (name)
        copy_text(name, name_cap, chname);
    return E_OK;
}

int SPIDER_GetStreamInfo(void *hCamera, int nStreamIndex, ST_SPIDER_STREAM_INFO *pInfo)
{
    ST_SPIDER_STREAM_INFO info;
    int res;
    if (!pInfo)
        return E_NULL_ARGUMENT;
    memset(&info, 0, sizeof info);
    res = channel_video(hCamera, nStreamIndex, &info.stVideo, info.strChannelName, sizeof info.strChannelName);
    if (res != E_OK)
        return res;
    snprintf(info.strID, sizeof info.strID, "%d", nStreamIndex);
    info.nsEnable = 1;
    *pInfo = info;
    return E_OK;
}

int SPIDER_GetStreamVideoInfo(void *hCamera, int nStreamIndex, ST_SPIDER_STREAM_VIDEO *pInfo)
{
    ST_SPIDER_STREAM_VIDEO video;
    int res;
    if (!pInfo)
        return E_NULL_ARGUMENT;
    res = channel_video(hCamera, nStreamIndex, &video, NULL, 0);
    if (res == E_OK)
        *pInfo = video;
    return res;
}

/* URL is the caller's buffer of 250 characters; it is emptied when the camera gives no URL. */
int SPIDER_GetStreamingURL(void *hCamera, int nStreamIndex, char *URL)
{
    char args[256];
    int res;
    if (!URL)
        return E_NULL_ARGUMENT;
    res = camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "URL %d", nStreamIndex);
    copy_text(URL, 250, res == E_OK ? args : "");
    return res;
}

/* ---------------------------------------------------------------- AVI recording */
typedef struct {
    FILE *f;
    uint32_t width, height, frame_bytes, fps, frames;
    uint32_t *index; /* offset and size of each frame chunk, from the 'movi' fourcc */
    uint32_t index_cap;
    uint32_t movi_bytes;
} avi_t;

#define AVI_HEADER_BYTES 224

static void put32(unsigned char **p, uint32_t v)
{
    (*p)[0] = v & 0xff; (*p)[1] = (v >> 8) & 0xff; (*p)[2] = (v >> 16) & 0xff; (*p)[3] = v >> 24;
    *p += 4;
}

static void put4cc(unsigned char **p, const char *cc)
{
    memcpy(*p, cc, 4);
    *p += 4;
}

/* RIFF header, hdrl list (avih, strl with strh and strf) and the movi list header. */
static void avi_write_header(avi_t *avi)
{
    unsigned char buf[AVI_HEADER_BYTES], *p = buf;
    uint32_t riff_size = 4 + (8 + 192) + (12 + avi->movi_bytes) + (8 + 16 * avi->frames);
    memset(buf, 0, sizeof buf);
    put4cc(&p, "RIFF"); put32(&p, riff_size); put4cc(&p, "AVI ");
    put4cc(&p, "LIST"); put32(&p, 192); put4cc(&p, "hdrl");
    put4cc(&p, "avih"); put32(&p, 56);
    put32(&p, 1000000 / avi->fps); put32(&p, avi->frame_bytes * avi->fps); put32(&p, 0);
    put32(&p, 0x10 /* AVIF_HASINDEX */); put32(&p, avi->frames); put32(&p, 0); put32(&p, 1);
    put32(&p, avi->frame_bytes); put32(&p, avi->width); put32(&p, avi->height);
    p += 16;
    put4cc(&p, "LIST"); put32(&p, 116); put4cc(&p, "strl");
    put4cc(&p, "strh"); put32(&p, 56);
    put4cc(&p, "vids"); put4cc(&p, "DIB "); put32(&p, 0); put32(&p, 0); put32(&p, 0);
    put32(&p, 1); put32(&p, avi->fps); put32(&p, 0); put32(&p, avi->frames);
    put32(&p, avi->frame_bytes); put32(&p, 0xffffffff); put32(&p, 0);
    put32(&p, 0); put32(&p, (avi->height << 16) | (avi->width & 0xffff)); /* rcFrame 0,0,w,h */
    put4cc(&p, "strf"); put32(&p, 40);
    put32(&p, 40); put32(&p, avi->width); put32(&p, avi->height); put32(&p, 1 | (24 << 16));
    put32(&p, 0 /* BI_RGB */); put32(&p, avi->frame_bytes);
    p += 16;
    put4cc(&p, "LIST"); put32(&p, 4 + avi->movi_bytes); put4cc(&p, "movi");
    fseek(avi->f, 0, SEEK_SET);
    fwrite(buf, 1, sizeof buf, avi->f);
}

static avi_t *avi_open(const char *path, uint32_t width, uint32_t height, uint32_t frame_bytes, uint32_t fps)
{
    char name[1024];
    char *c;
    avi_t *avi;
    copy_text(name, sizeof name, path);
    for (c = name; *c; c++)
        if (*c == '\\')
            *c = '/';
    avi = calloc(1, sizeof *avi);
    if (!avi)
        return NULL;
    avi->f = fopen(name, "wb");
    if (!avi->f) {
        free(avi);
        return NULL;
    }
    avi->width = width;
    avi->height = height;
    avi->frame_bytes = frame_bytes;
    avi->fps = fps ? fps : 1;
    avi_write_header(avi);
    return avi;
}

static void avi_add_frame(avi_t *avi, const unsigned char *data, uint32_t len)
{
    unsigned char hdr[8], *p = hdr;
    if (len != avi->frame_bytes)
        return; /* a frame of another size doesn't belong in this file */
    if (avi->frames * 2 + 2 > avi->index_cap) {
        uint32_t cap = avi->index_cap ? avi->index_cap * 2 : 256;
        uint32_t *grown = realloc(avi->index, cap * sizeof *grown);
        if (!grown)
            return;
        avi->index = grown;
        avi->index_cap = cap;
    }
    put4cc(&p, "00db");
    put32(&p, len);
    fseek(avi->f, 0, SEEK_END);
    fwrite(hdr, 1, 8, avi->f);
    fwrite(data, 1, len, avi->f);
    avi->index[avi->frames * 2] = 4 + avi->movi_bytes;
    avi->index[avi->frames * 2 + 1] = len;
    avi->movi_bytes += 8 + len;
    avi->frames++;
}

static void avi_close(avi_t *avi)
{
    unsigned char entry[16], *p;
    uint32_t i;
    fseek(avi->f, 0, SEEK_END);
    p = entry;
    put4cc(&p, "idx1");
    put32(&p, 16 * avi->frames);
    fwrite(entry, 1, 8, avi->f);
    for (i = 0; i < avi->frames; i++) {
        p = entry;
        put4cc(&p, "00db");
        put32(&p, 0x10 /* AVIIF_KEYFRAME */);
        put32(&p, avi->index[i * 2]);
        put32(&p, avi->index[i * 2 + 1]);
        fwrite(entry, 1, 16, avi->f);
    }
    avi_write_header(avi);
    fclose(avi->f);
    free(avi->index);
    free(avi);
}

/* ---------------------------------------------------------------- streaming */
typedef struct item {
    int type;
    uint32_t len, width, height;
    unsigned char *data;
    struct item *next;
} item_t;

typedef struct {
    object_t obj;
    unsigned long hwnd;
    char host[64];
    int port;
    char request[128];
    int decompress_type;
    int fd;
    int running, stopping;
    pthread_t thread;
    pthread_mutex_t lock;
    item_t *head, *tail;
    int queued;
    int frame_type;
    uint32_t fps;
    uint32_t width, height;         /* size of the frames arriving now */
    uint32_t out_width, out_height; /* size as the caller has been told it */
    avi_t *avi;
} stream_t;

#define STREAM(h) ((stream_t *)find_object((h), KIND_STREAM))

/* Rows as a bottom-up 24-bit DIB: blue, green, red, each row padded to 4 bytes. */
static uint32_t dib_stride(uint32_t width)
{
    return (width * 3 + 3) & ~3u;
}

static void free_items(item_t *it)
{
    while (it) {
        item_t *next = it->next;
        free(it->data);
        free(it);
        it = next;
    }
}

/* Called with s->lock held. A full queue drops its oldest frame; notices are always kept. */
static void push_item(stream_t *s, item_t *it)
{
    if (it->data && s->queued >= QUEUE_MAX) {
        item_t **p;
        for (p = &s->head; *p; p = &(*p)->next)
            if ((*p)->data) {
                item_t *old = *p;
                *p = old->next;
                old->next = NULL;
                free_items(old);
                s->queued--;
                break;
            }
        for (s->tail = s->head; s->tail && s->tail->next; s->tail = s->tail->next)
            ;
    }
    if (s->tail)
        s->tail->next = it;
    else
        s->head = it;
    s->tail = it;
    s->queued++;
}

static void push_notice(stream_t *s, int type, uint32_t width, uint32_t height)
{
    item_t *it = calloc(1, sizeof *it);
    if (!it)
        return;
    it->type = type;
    it->width = width;
    it->height = height;
    pthread_mutex_lock(&s->lock);
    push_item(s, it);
    pthread_mutex_unlock(&s->lock);
    post_message(s->hwnd, WM_STREAM, (long)s->obj.id, 0);
}

/* The camera sends "FRAME w h" and then w*h*3 bytes of RGB, top row first. */
static void *stream_reader(void *arg)
{
    stream_t *s = arg;
    char line[128];
    unsigned char *rgb = NULL;
    size_t rgb_cap = 0;

    for (;;) {
        unsigned w, h, x, y;
        uint32_t stride;
        item_t *it;
        if (recv_line(s->fd, line, sizeof line) != 0 || sscanf(line, "FRAME %u %u", &w, &h) != 2 ||
            w == 0 || h == 0 || w > 8192 || h > 8192)
            break;
        if ((size_t)w * h * 3 > rgb_cap) {
            free(rgb);
            rgb_cap = (size_t)w * h * 3;
            rgb = malloc(rgb_cap);
            if (!rgb)
                break;
        }
        if (recv_all(s->fd, rgb, (size_t)w * h * 3) != 0)
            break;
        stride = dib_stride(w);
        it = calloc(1, sizeof *it);
        if (!it || !(it->data = calloc(1, (size_t)stride * h))) {
            free(it);
            break;
        }
        for (y = 0; y < h; y++) {
            const unsigned char *src = rgb + (size_t)(h - 1 - y) * w * 3;
            unsigned char *dst = it->data + (size_t)y * stride;
            for (x = 0; x < w; x++) {
                dst[x * 3] = src[x * 3 + 2];
                dst[x * 3 + 1] = src[x * 3 + 1];
                dst[x * 3 + 2] = src[x * 3];
            }
        }
        it->type = s->frame_type;
        it->len = stride * h;
        it->width = w;
        it->height = h;
        if (w != s->width || h != s->height) {
            s->width = w;
            s->height = h;
            push_notice(s, INFO_SIZECHANGED, w, h);
        }
        pthread_mutex_lock(&s->lock);
        if (s->avi)
            avi_add_frame(s->avi, it->data, it->len);
        push_item(s, it);
        pthread_mutex_unlock(&s->lock);
        post_message(s->hwnd, WM_STREAM, (long)s->obj.id, 0);
    }
    free(rgb);
    if (!s->stopping)
        push_notice(s, INFO_CONNECT_FAILED, s->width, s->height);
    return NULL;
}

void SPIDER_InitStreaming(void)
{
    open_display();
}

int SPIDER_StopStreaming(void *hStream);
int SPIDER_DestroyStreamingHandle(void *hStream);

/* Ends every stream still open. */
void SPIDER_UninitStreaming(void)
{
    object_t *o;
    while ((o = first_object(KIND_STREAM)) != NULL) {
        SPIDER_StopStreaming((void *)o->id);
        SPIDER_DestroyStreamingHandle((void *)o->id);
    }
}

/* rtsp: the address is the channel's URL, rtsp://host:port/path. http (transport 2): the address
 * is the camera's, and the channel comes over its HTTP port. */
void *SPIDER_CreateStreamingHandle(unsigned long hNotifyWnd, void *hNotifyEvent, const char *rtspAddress,
                                   const char *UserID, const char *Password, int nTransportType,
                                   int nDecompressType, int nChannelIndex, int nHTTPPort)
{
    stream_t *s;
    char host[64], path[96];
    int port = 554;

    (void)hNotifyEvent; (void)UserID; (void)Password;
    if (!rtspAddress || !*rtspAddress)
        return NULL;
    s = calloc(1, sizeof *s);
    if (!s)
        return NULL;
    if (nTransportType == 2) {
        copy_text(s->host, sizeof s->host, rtspAddress);
        s->port = nHTTPPort;
        snprintf(s->request, sizeof s->request, "HTTP %d\n", nChannelIndex);
    } else if (sscanf(rtspAddress, "rtsp://%63[^:/]:%d%95s", host, &port, path) == 3 ||
               (port = 554, sscanf(rtspAddress, "rtsp://%63[^:/]%95s", host, path) == 2)) {
        copy_text(s->host, sizeof s->host, host);
        s->port = port;
        snprintf(s->request, sizeof s->request, "RTSP %s %s\n", path, nTransportType == 1 ? "tcp" : "udp");
    } else {
        free(s);
        return NULL;
    }
    s->hwnd = hNotifyWnd;
    s->decompress_type = nDecompressType;
    s->fd = -1;
    pthread_mutex_init(&s->lock, NULL);
    return register_object(s, KIND_STREAM);
}

/* Connects and reads the camera's "OK codec width height fps" before frames follow. */
int SPIDER_StartStreaming(void *hStream)
{
    stream_t *s = STREAM(hStream);
    char args[128], codec[32];
    unsigned w, h, fps;
    int res;
    struct timeval none = { 0, 0 };

    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    if (s->running)
        return E_OK;
    res = connect_to(s->host, s->port, CONTROL_TIMEOUT_SEC, &s->fd);
    if (res != E_OK)
        return res;
    if (send_all(s->fd, s->request, strlen(s->request)) != 0)
        res = E_FAILED_SEND_PACKET;
    else if ((res = read_reply(s->fd, args, sizeof args)) == E_OK &&
             sscanf(args, "%31s %u %u %u", codec, &w, &h, &fps) != 4)
        res = E_FAILED_PARSING_RESPONSE;
    if (res != E_OK) {
        close(s->fd);
        s->fd = -1;
        return res;
    }
    setsockopt(s->fd, SOL_SOCKET, SO_RCVTIMEO, &none, sizeof none);
    s->frame_type = codec_type(codec) == VIDEOCODEC_JPEG ? DATA_JPEG
                  : codec_type(codec) == VIDEOCODEC_H264 ? DATA_H264_I : DATA_MPEG4_I;
    s->fps = fps;
    s->width = s->out_width = w;
    s->height = s->out_height = h;
    s->stopping = 0;
    push_notice(s, INFO_SIZECHANGED, w, h);
    if (pthread_create(&s->thread, NULL, stream_reader, s) != 0) {
        close(s->fd);
        s->fd = -1;
        return E_FAIL;
    }
    s->running = 1;
    return E_OK;
}

int SPIDER_StopAVIWrite(void *hStream);

int SPIDER_StopStreaming(void *hStream)
{
    stream_t *s = STREAM(hStream);
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    if (s->running) {
        s->stopping = 1;
        shutdown(s->fd, SHUT_RDWR);
        pthread_join(s->thread, NULL);
        close(s->fd);
        s->fd = -1;
        s->running = 0;
    }
    SPIDER_StopAVIWrite(hStream);
    pthread_mutex_lock(&s->lock);
    free_items(s->head);
    s->head = s->tail = NULL;
    s->queued = 0;
    pthread_mutex_unlock(&s->lock);
    return E_OK;
}

int SPIDER_DestroyStreamingHandle(void *hStream)
{
    stream_t *s = STREAM(hStream);
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    SPIDER_StopStreaming(hStream);
    unregister_object(&s->obj);
    pthread_mutex_destroy(&s->lock);
    free(s);
    return E_OK;
}

int SPIDER_GetResolution(void *hStream, uint32_t *pWidth, uint32_t *pHeight)
{
    stream_t *s = STREAM(hStream);
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    if (!pWidth || !pHeight)
        return E_NULL_ARGUMENT;
    pthread_mutex_lock(&s->lock);
    *pWidth = s->out_width;
    *pHeight = s->out_height;
    pthread_mutex_unlock(&s->lock);
    return E_OK;
}

/* Hands over the oldest item; pFrameData must hold the frame (stride x height bytes). */
int SPIDER_GetFrameData(void *hStream, int *pnDataType, uint32_t *pnFrameLength, unsigned char *pFrameData, int *pbAudio)
{
    stream_t *s = STREAM(hStream);
    item_t *it;
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    if (!pnDataType || !pnFrameLength || !pFrameData || !pbAudio)
        return E_NULL_ARGUMENT;
    pthread_mutex_lock(&s->lock);
    it = s->head;
    if (it) {
        s->head = it->next;
        if (!s->head)
            s->tail = NULL;
        s->queued--;
        it->next = NULL;
        s->out_width = it->width;
        s->out_height = it->height;
    }
    pthread_mutex_unlock(&s->lock);
    if (!it)
        return E_NODATA;
    *pnDataType = it->type;
    *pnFrameLength = it->len;
    *pbAudio = 0;
    if (it->data)
        memcpy(pFrameData, it->data, it->len);
    free_items(it);
    return E_OK;
}

/* Every frame received from now until the stop goes into the file, at the stream's size. */
int SPIDER_StartAVIWrite(void *hStream, const char *pstrFileName)
{
    stream_t *s = STREAM(hStream);
    int res = E_OK;
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    if (!pstrFileName || !*pstrFileName)
        return E_NULL_ARGUMENT;
    pthread_mutex_lock(&s->lock);
    if (!s->running || s->avi)
        res = E_FAIL;
    else if (!(s->avi = avi_open(pstrFileName, s->width, s->height, dib_stride(s->width) * s->height, s->fps)))
        res = E_FAIL;
    pthread_mutex_unlock(&s->lock);
    return res;
}

int SPIDER_StopAVIWrite(void *hStream)
{
    stream_t *s = STREAM(hStream);
    if (!s)
        return E_INVALID_CAMERA_HANDLE;
    pthread_mutex_lock(&s->lock);
    if (s->avi)
        avi_close(s->avi);
    s->avi = NULL;
    pthread_mutex_unlock(&s->lock);
    return E_OK;
}

int SPIDER_IsAVIWriting(void *hStream)
{
    stream_t *s = STREAM(hStream);
    int writing;
    if (!s)
        return 0;
    pthread_mutex_lock(&s->lock);
    writing = s->avi != NULL;
    pthread_mutex_unlock(&s->lock);
    return writing;
}

/* ---------------------------------------------------------------- trigger server */
typedef struct image {
    char cam_ip[64];
    char file_name[100];
    uint32_t size;
    unsigned char *data;
    struct image *next;
} image_t;

typedef struct {
    object_t obj;
    unsigned long hwnd;
    int port;
    int fd;
    int status; /* SERVER_RECVDATA while the listener stands, else what failed */
    int stopping;
    pthread_t thread;
    pthread_mutex_t lock;
    image_t *head, *tail;
} trigger_t;

#define TRIGGER(h) ((trigger_t *)find_object((h), KIND_TRIGGER))

static void free_images(image_t *img)
{
    while (img) {
        image_t *next = img->next;
        free(img->data);
        free(img);
        img = next;
    }
}

/* One image a connection: "<file name> <size>" and then the file's bytes. */
static void receive_image(trigger_t *t, int fd, const struct sockaddr_in *from)
{
    char line[256], name[100];
    unsigned size;
    image_t *img;
    struct timeval tv = { CONTROL_TIMEOUT_SEC, 0 };

    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    if (recv_line(fd, line, sizeof line) != 0 || sscanf(line, "%99s %u", name, &size) != 2 || size > (64u << 20))
        return;
    img = calloc(1, sizeof *img);
    if (!img || !(img->data = malloc(size ? size : 1)) || recv_all(fd, img->data, size) != 0) {
        free_images(img);
        return;
    }
    inet_ntop(AF_INET, &from->sin_addr, img->cam_ip, sizeof img->cam_ip);
    copy_text(img->file_name, sizeof img->file_name, name);
    img->size = size;
    pthread_mutex_lock(&t->lock);
    if (t->tail)
        t->tail->next = img;
    else
        t->head = img;
    t->tail = img;
    pthread_mutex_unlock(&t->lock);
    send_all(fd, "OK\n", 3);
    post_message(t->hwnd, WM_TRIGGER, (long)t->obj.id, SERVER_RECVDATA);
}

static void *trigger_thread(void *arg)
{
    trigger_t *t = arg;
    if (t->status != SERVER_RECVDATA) {
        post_message(t->hwnd, WM_TRIGGER, (long)t->obj.id, t->status);
        return NULL;
    }
    for (;;) {
        struct sockaddr_in from;
        socklen_t len = sizeof from;
        int fd = accept(t->fd, (struct sockaddr *)&from, &len);
        if (t->stopping) {
            if (fd >= 0)
                close(fd);
            break;
        }
        if (fd < 0) {
            if (errno == EINTR || errno == ECONNABORTED)
                continue;
            post_message(t->hwnd, WM_TRIGGER, (long)t->obj.id, SERVER_CLOSED);
            break;
        }
        receive_image(t, fd, &from);
        close(fd);
    }
    return NULL;
}

void SPIDER_InitTriggerServer(void)
{
    open_display();
}

int SPIDER_StopTriggerServer(void *hTrigger);

/* Stops every trigger server still running. */
void SPIDER_UninitTriggerServer(void)
{
    object_t *o;
    while ((o = first_object(KIND_TRIGGER)) != NULL)
        SPIDER_StopTriggerServer((void *)o->id);
}

/* The listener is opened here; its thread reports a socket or port that failed. */
void *SPIDER_StartTriggerServer(unsigned long hNotifyWnd, int nPort)
{
    struct sockaddr_in addr;
    int one = 1;
    trigger_t *t = calloc(1, sizeof *t);
    void *handle;

    if (!t)
        return NULL;
    t->hwnd = hNotifyWnd;
    t->port = nPort;
    pthread_mutex_init(&t->lock, NULL);
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)nPort);
    addr.sin_addr.s_addr = htonl(INADDR_ANY);
    t->fd = socket(AF_INET, SOCK_STREAM, 0);
    if (t->fd < 0)
        t->status = SERVER_FAIL_CREATE_SOCKET;
    else if (setsockopt(t->fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one) != 0 ||
             bind(t->fd, (struct sockaddr *)&addr, sizeof addr) != 0)
        t->status = SERVER_FAIL_OPEN_PORT;
    else if (listen(t->fd, 8) != 0)
        t->status = SERVER_FAIL_START;
    handle = register_object(t, KIND_TRIGGER);
    if (pthread_create(&t->thread, NULL, trigger_thread, t) != 0) {
        unregister_object(&t->obj);
        if (t->fd >= 0)
            close(t->fd);
        pthread_mutex_destroy(&t->lock);
        free(t);
        return NULL;
    }
    return handle;
}

int SPIDER_StopTriggerServer(void *hTrigger)
{
    trigger_t *t = TRIGGER(hTrigger);
    if (!t)
        return E_INVALID_SERVER_HANDLE;
    unregister_object(&t->obj);
    t->stopping = 1;
    if (t->fd >= 0)
        shutdown(t->fd, SHUT_RDWR);
    pthread_join(t->thread, NULL);
    if (t->fd >= 0)
        close(t->fd);
    free_images(t->head);
    pthread_mutex_destroy(&t->lock);
    free(t);
    return E_OK;
}

int SPIDER_GetTriggerPortNumber(void *hTrigger, int *pnPort)
{
    trigger_t *t = TRIGGER(hTrigger);
    if (!t)
        return E_INVALID_SERVER_HANDLE;
    if (!pnPort)
        return E_NULL_ARGUMENT;
    *pnPort = t->port;
    return E_OK;
}

/* With file_data NULL: the oldest image's sender, name and size, and it stays queued. With a
 * buffer of *file_size bytes: the bytes too, and it leaves the queue. Strings fit 100 chars. */
int SPIDER_GetTriggerImage(void *hTrigger, char *cam_ip, char *file_name, uint32_t *file_size, unsigned char *file_data)
{
    trigger_t *t = TRIGGER(hTrigger);
    image_t *img;
    if (!t)
        return E_INVALID_SERVER_HANDLE;
    if (!file_size)
        return E_NULL_ARGUMENT;
    pthread_mutex_lock(&t->lock);
    img = t->head;
    if (img && file_data) {
        t->head = img->next;
        img->next = NULL;
        if (!t->head)
            t->tail = NULL;
    }
    pthread_mutex_unlock(&t->lock);
    if (!img)
        return E_NODATA;
    if (cam_ip)
        copy_text(cam_ip, 100, img->cam_ip);
    if (file_name)
        copy_text(file_name, 100, img->file_name);
    if (file_data) {
        if (*file_size > img->size)
            *file_size = img->size;
        memcpy(file_data, img->data, *file_size);
        free_images(img);
    } else {
        *file_size = img->size;
    }
    return E_OK;
}

/* ---------------------------------------------------------------- camera's trigger settings */
/* The camera's "TRIGGER" reply: address delay onoff port polarity source mode parameter
 * noisefilter filesaving periodic format table */
int SPIDER_GetCustomTriggerInfo(void *hCamera, ST_SPIDER_CUSTOM_TRIGGER_INFO *pInfo)
{
    char args[256], ip[20];
    unsigned v[12];
    ST_SPIDER_CUSTOM_TRIGGER_INFO info;
    int res;
    if (!pInfo)
        return E_NULL_ARGUMENT;
    res = camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "TRIGGER");
    if (res != E_OK)
        return res;
    if (sscanf(args, "%19s %u %u %u %u %u %u %u %u %u %u %u %u", ip, &v[0], &v[1], &v[2], &v[3], &v[4],
               &v[5], &v[6], &v[7], &v[8], &v[9], &v[10], &v[11]) != 13)
        return E_FAILED_PARSING_RESPONSE;
    memset(&info, 0, sizeof info);
    copy_text(info.strIpAddr, sizeof info.strIpAddr, ip);
    info.nDelay = v[0];
    info.nsOnOff = (uint16_t)v[1];
    info.nsPortNo = (uint16_t)v[2];
    info.nsPolarity = (uint16_t)v[3];
    info.nsSource = (uint16_t)v[4];
    info.nsMode = (uint16_t)v[5];
    info.nsParameter = (uint16_t)v[6];
    info.nsTriggerNoiseFilter = (uint16_t)v[7];
    info.nsCaptureFileSaving = (uint16_t)v[8];
    info.nsPeriodicIntv = (uint16_t)v[9];
    info.nsCaptureImageFormat = (uint16_t)v[10];
    info.nsGainShutterTableOnOff = (uint16_t)v[11];
    *pInfo = info;
    return E_OK;
}

/* The camera captures its picture and sends it to its trigger server before it answers. */
int SPIDER_SetCustomTriggerSoftwareEvent(void *hCamera, int nTimeOut)
{
    char args[64];
    return camera_request(CAMERA(hCamera), nTimeOut > 0 ? nTimeOut : CONTROL_TIMEOUT_SEC, args, sizeof args, "SOFTTRIGGER");
}

int SPIDER_GetCustomTriggerParamCount(void *hCamera)
{
    char args[64];
    int count = 0;
    if (camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "PARAMCOUNT") != E_OK)
        return 0;
    return sscanf(args, "%d", &count) == 1 && count > 0 ? count : 0;
}

/* The camera's "PARAM n" reply: id gain shutter increment */
int SPIDER_GetCustomTriggerParamInfo(void *hCamera, int nIndex, ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO *pInfo)
{
    char args[128], id[10];
    unsigned gain, shutter, increment;
    ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO info;
    int res;
    if (!pInfo)
        return E_NULL_ARGUMENT;
    res = camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "PARAM %d", nIndex);
    if (res != E_OK)
        return res;
    if (sscanf(args, "%9s %u %u %u", id, &gain, &shutter, &increment) != 4)
        return E_FAILED_PARSING_RESPONSE;
    memset(&info, 0, sizeof info);
    copy_text(info.strID, sizeof info.strID, id);
    info.nGain = gain;
    info.nShutter = shutter;
    info.nsIncrement = (uint16_t)increment;
    *pInfo = info;
    return E_OK;
}

/* The camera finds the set by its ID. */
int SPIDER_SetCustomTriggerParamInfo(void *hCamera, ST_SPIDER_CUSTOM_TRIGGER_PARAM_INFO stInfo)
{
    char args[64], id[sizeof stInfo.strID + 1];
    memcpy(id, stInfo.strID, sizeof stInfo.strID);
    id[sizeof stInfo.strID] = 0;
    if (!*id || strchr(id, ' '))
        return E_FAILED_FIND_ID;
    return camera_request(CAMERA(hCamera), CONTROL_TIMEOUT_SEC, args, sizeof args, "SETPARAM %s %u %u %u", id,
                          stInfo.nGain, stInfo.nShutter, (unsigned)stInfo.nsIncrement);
}

/* Mean brightness that the camera measures over the rectangle of its current picture. */
int SPIDER_GetCustomBright(void *hCamera, int x, int y, int w, int h, int *pnbrightness, int nTimeOut)
{
    char args[64];
    int res, value;
    if (!pnbrightness)
        return E_NULL_ARGUMENT;
    res = camera_request(CAMERA(hCamera), nTimeOut > 0 ? nTimeOut : CONTROL_TIMEOUT_SEC, args, sizeof args,
                         "BRIGHT %d %d %d %d", x, y, w, h);
    if (res != E_OK)
        return res;
    if (sscanf(args, "%d", &value) != 1)
        return E_FAILED_PARSING_RESPONSE;
    *pnbrightness = value;
    return E_OK;
}
