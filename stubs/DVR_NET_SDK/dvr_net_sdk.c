/* Stand-in for the camera maker's native SDK, DVR_NET_SDK (not to be had): exactly the functions that
 * DevSdkByCS.DevSdkHelper declares, with the SDK's struct layouts (Pack 4). It talks to the camera
 * stand-in (stubs/FendatorCamera) in plain text lines over TCP, one connection for a login session,
 * one for each subscription and one for each live stream. Built into libDVR_NET_SDK.so by
 * DVR_NET_SDK.targets. */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;

enum
{
    NET_SDK_PASSWORD_ERROR = 1,
    NET_SDK_NOINIT = 3,
    NET_SDK_CHANNEL_ERROR = 4,
    NET_SDK_NETWORK_FAIL_CONNECT = 8,
    NET_SDK_NETWORK_SEND_ERROR = 10,
    NET_SDK_NETWORK_RECV_ERROR = 11,
    NET_SDK_PARAMETER_ERROR = 20,
    NET_SDK_MAX_NUM = 49,
};

#pragma pack(push, 4)
typedef struct
{
    unsigned char localVideoInputNum, audioInputNum, sensorInputNum, sensorOutputNum;
    unsigned int displayResolutionMask;
    unsigned char videoOuputNum, netVideoOutputNum, netVideoInputNum, IVSNum, presetNumOneCH, cruiseNumOneCH,
        presetNumOneCruise, trackNumOneCH, userNum, netClientNum, netFirstStreamNum, deviceType, doblueStream,
        audioStream, talkAudio, bPasswordCheck, defBrightness, defContrast, defSaturation, defHue;
    unsigned short videoInputNum, deviceID;
    unsigned int videoFormat;
    unsigned int function[8];
    unsigned int deviceIP;
    unsigned char deviceMAC[6];
    unsigned short devicePort;
    unsigned int buildDate, buildTime;
    char deviceName[36];
    char firmwareVersion[36];
    char kernelVersion[64];
    char hardwareVersion[36];
    char MCUVersion[36];
    char firmwareVersionEx[64];
    unsigned int softwareVer;
    char szSN[32];
    char deviceProduct[28];
} NET_SDK_DEVICEINFO;

typedef struct
{
    char serverAddress[256];
    long long currentTime;
    long long terminationTime;
    char resv[64];
} NET_DVR_SUBSCRIBE_REPLY;

typedef struct
{
    int lChannel;
    int streamType;
    void *hPlayWnd;
    int bNoDecode;
} NET_SDK_CLIENTINFO;

typedef struct
{
    unsigned int deviceID, channel, frameType, length, keyFrame, width, height, frameIndex, frameAttrib, streamID;
    long long time, relativeTime;
} NET_SDK_FRAME_INFO;

typedef struct
{
    int nWidth, nHeight;
    unsigned int time, dwLen;
    unsigned char *pData;
} DECODE_FRAME_INFO;

typedef struct
{
    unsigned int enterCarCount, enterPersonCount, enterBikeCount, leaveCarCount, leavePersonCount, leaveBikeCount,
        existCarCount, existPersonCount;
    int existBikeCount;
    unsigned int count;
} NET_SDK_IVE_PASSLINECOUNT_T;
#pragma pack(pop)

typedef void (*SUBSCRIBE_CALLBACK)(int lUserID, int dwCommand, void *pBuf, unsigned int dwBufLen, void *pUser);
typedef void (*LIVE_DATA_CALLBACK)(long long lLiveHandle, NET_SDK_FRAME_INFO frameInfo, unsigned char *pBuffer, void *pUser);
typedef void (*YUV_DATA_CALLBACK)(long long lLiveHandle, DECODE_FRAME_INFO frameInfo, void *pUser);

#define MAX_LINKS 64
#define DD_FRAME_TYPE_VIDEO 1

/* A login session: the connection that holds it, and what later requests to the camera repeat. */
typedef struct
{
    int userId; /* 0: free */
    int fd;
    char ip[64];
    unsigned short port;
    char user[64];
    char password[64];
} Session;

/* A subscription or a live stream: its connection is read by a thread of its own, which frees the slot. */
enum { LINK_FREE, LINK_ACTIVE, LINK_CLOSING };
typedef struct
{
    int state;
    long long id; /* live handle: the SDK's POINTERHANDLE */
    int userId;
    int fd;
    int command;
    char address[256];
    int channel;
    LIVE_DATA_CALLBACK liveCallback;
    void *liveUser;
    YUV_DATA_CALLBACK yuvCallback;
    void *yuvUser;
} Link;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialized;
static unsigned int lastError;
static unsigned int connectWaitMs = 5000, connectTries = 3;
static unsigned int reconnectInterval;
static BOOL reconnectEnabled;
static SUBSCRIBE_CALLBACK subscribeCallback;
static void *subscribeUser;
static Session sessions[MAX_LINKS];
static Link subscriptions[MAX_LINKS], streams[MAX_LINKS];
static int nextUserId = 1, nextLiveHandle = 1;

static BOOL fail(unsigned int error)
{
    lastError = error;
    return 0;
}

static BOOL ready(void)
{
    return initialized ? 1 : fail(NET_SDK_NOINIT);
}

static int read_line(int fd, char *line, size_t size)
{
    size_t length = 0;
    char c;
    while (recv(fd, &c, 1, 0) == 1)
    {
        if (c == '\n')
        {
            line[length] = 0;
            return 1;
        }
        if (length + 1 < size)
            line[length++] = c;
    }
    return 0;
}

static int read_full(int fd, unsigned char *buffer, size_t size)
{
    size_t done = 0;
    while (done < size)
    {
        ssize_t n = recv(fd, buffer + done, size - done, 0);
        if (n <= 0)
            return 0;
        done += (size_t)n;
    }
    return 1;
}

static int connect_camera(const char *ip, unsigned short port)
{
    struct sockaddr_in address = {.sin_family = AF_INET, .sin_port = htons(port)};
    if (inet_pton(AF_INET, ip, &address.sin_addr) != 1)
    {
        fail(NET_SDK_PARAMETER_ERROR);
        return -1;
    }
    for (unsigned int attempt = 0; attempt < connectTries; attempt++)
    {
        int fd = socket(AF_INET, SOCK_STREAM, 0);
        int flags = fcntl(fd, F_GETFL);
        fcntl(fd, F_SETFL, flags | O_NONBLOCK);
        int result = connect(fd, (struct sockaddr *)&address, sizeof address);
        if (result != 0 && errno == EINPROGRESS)
        {
            struct pollfd waiting = {.fd = fd, .events = POLLOUT};
            int error = ETIMEDOUT;
            socklen_t length = sizeof error;
            if (poll(&waiting, 1, (int)connectWaitMs) == 1)
                getsockopt(fd, SOL_SOCKET, SO_ERROR, &error, &length);
            result = error == 0 ? 0 : -1;
        }
        if (result == 0)
        {
            fcntl(fd, F_SETFL, flags);
            return fd;
        }
        close(fd);
    }
    fail(NET_SDK_NETWORK_FAIL_CONNECT);
    return -1;
}

/* Connects, sends one request line and reads the camera's answer: OK and what follows it into reply,
 * or ERR and the SDK error, which becomes the last error. Returns the connection, or -1. */
static int request(const char *ip, unsigned short port, char *reply, size_t size, const char *format, ...)
{
    char line[512];
    va_list args;
    va_start(args, format);
    vsnprintf(line, sizeof line - 1, format, args);
    va_end(args);
    strcat(line, "\n");

    int fd = connect_camera(ip, port);
    if (fd < 0)
        return -1;
    struct timeval wait = {connectWaitMs / 1000, (connectWaitMs % 1000) * 1000};
    setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &wait, sizeof wait);
    char answer[512];
    unsigned int error = NET_SDK_NETWORK_RECV_ERROR;
    if (send(fd, line, strlen(line), MSG_NOSIGNAL) != (ssize_t)strlen(line))
        error = NET_SDK_NETWORK_SEND_ERROR;
    else if (read_line(fd, answer, sizeof answer))
    {
        if (strncmp(answer, "OK", 2) == 0)
        {
            struct timeval forever = {0, 0};
            setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &forever, sizeof forever);
            snprintf(reply, size, "%s", answer[2] == ' ' ? answer + 3 : "");
            return fd;
        }
        if (sscanf(answer, "ERR %u", &error) != 1)
            error = NET_SDK_NETWORK_RECV_ERROR;
    }
    close(fd);
    fail(error);
    return -1;
}

/* Under the lock: a copy of the session of lUserID. */
static BOOL find_session(int lUserID, Session *copy)
{
    for (int i = 0; i < MAX_LINKS; i++)
        if (lUserID > 0 && sessions[i].userId == lUserID)
        {
            *copy = sessions[i];
            return 1;
        }
    return fail(NET_SDK_PARAMETER_ERROR);
}

/* Under the lock: ends a link; its thread sees the connection close and frees the slot. */
static void end_link(Link *link)
{
    if (link->state != LINK_ACTIVE)
        return;
    link->state = LINK_CLOSING;
    shutdown(link->fd, SHUT_RDWR);
}

static void release_link(Link *link)
{
    pthread_mutex_lock(&lock);
    close(link->fd);
    link->state = LINK_FREE;
    pthread_mutex_unlock(&lock);
}

static void *read_subscription(void *argument)
{
    Link *link = argument;
    char line[256];
    NET_SDK_IVE_PASSLINECOUNT_T count;
    while (read_line(link->fd, line, sizeof line))
    {
        memset(&count, 0, sizeof count);
        if (sscanf(line, "COUNT %u %u", &count.enterPersonCount, &count.leavePersonCount) != 2)
            continue;
        pthread_mutex_lock(&lock);
        int active = link->state == LINK_ACTIVE;
        SUBSCRIBE_CALLBACK callback = subscribeCallback;
        void *user = subscribeUser;
        pthread_mutex_unlock(&lock);
        if (!active)
            break;
        if (callback)
            callback(link->userId, link->command, &count, sizeof count, user);
    }
    release_link(link);
    return NULL;
}

static void *read_stream(void *argument)
{
    Link *link = argument;
    char line[64];
    unsigned int length, index = 0;
    while (read_line(link->fd, line, sizeof line) && sscanf(line, "FRAME %u", &length) == 1)
    {
        unsigned char *frame = malloc(length ? length : 1);
        if (!read_full(link->fd, frame, length))
        {
            free(frame);
            break;
        }
        struct timeval now;
        gettimeofday(&now, NULL);
        NET_SDK_FRAME_INFO info = {.channel = (unsigned int)link->channel, .frameType = DD_FRAME_TYPE_VIDEO,
                                   .length = length, .keyFrame = 1, .frameIndex = index++,
                                   .time = (long long)now.tv_sec * 1000000 + now.tv_usec};
        pthread_mutex_lock(&lock);
        int active = link->state == LINK_ACTIVE;
        LIVE_DATA_CALLBACK callback = link->liveCallback;
        void *user = link->liveUser;
        pthread_mutex_unlock(&lock);
        if (active && callback)
            callback(link->id, info, frame, user);
        free(frame);
        if (!active)
            break;
    }
    release_link(link);
    return NULL;
}

/* Under the lock: takes a free slot for a new connection, or closes it when there is none. */
static Link *add_link(Link *links, int userId, int fd)
{
    for (int i = 0; i < MAX_LINKS; i++)
        if (links[i].state == LINK_FREE)
        {
            memset(&links[i], 0, sizeof links[i]);
            links[i].state = LINK_ACTIVE;
            links[i].userId = userId;
            links[i].fd = fd;
            return &links[i];
        }
    close(fd);
    fail(NET_SDK_MAX_NUM);
    return NULL;
}

static void run_link(Link *link, void *(*reader)(void *))
{
    pthread_t thread;
    pthread_create(&thread, NULL, reader, link);
    pthread_detach(thread);
}

/* Under the lock: the active live stream of that handle. */
static Link *find_stream(long long lLiveHandle)
{
    for (int i = 0; i < MAX_LINKS; i++)
        if (streams[i].state == LINK_ACTIVE && streams[i].id == lLiveHandle)
            return &streams[i];
    fail(NET_SDK_PARAMETER_ERROR);
    return NULL;
}

/* A copy of the session of lUserID, when the SDK is initialized and that session is open. */
static BOOL open_session(int lUserID, Session *copy)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready() && find_session(lUserID, copy);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Under the lock: ends the sessions of userId, or all of them for 0, with their subscriptions and streams. */
static void end_sessions(int userId)
{
    for (int i = 0; i < MAX_LINKS; i++)
    {
        if (sessions[i].userId && (!userId || sessions[i].userId == userId))
        {
            close(sessions[i].fd);
            sessions[i].userId = 0;
        }
        if (!userId || subscriptions[i].userId == userId)
            end_link(&subscriptions[i]);
        if (!userId || streams[i].userId == userId)
            end_link(&streams[i]);
    }
}

BOOL NET_SDK_Init(void)
{
    pthread_mutex_lock(&lock);
    initialized = 1;
    pthread_mutex_unlock(&lock);
    return 1;
}

BOOL NET_SDK_Cleanup(void)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready();
    if (ok)
    {
        end_sessions(0);
        initialized = 0;
        subscribeCallback = NULL; /* a fresh SDK has no callback until it is set again */
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL NET_SDK_SetConnectTime(unsigned int dwWaitTime, unsigned int dwTryTimes)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready();
    if (ok)
    {
        connectWaitMs = dwWaitTime;
        connectTries = dwTryTimes ? dwTryTimes : 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL NET_SDK_SetReconnect(unsigned int dwInterval, BOOL bEnableRecon)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready();
    if (ok)
    {
        reconnectInterval = dwInterval;
        reconnectEnabled = bEnableRecon;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

unsigned int NET_SDK_GetLastError(void)
{
    return lastError;
}

int NET_SDK_Login(const char *sDVRIP, unsigned short wDVRPort, const char *sUserName, const char *sPassword, NET_SDK_DEVICEINFO *lpDeviceInfo)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready();
    pthread_mutex_unlock(&lock);
    char name[256];
    int fd = ok ? request(sDVRIP, wDVRPort, name, sizeof name, "LOGIN %s %s", sUserName, sPassword) : -1;
    if (fd < 0)
        return -1;
    memset(lpDeviceInfo, 0, sizeof *lpDeviceInfo);
    snprintf(lpDeviceInfo->deviceName, sizeof lpDeviceInfo->deviceName, "%s", name);
    lpDeviceInfo->devicePort = wDVRPort;

    int userId = -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_LINKS && userId < 0; i++)
        if (!sessions[i].userId)
        {
            Session *session = &sessions[i];
            session->userId = userId = nextUserId++;
            session->fd = fd;
            session->port = wDVRPort;
            snprintf(session->ip, sizeof session->ip, "%s", sDVRIP);
            snprintf(session->user, sizeof session->user, "%s", sUserName);
            snprintf(session->password, sizeof session->password, "%s", sPassword);
        }
    if (userId < 0)
    {
        close(fd);
        fail(NET_SDK_MAX_NUM);
    }
    pthread_mutex_unlock(&lock);
    return userId;
}

BOOL NET_SDK_Logout(int lUserID)
{
    Session session;
    pthread_mutex_lock(&lock);
    BOOL ok = ready() && find_session(lUserID, &session);
    if (ok)
        end_sessions(lUserID);
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL NET_SDK_SetSubscribCallBack(SUBSCRIBE_CALLBACK fSubscribCallBack, void *pUser)
{
    pthread_mutex_lock(&lock);
    BOOL ok = ready();
    if (ok)
    {
        subscribeCallback = fSubscribCallBack;
        subscribeUser = pUser;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL NET_SDK_SmartSubscrib(int lUserID, int dwCommand, int lChannel, NET_DVR_SUBSCRIBE_REPLY *pOutBuffer)
{
    Session session;
    char address[256];
    if (!open_session(lUserID, &session))
        return 0;
    int fd = request(session.ip, session.port, address, sizeof address, "SUBSCRIBE %s %s %d", session.user, session.password, dwCommand);
    if (fd < 0)
        return 0;
    pthread_mutex_lock(&lock);
    Link *link = add_link(subscriptions, lUserID, fd);
    if (link)
    {
        link->command = dwCommand;
        snprintf(link->address, sizeof link->address, "%s", address);
        run_link(link, read_subscription);
    }
    pthread_mutex_unlock(&lock);
    if (!link)
        return 0;
    memset(pOutBuffer, 0, sizeof *pOutBuffer);
    snprintf(pOutBuffer->serverAddress, sizeof pOutBuffer->serverAddress, "%s", address);
    pOutBuffer->currentTime = time(NULL);
    return 1;
}

BOOL NET_SDK_UnSmartSubscrib(int lUserID, int dwCommand, int lChannel, const char *pInServerAddress, int *dwResult)
{
    Link *found = NULL;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_LINKS; i++)
    {
        Link *link = &subscriptions[i];
        if (link->state == LINK_ACTIVE && link->userId == lUserID && link->command == dwCommand &&
            strncmp(link->address, pInServerAddress, sizeof link->address) == 0)
            found = link;
    }
    if (found)
        end_link(found);
    else
        fail(NET_SDK_PARAMETER_ERROR);
    pthread_mutex_unlock(&lock);
    *dwResult = found != NULL;
    return found != NULL;
}

long long NET_SDK_LivePlay(int lUserID, NET_SDK_CLIENTINFO *lpClientInfo, LIVE_DATA_CALLBACK fLiveDataCallBack, void *pUser)
{
    Session session;
    char reply[64];
    if (!open_session(lUserID, &session))
        return -1;
    int fd = request(session.ip, session.port, reply, sizeof reply, "LIVE %s %s %d", session.user, session.password, lpClientInfo->lChannel);
    if (fd < 0)
        return -1;
    long long handle = -1;
    pthread_mutex_lock(&lock);
    Link *link = add_link(streams, lUserID, fd);
    if (link)
    {
        link->id = handle = nextLiveHandle++;
        link->channel = lpClientInfo->lChannel;
        link->liveCallback = fLiveDataCallBack;
        link->liveUser = pUser;
        run_link(link, read_stream);
    }
    pthread_mutex_unlock(&lock);
    return handle;
}

BOOL NET_SDK_StopLivePlay(long long lLiveHandle)
{
    pthread_mutex_lock(&lock);
    Link *link = find_stream(lLiveHandle);
    if (link)
        end_link(link);
    pthread_mutex_unlock(&lock);
    return link != NULL;
}

/* Kept on the stream; the stand-in has no decoder, so it is never called. */
BOOL NET_SDK_SetYUVCallBack(long long lLiveHandle, YUV_DATA_CALLBACK fYuvCallBack, void *pUser)
{
    pthread_mutex_lock(&lock);
    Link *link = find_stream(lLiveHandle);
    if (link)
    {
        link->yuvCallback = fYuvCallBack;
        link->yuvUser = pUser;
    }
    pthread_mutex_unlock(&lock);
    return link != NULL;
}
