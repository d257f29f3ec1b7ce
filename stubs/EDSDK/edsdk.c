/*
 * Stand-in for Canon's native EDSDK (EDSDK.dll) and for the camera behind it.
 *
 * Canon's library and a real EOS body can't be had here, so this shared library exports the EDSDK entry
 * points that the camera library's P/Invoke facades import and behaves as one plain camera: a camera list
 * with one body, sessions, a property store with the allowed values of each setting, shutter release,
 * bulb and continuous shooting, one memory card with DCIM folders holding the pictures taken, downloads
 * into file and memory streams, live view frames, and reference counting.
 *
 * A picture is an uncompressed 24-bit BMP whose brightness follows the camera's Tv, Av and ISO (or the
 * exposure compensation in the automatic modes) against a scene brightness: EDSDK_SCENE_EV, in EV at
 * ISO 100, default 12 (overcast daylight). AE bracketing is set on the body, here by EDSDK_AEB, the
 * bracket in stops: the Bracket property then reads AE, and the pictures go 0, -stops, +stops in turn.
 *
 * The camera's remote release terminal, where an outside device's shutter cable plugs in (the TB3 head stand-in's
 * camera port, stubs/serial/pantilt.c): while a session is open, a datagram socket at the path EDSDK_REMOTE names,
 * if it names one. "1" closes the release, "0" opens it: in Bulb the shutter is open while it is closed, otherwise
 * closing it takes a picture.
 *
 * Built three times by the camera library's project: EDSDK.dll and EDSDKDll2.10/EDSDK.dll with 32-bit
 * sizes and the EDSDK 2 directory item, EDSDKDll3.11.0/EDSDK.dll with EDS_64 (64-bit sizes, the EDSDK 3
 * directory item and 1053 focus points).
 */
#define _GNU_SOURCE
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <sys/un.h>
#include <time.h>
#include <unistd.h>

typedef uint32_t EdsError;
#ifdef EDS_64
typedef uint64_t EdsSize;
#define FOCUS_POINTS 1053
#else
typedef uint32_t EdsSize;
#define FOCUS_POINTS 128
#endif

#define EDS_ERR_OK 0x00
#define EDS_ERR_NOT_SUPPORTED 0x07
#define EDS_ERR_FILE_OPEN_ERROR 0x23
#define EDS_ERR_INVALID_PARAMETER 0x60
#define EDS_ERR_INVALID_HANDLE 0x61
#define EDS_ERR_OBJECT_NOTREADY 0xA102

typedef EdsError (*PropertyHandler)(uint32_t event, uint32_t id, uint32_t param, void *context);
typedef EdsError (*ObjectHandler)(uint32_t event, void *ref, void *context);
typedef EdsError (*StateHandler)(uint32_t event, uint32_t param, void *context);
typedef EdsError (*CameraAddedHandler)(void *context);
typedef EdsError (*ProgressCallback)(uint32_t percent, void *context, int *cancel);

typedef struct { int32_t x, y, width, height; } EdsRect;
typedef struct { int32_t width, height; } EdsSizeStruct;
typedef struct { int32_t x, y; } EdsPoint;
typedef struct { int32_t Year, Month, Day, Hour, Minute, Second, Milliseconds; } EdsTime;
typedef struct { char szPortName[256]; char szDeviceDescription[256]; uint32_t DeviceSubType; uint32_t reserved; } EdsDeviceInfo;
typedef struct { uint32_t StorageType; uint32_t Access; uint64_t MaxCapacity; uint64_t FreeSpaceInBytes; char szVolumeLabel[256]; } EdsVolumeInfo;
typedef struct { int32_t Form; uint32_t Access; int32_t NumElements; int32_t PropDesc[128]; } EdsPropertyDesc;
typedef struct { uint32_t valid, selected, justFocus; EdsRect rect; uint32_t reserved; } EdsFocusPoint;
typedef struct { EdsRect imageRect; uint32_t pointNumber; EdsFocusPoint focusPoint[FOCUS_POINTS]; uint32_t executeMode; } EdsFocusInfo;
typedef struct { uint32_t Width, Height, NumOfComponents, ComponentDepth; EdsRect EffectiveRect; uint32_t reserved1, reserved2; } EdsImageInfo;
typedef struct { int32_t NumberOfFreeClusters, BytesPerSector, Reset; } EdsCapacity;
typedef struct { uint32_t Y, R, G, B; } EdsYRGB;
#ifdef EDS_64
typedef struct { uint64_t Size; int32_t isFolder; uint32_t GroupID; uint32_t Option; char szFileName[256]; uint32_t format; uint32_t dateTime; } EdsDirectoryItemInfo;
#else
typedef struct { uint32_t Size; int32_t isFolder; uint32_t GroupID; uint32_t Option; char szFileName[256]; uint32_t reserved; } EdsDirectoryItemInfo;
#endif

/* ---- objects behind the handles ---- */

enum Kind { LIST, CAMERA, VOLUME, FOLDER, ITEM, STREAM, EVF, IMAGE };

typedef struct Object {
    int kind;
    int refs;
    int fixed;                      /* camera, card and its files are never freed */
    char name[256];
    struct Object *parent;
    struct Object **children;
    int childCount;
    unsigned char *data;            /* item: the picture; stream: memory buffer */
    size_t size, capacity, position;
    FILE *file;                     /* file stream */
    uint32_t groupId;
    struct Object *stream;          /* evf / image: the stream it reads */
} Object;

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static int initialized;
static Object camera = { CAMERA, 1, 1, "Canon EOS 5D Mark III" };
static Object volume = { VOLUME, 1, 1, "SD" };
static Object dcim = { FOLDER, 1, 1, "DCIM" };
static Object folder100 = { FOLDER, 1, 1, "100CANON" };
static int cardReady;
static int pictureNumber;
static EdsCapacity hostCapacity;

static PropertyHandler propertyHandler;
static void *propertyContext;
static ObjectHandler objectHandler;
static void *objectContext;
static StateHandler stateHandler;
static void *stateContext;
static CameraAddedHandler cameraAddedHandler;

static double bulbStart, pressStart;
static int bulbOpen, buttonPressed;

static Object *newObject(int kind, const char *name)
{
    Object *o = calloc(1, sizeof(Object));
    o->kind = kind;
    o->refs = 1;
    if (name) snprintf(o->name, sizeof o->name, "%s", name);
    return o;
}

static void addChild(Object *parent, Object *child)
{
    parent->children = realloc(parent->children, (parent->childCount + 1) * sizeof(Object *));
    parent->children[parent->childCount++] = child;
    child->parent = parent;
}

static void setupCard(void)
{
    if (cardReady) return;
    cardReady = 1;
    addChild(&camera, &volume);
    addChild(&volume, &dcim);
    addChild(&dcim, &folder100);
}

static double now(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec + tv.tv_usec / 1e6;
}

/* ---- the property store ---- */

enum Type { T_UINT = 9, T_STRING = 2, T_TIME = 23, T_POINT = 21, T_FOCUS = 101 };

typedef struct {
    uint32_t id;
    int type;
    int writable;
    uint32_t value;
    char text[64];
    EdsPoint point;
    int count;
    int32_t desc[128];
} Property;

static Property properties[] = {
    { 0x400, T_UINT, 1, 3 },            /* AEMode: Manual */
    { 0x401, T_UINT, 1, 0 },            /* DriveMode: single */
    { 0x402, T_UINT, 1, 0x48 },         /* ISOSpeed: 100 */
    { 0x403, T_UINT, 1, 3 },            /* MeteringMode: evaluative */
    { 0x404, T_UINT, 1, 0 },            /* AFMode: one shot */
    { 0x405, T_UINT, 1, 0x38 },         /* Av: f8 */
    { 0x406, T_UINT, 1, 0x70 },         /* Tv: 1/125 */
    { 0x407, T_UINT, 1, 0 },            /* ExposureCompensation */
    { 0x408, T_UINT, 1, 0 },            /* FlashCompensation */
    { 0x40A, T_UINT, 0, 0 },            /* AvailableShots, from the card */
    { 0x40B, T_UINT, 0, 0 },            /* Bracket: none, or AE with EDSDK_AEB */
    { 0x416, T_UINT, 0, 1 },            /* LensStatus: attached */
    { 0x106, T_UINT, 1, 0 },            /* WhiteBalance: auto */
    { 0x107, T_UINT, 1, 5200 },         /* ColorTemperature */
    { 0x100, T_UINT, 1, 0x0013FF0F },   /* ImageQuality: large fine JPEG */
    { 0x10D, T_UINT, 1, 1 },            /* ColorSpace: sRGB */
    { 0x114, T_UINT, 1, 0x81 },         /* PictureStyle: standard */
    { 0x00B, T_UINT, 1, 1 },            /* SaveTo: camera */
    { 0x008, T_UINT, 0, 100 },          /* BatteryLevel */
    { 0x010, T_UINT, 0, 0 },            /* BatteryQuality */
    { 0x003, T_UINT, 0, 20121205 },     /* BodyID */
    { 0x500, T_UINT, 1, 0 },            /* Evf_OutputDevice: none */
    { 0x501, T_UINT, 1, 1 },            /* Evf_Mode: enabled */
    { 0x507, T_UINT, 1, 1 },            /* Evf_Zoom: fit */
    { 0x508, T_POINT, 1 },              /* Evf_ZoomPosition */
    { 0x50C, T_UINT, 0, 1 },            /* Evf_HistogramStatus: normal */
    { 0x50E, T_UINT, 1, 0 },            /* Evf_AFMode: quick */
    { 0x002, T_STRING, 0, 0, "" },      /* ProductName: the camera's */
    { 0x015, T_STRING, 0, 0, "083021002345" }, /* BodyIDEx: serial number */
    { 0x007, T_STRING, 0, 0, "1.3.5" }, /* FirmwareVersion */
    { 0x004, T_STRING, 1, 0, "" },      /* OwnerName */
    { 0x418, T_STRING, 1, 0, "" },      /* Artist */
    { 0x419, T_STRING, 1, 0, "" },      /* Copyright */
    { 0x00C, T_STRING, 0, 0, "SD" },    /* CurrentStorage */
    { 0x00D, T_STRING, 0, 0, "100CANON" }, /* CurrentFolder */
    { 0x020, T_STRING, 0, 0, "" },      /* HDDirectoryStructure */
    { 0x006, T_TIME, 0 },               /* DateTime: the clock */
    { 0x104, T_FOCUS, 0 },              /* FocusInfo */
};
#define PROPERTY_COUNT (sizeof properties / sizeof properties[0])
static uint32_t customFunctions[0x40];

static void describe(uint32_t id, const int32_t *values, int count)
{
    for (size_t i = 0; i < PROPERTY_COUNT; i++)
        if (properties[i].id == id) {
            memcpy(properties[i].desc, values, count * sizeof(int32_t));
            properties[i].count = count;
        }
}

/* codes from first to last in third stops (x0, x3, x5) */
static void describeThirds(uint32_t id, int32_t first, int32_t last, const int32_t *extra, int extras)
{
    int32_t values[128];
    int n = 0;
    for (int i = 0; i < extras; i++) values[n++] = extra[i];
    for (int32_t code = first; code <= last; code++)
        if ((code & 7) == 0 || (code & 7) == 3 || (code & 7) == 5) values[n++] = code;
    describe(id, values, n);
}

static void setupProperties(void)
{
    static int done;
    if (done) return;
    done = 1;
    int32_t bulb = 0x0C, autoIso = 0;
    describeThirds(0x406, 0x10, 0x98, &bulb, 1);          /* Tv: Bulb, 30" .. 1/4000 */
    describeThirds(0x405, 0x20, 0x50, NULL, 0);           /* Av: f2.8 .. f22 */
    describeThirds(0x402, 0x48, 0x80, &autoIso, 1);       /* ISO: Auto, 100 .. 12800 */
    int32_t comp[] = { 0xE8, 0xEB, 0xED, 0xF0, 0xF3, 0xF5, 0xF8, 0xFB, 0xFD, 0, 3, 5, 8, 0xB, 0xD, 0x10, 0x13, 0x15, 0x18 };
    describe(0x407, comp, 19);
    describe(0x408, comp, 19);
    int32_t ae[] = { 0, 1, 2, 3, 4 }, drive[] = { 0, 1, 4, 5, 0x10, 0x11 }, metering[] = { 1, 3, 4, 5 };
    int32_t af[] = { 0, 1, 2 }, wb[] = { 0, 1, 2, 3, 4, 5, 6, 8, 9 }, space[] = { 1, 2 }, saveTo[] = { 1, 2, 3 };
    int32_t style[] = { 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x21, 0x22, 0x23 }, onOff[] = { 0, 1 }, zoom[] = { 1, 5, 10 };
    int32_t quality[] = { 0x0064FF0F, 0x00640013, 0x0013FF0F, 0x0012FF0F, 0x0113FF0F, 0x0213FF0F };
    describe(0x400, ae, 5);
    describe(0x401, drive, 6);
    describe(0x403, metering, 4);
    describe(0x404, af, 3);
    describe(0x106, wb, 9);
    describe(0x10D, space, 2);
    describe(0x00B, saveTo, 3);
    describe(0x114, style, 10);
    describe(0x501, onOff, 2);
    describe(0x507, zoom, 3);
    describe(0x50E, af, 3);
    describe(0x100, quality, 6);
}

static Property *findProperty(uint32_t id)
{
    setupProperties();
    for (size_t i = 0; i < PROPERTY_COUNT; i++)
        if (properties[i].id == id) return &properties[i];
    return NULL;
}

static uint32_t value(uint32_t id)
{
    return findProperty(id)->value;
}

/* ---- exposure and pictures ---- */

static const struct { int32_t code; double value; } tvTable[] = {
    {0x10,30},{0x13,25},{0x14,20},{0x15,20},{0x18,15},{0x1B,13},{0x1C,10},{0x1D,10},{0x20,8},{0x23,6},{0x24,6},
    {0x25,5},{0x28,4},{0x2B,3.2},{0x2C,3},{0x2D,2.5},{0x30,2},{0x33,1.6},{0x34,1.5},{0x35,1.3},{0x38,1},
    {0x3B,0.8},{0x3C,0.7},{0x3D,0.6},{0x40,0.5},{0x43,0.4},{0x44,0.3},{0x45,0.3},{0x48,1/4.},{0x4B,1/5.},
    {0x4C,1/6.},{0x4D,1/6.},{0x50,1/8.},{0x53,1/10.},{0x54,1/10.},{0x55,1/13.},{0x58,1/15.},{0x5B,1/20.},
    {0x5C,1/20.},{0x5D,1/25.},{0x60,1/30.},{0x63,1/40.},{0x64,1/45.},{0x65,1/50.},{0x68,1/60.},{0x6B,1/80.},
    {0x6C,1/90.},{0x6D,1/100.},{0x70,1/125.},{0x73,1/160.},{0x74,1/180.},{0x75,1/200.},{0x78,1/250.},
    {0x7B,1/320.},{0x7C,1/350.},{0x7D,1/400.},{0x80,1/500.},{0x83,1/640.},{0x84,1/750.},{0x85,1/800.},
    {0x88,1/1000.},{0x8B,1/1250.},{0x8C,1/1500.},{0x8D,1/1600.},{0x90,1/2000.},{0x93,1/2500.},{0x94,1/3000.},
    {0x95,1/3200.},{0x98,1/4000.}, {0, 0}
};

/* Av and ISO codes are eighths of a stop: Av 0x08 is f1, ISO 0x48 is 100 */
static double fNumber(uint32_t code) { return pow(sqrt(2.0), (code - 8) / 8.0); }
static double iso(uint32_t code) { return code == 0 ? 100 : 100 * pow(2.0, ((int)code - 0x48) / 8.0); }
static double compensation(uint32_t code) { return (int8_t)(code & 0xFF) / 8.0; }

static double shutterSeconds(uint32_t code)
{
    for (int i = 0; tvTable[i].code; i++)
        if (tvTable[i].code == (int32_t)code) return tvTable[i].value;
    return 1 / 125.;
}

/* Stops the picture is over (+) or under (-) exposed; bulb gives the exposure time. */
static double exposureStops(double bulbSeconds)
{
    const char *scene = getenv("EDSDK_SCENE_EV");
    double sceneEv = scene ? atof(scene) : 12.0;
    uint32_t mode = value(0x400);
    if (mode == 3 || mode == 4) {
        double t = bulbSeconds > 0 ? bulbSeconds : shutterSeconds(value(0x406));
        double n = fNumber(value(0x405));
        double cameraEv = log2(n * n / t) - log2(iso(value(0x402)) / 100);
        return sceneEv - cameraEv;
    }
    return compensation(value(0x407));
}

/* The AE bracket set on the body, in stops: EDSDK_AEB, none when unset. */
static double aebStops(void)
{
    const char *aeb = getenv("EDSDK_AEB");
    return aeb ? atof(aeb) : 0;
}

/* An uncompressed 24-bit BMP, a gray ramp around the exposure's brightness. */
static unsigned char *makeBitmap(int width, int height, double stops, size_t *size)
{
    int stride = (width * 3 + 3) & ~3;
    *size = 54 + (size_t)stride * height;
    unsigned char *b = calloc(1, *size);
    uint32_t fileSize = (uint32_t)*size, offset = 54, header = 40, pixels = (uint32_t)(stride * height);
    uint16_t planes = 1, bits = 24;
    b[0] = 'B'; b[1] = 'M';
    memcpy(b + 2, &fileSize, 4); memcpy(b + 10, &offset, 4); memcpy(b + 14, &header, 4);
    memcpy(b + 18, &width, 4); memcpy(b + 22, &height, 4); memcpy(b + 26, &planes, 2);
    memcpy(b + 28, &bits, 2); memcpy(b + 34, &pixels, 4);
    for (int x = 0; x < width; x++) {
        double level = 118 * pow(2.0, (stops + (x - width / 2.0) / width) / 2.2);
        unsigned char v = level > 255 ? 255 : (unsigned char)level;
        for (int y = 0; y < height; y++)
            memset(b + 54 + (size_t)y * stride + x * 3, v, 3);
    }
    return b;
}

/* Object events reach the host from the camera's own thread, a moment after the picture (a camera writes it first),
   as they do from a real camera: never inside the command that took it, and none once the session is closed. */
typedef struct Pending { uint32_t event; Object *item; double due; struct Pending *next; } Pending;
static Pending *pendingHead, *pendingTail;
static pthread_mutex_t pendingLock = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t deliveringLock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t deliveryThread;

EdsError EdsRelease(void *ref);

static void *deliverObjectEvents(void *arg)
{
    for (;;) {
        pthread_mutex_lock(&pendingLock);
        if (!pendingHead) {
            /* none left: the thread ends, as the host's runtime waits at its exit for the threads that called into it */
            deliveryThread = 0;
            pthread_mutex_unlock(&pendingLock);
            return NULL;
        }
        double wait = pendingHead->due - now();
        if (wait > 0) {
            pthread_mutex_unlock(&pendingLock);
            struct timespec writing = { 0, (long)(wait * 1e9) };
            nanosleep(&writing, NULL);
            continue;
        }
        Pending *p = pendingHead;
        pendingHead = p->next;
        if (!pendingHead) pendingTail = NULL;
        pthread_mutex_lock(&deliveringLock);
        pthread_mutex_unlock(&pendingLock);
        if (objectHandler) {
            pthread_mutex_lock(&lock);
            p->item->refs++;
            pthread_mutex_unlock(&lock);
            objectHandler(p->event, p->item, objectContext);
        }
        pthread_mutex_unlock(&deliveringLock);
        EdsRelease(p->item);
        free(p);
    }
    return NULL;
}

/* Drops the events not yet delivered, after the one being delivered. */
static void dropObjectEvents(void)
{
    pthread_mutex_lock(&pendingLock);
    pthread_mutex_lock(&deliveringLock);
    Pending *p = pendingHead;
    pendingHead = pendingTail = NULL;
    pthread_mutex_unlock(&deliveringLock);
    pthread_mutex_unlock(&pendingLock);
    while (p) {
        Pending *next = p->next;
        EdsRelease(p->item);
        free(p);
        p = next;
    }
}

/* Queues the event; the picture's own reference goes with it and is dropped once it is delivered. */
static void fireObject(uint32_t event, Object *item)
{
    Pending *p = calloc(1, sizeof(Pending));
    p->event = event;
    p->item = item;
    p->due = now() + 0.05;
    pthread_mutex_lock(&pendingLock);
    if (!deliveryThread && pthread_create(&deliveryThread, NULL, deliverObjectEvents, NULL) == 0)
        pthread_detach(deliveryThread);
    if (pendingTail) pendingTail->next = p; else pendingHead = p;
    pendingTail = p;
    pthread_mutex_unlock(&pendingLock);
}

static void fireProperty(uint32_t id, uint32_t param)
{
    if (propertyHandler) propertyHandler(0x101, id, param, propertyContext);
}

static uint64_t cardUsed(void)
{
    uint64_t used = 0;
    for (int i = 0; i < folder100.childCount; i++) used += folder100.children[i]->size;
    return used;
}

#define CARD_BYTES 32000000000ULL
#define PICTURE_BYTES 25000000ULL

/* Takes one picture; saved on the card (DirItemCreated) and/or handed to the host (DirItemRequestTransfer). */
static void takePicture(double bulbSeconds)
{
    uint32_t quality = value(0x100), saveTo = value(0x00B);
    int raw = ((quality >> 16) & 0xFF) == 0x64;
    int jpeg = !raw || (quality & 0xFFFF) != 0xFF0F;
    /* with AEB set, each picture takes the bracket's next exposure: 0, -stops, +stops */
    static int bracketShot;
    double bracket = 0, stops = aebStops();
    if (stops > 0) {
        double steps[] = { 0, -stops, stops };
        bracket = steps[bracketShot++ % 3];
    } else
        bracketShot = 0;
    pictureNumber++;
    for (int part = 0; part < 2; part++) {
        if ((part == 0 && !jpeg) || (part == 1 && !raw)) continue;
        char name[32];
        snprintf(name, sizeof name, "IMG_%04d.%s", pictureNumber % 10000, part ? "CR2" : "JPG");
        Object *item = newObject(ITEM, name);
        item->groupId = pictureNumber;
        item->data = makeBitmap(160, 120, exposureStops(bulbSeconds) + bracket, &item->size);
        if (saveTo != 2) {
            item->fixed = 1;
            addChild(&folder100, item);
        }
        fireObject(saveTo == 1 ? 0x204 : 0x208, item);
    }
}

static int isBulb(void)
{
    return value(0x400) == 4 || value(0x406) == 0x0C;
}

static int continuousDrive(void)
{
    uint32_t drive = value(0x401);
    return drive == 1 || drive == 4 || drive == 5;
}

/* The remote release terminal's socket while a session is open, and its reader: a picture per release. */
static int remoteSocket = -1;
static struct sockaddr_un remoteAddress = { AF_UNIX };

static void *readRemoteRelease(void *arg)
{
    int s = (int)(intptr_t)arg;
    double closedAt = 0;
    char c;
    while (recv(s, &c, 1, 0) == 1) {
        pthread_mutex_lock(&lock);
        if (c == '1' && !closedAt) {
            closedAt = now();
            if (!isBulb()) takePicture(0);
        } else if (c == '0' && closedAt) {
            if (isBulb()) takePicture(now() - closedAt);
            closedAt = 0;
        }
        pthread_mutex_unlock(&lock);
    }
    close(s);
    return NULL;
}

static void openRemoteRelease(void)
{
    const char *path = getenv("EDSDK_REMOTE");
    pthread_t reader;
    if (!path || remoteSocket >= 0) return;
    snprintf(remoteAddress.sun_path, sizeof remoteAddress.sun_path, "%s", path);
    unlink(path);
    remoteSocket = socket(AF_UNIX, SOCK_DGRAM, 0);
    if (bind(remoteSocket, (struct sockaddr *)&remoteAddress, sizeof remoteAddress)) {
        perror(path);
        close(remoteSocket);
        remoteSocket = -1;
        return;
    }
    pthread_create(&reader, NULL, readRemoteRelease, (void *)(intptr_t)remoteSocket);
    pthread_detach(reader);
}

/* Unplugs the cable: the reader ends, and closes the socket. */
static void closeRemoteRelease(void)
{
    if (remoteSocket < 0) return;
    unlink(remoteAddress.sun_path);
    shutdown(remoteSocket, SHUT_RDWR);
    remoteSocket = -1;
}

/* ---- SDK ---- */

EdsError EdsInitializeSDK(void) { pthread_mutex_lock(&lock); initialized++; setupCard(); setupProperties(); pthread_mutex_unlock(&lock); return EDS_ERR_OK; }

EdsError EdsTerminateSDK(void) { pthread_mutex_lock(&lock); if (initialized > 0) initialized--; pthread_mutex_unlock(&lock); return EDS_ERR_OK; }

EdsError EdsSetCameraAddedHandler(CameraAddedHandler handler, void *context) { cameraAddedHandler = handler; return EDS_ERR_OK; }

EdsError EdsSetPropertyEventHandler(void *cam, uint32_t event, PropertyHandler handler, void *context)
{
    propertyHandler = handler; propertyContext = context; return EDS_ERR_OK;
}

EdsError EdsSetObjectEventHandler(void *cam, uint32_t event, ObjectHandler handler, void *context)
{
    objectHandler = handler; objectContext = context; return EDS_ERR_OK;
}

EdsError EdsSetCameraStateEventHandler(void *cam, uint32_t event, StateHandler handler, void *context)
{
    stateHandler = handler; stateContext = context; return EDS_ERR_OK;
}

/* ---- lists and items ---- */

EdsError EdsGetCameraList(void **list)
{
    setupCard();
    Object *o = newObject(LIST, "cameras");
    addChild(o, &camera);
    camera.parent = NULL;
    *list = o;
    return EDS_ERR_OK;
}

EdsError EdsGetChildCount(void *ref, int32_t *count)
{
    if (!ref) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    *count = ((Object *)ref)->childCount;
    pthread_mutex_unlock(&lock);
    return EDS_ERR_OK;
}

EdsError EdsGetChildAtIndex(void *ref, int32_t index, void **child)
{
    Object *o = ref;
    if (!o) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    EdsError error = EDS_ERR_INVALID_PARAMETER;
    if (index >= 0 && index < o->childCount) {
        *child = o->children[index];
        o->children[index]->refs++;
        error = EDS_ERR_OK;
    }
    pthread_mutex_unlock(&lock);
    return error;
}

EdsError EdsRelease(void *ref)
{
    Object *o = ref;
    if (!o) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    int refs = --o->refs;
    if (refs == 0 && !o->fixed) {
        if (o->file) fclose(o->file);
        free(o->children);
        free(o->data);
        free(o);
    }
    pthread_mutex_unlock(&lock);
    return (EdsError)refs;
}

EdsError EdsGetDeviceInfo(void *cam, EdsDeviceInfo *info)
{
    if (cam != &camera) return EDS_ERR_INVALID_HANDLE;
    memset(info, 0, sizeof *info);
    snprintf(info->szPortName, sizeof info->szPortName, "usb:001,004");
    snprintf(info->szDeviceDescription, sizeof info->szDeviceDescription, "%s", camera.name);
    info->DeviceSubType = 1;
    return EDS_ERR_OK;
}

EdsError EdsOpenSession(void *cam)
{
    if (cam != &camera) return EDS_ERR_INVALID_HANDLE;
    openRemoteRelease();
    return EDS_ERR_OK;
}

EdsError EdsCloseSession(void *cam)
{
    if (cam != &camera) return EDS_ERR_INVALID_HANDLE;
    closeRemoteRelease();
    dropObjectEvents();
    return EDS_ERR_OK;
}

EdsError EdsGetVolumeInfo(void *ref, EdsVolumeInfo *info)
{
    if (ref != &volume) return EDS_ERR_INVALID_HANDLE;
    memset(info, 0, sizeof *info);
    info->StorageType = 2;
    info->Access = 2;
    info->MaxCapacity = CARD_BYTES;
    info->FreeSpaceInBytes = CARD_BYTES - cardUsed();
    snprintf(info->szVolumeLabel, sizeof info->szVolumeLabel, "%s", volume.name);
    return EDS_ERR_OK;
}

EdsError EdsGetDirectoryItemInfo(void *ref, EdsDirectoryItemInfo *info)
{
    Object *o = ref;
    if (!o || (o->kind != FOLDER && o->kind != ITEM)) return EDS_ERR_INVALID_HANDLE;
    memset(info, 0, sizeof *info);
    info->Size = o->size;
    info->isFolder = o->kind == FOLDER;
    info->GroupID = o->groupId;
    snprintf(info->szFileName, sizeof info->szFileName, "%s", o->name);
    return EDS_ERR_OK;
}

EdsError EdsDeleteDirectoryItem(void *ref)
{
    Object *o = ref;
    if (!o || o->kind != ITEM || o->parent != &folder100) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < folder100.childCount; i++)
        if (folder100.children[i] == o) {
            memmove(folder100.children + i, folder100.children + i + 1, (folder100.childCount - i - 1) * sizeof(Object *));
            folder100.childCount--;
        }
    o->parent = NULL;
    o->fixed = 0;
    pthread_mutex_unlock(&lock);
    return EDS_ERR_OK;
}

/* ---- properties ---- */

EdsError EdsGetPropertySize(void *ref, uint32_t id, int32_t param, uint32_t *type, int32_t *size)
{
    if (id == 0x009) { *type = T_UINT; *size = 4; return EDS_ERR_OK; }
    Property *p = findProperty(id);
    if (!p) return EDS_ERR_NOT_SUPPORTED;
    *type = p->type;
    switch (p->type) {
    case T_STRING: *size = id == 0x002 ? (int32_t)strlen(camera.name) + 1 : (int32_t)strlen(p->text) + 1; break;
    case T_TIME: *size = sizeof(EdsTime); break;
    case T_POINT: *size = sizeof(EdsPoint); break;
    case T_FOCUS: *size = sizeof(EdsFocusInfo); break;
    default: *size = 4;
    }
    return EDS_ERR_OK;
}

/* Reads of a live view frame: zoom, positions, coordinate system and the frame's histogram. */
static EdsError evfProperty(Object *evf, uint32_t id, int32_t size, void *data)
{
    int32_t width = 160, height = 120, zoom = (int32_t)value(0x507);
    EdsPoint position = findProperty(0x508)->point, origin = { 0, 0 };
    EdsSizeStruct system = { width, height };
    EdsRect rect = { position.x, position.y, width / zoom, height / zoom };
    static EdsYRGB histogram[256];
    const void *source;
    size_t length;
    switch (id) {
    case 0x507: source = &zoom; length = 4; break;
    case 0x508: source = &position; length = sizeof position; break;
    case 0x50B: source = &origin; length = sizeof origin; break;
    case 0x540: source = &system; length = sizeof system; break;
    case 0x541: source = &rect; length = sizeof rect; break;
    case 0x50A:
        memset(histogram, 0, sizeof histogram);
        if (evf->stream && evf->stream->size > 54)
            for (size_t i = 54; i + 2 < evf->stream->size; i += 3) {
                unsigned char *px = evf->stream->data + i;
                histogram[px[1]].Y++; histogram[px[2]].R++; histogram[px[1]].G++; histogram[px[0]].B++;
            }
        source = histogram; length = sizeof histogram; break;
    default: return EDS_ERR_NOT_SUPPORTED;
    }
    memset(data, 0, size);
    memcpy(data, source, length < (size_t)size ? length : (size_t)size);
    return EDS_ERR_OK;
}

EdsError EdsGetPropertyData(void *ref, uint32_t id, int32_t param, int32_t size, void *data)
{
    Object *o = ref;
    if (o && o->kind == EVF) return evfProperty(o, id, size, data);
    pthread_mutex_lock(&lock);
    EdsError error = EDS_ERR_OK;
    unsigned char buffer[sizeof(EdsFocusInfo)];
    size_t length = 4;
    memset(buffer, 0, sizeof buffer);
    Property *p = findProperty(id);
    if (id == 0x009 && param >= 0 && param < 0x40)
        memcpy(buffer, &customFunctions[param], 4);
    else if (!p)
        error = EDS_ERR_NOT_SUPPORTED;
    else if (p->type == T_STRING) {
        const char *text = id == 0x002 ? camera.name : p->text;
        length = strlen(text) + 1;
        memcpy(buffer, text, length);
    } else if (p->type == T_TIME) {
        time_t t = time(NULL);
        struct tm *tm = localtime(&t);
        EdsTime et = { tm->tm_year + 1900, tm->tm_mon + 1, tm->tm_mday, tm->tm_hour, tm->tm_min, tm->tm_sec, 0 };
        memcpy(buffer, &et, length = sizeof et);
    } else if (p->type == T_POINT)
        memcpy(buffer, &p->point, length = sizeof p->point);
    else if (p->type == T_FOCUS) {
        EdsFocusInfo *focus = (EdsFocusInfo *)buffer;
        focus->imageRect = (EdsRect){ 0, 0, 5760, 3840 };
        focus->pointNumber = 9;
        for (int i = 0; i < 9; i++)
            focus->focusPoint[i] = (EdsFocusPoint){ 1, i == 4, i == 4 && buttonPressed, { 1200 + (i % 3) * 1500, 800 + (i / 3) * 1000, 300, 200 }, 0 };
        length = sizeof *focus;
    } else if (id == 0x40B) {
        uint32_t bracket = aebStops() > 0 ? 1 : 0;
        memcpy(buffer, &bracket, 4);
    } else if (id == 0x40A) {
        uint32_t shots = (uint32_t)((CARD_BYTES - cardUsed()) / PICTURE_BYTES);
        memcpy(buffer, &shots, 4);
    } else
        memcpy(buffer, &p->value, 4);
    if (error == EDS_ERR_OK) {
        memset(data, 0, size);
        memcpy(data, buffer, length < (size_t)size ? length : (size_t)size);
    }
    pthread_mutex_unlock(&lock);
    return error;
}

EdsError EdsSetPropertyData(void *ref, uint32_t id, int32_t param, int32_t size, const void *data)
{
    pthread_mutex_lock(&lock);
    Property *p = findProperty(id);
    EdsError error = EDS_ERR_OK;
    if (id == 0x009 && param >= 0 && param < 0x40)
        memcpy(&customFunctions[param], data, 4);
    else if (!p || !p->writable)
        error = EDS_ERR_NOT_SUPPORTED;
    else if (p->type == T_STRING)
        snprintf(p->text, sizeof p->text, "%s", (const char *)data);
    else if (p->type == T_POINT)
        memcpy(&p->point, data, sizeof p->point);
    else {
        uint32_t v;
        memcpy(&v, data, 4);
        int allowed = p->count == 0;
        for (int i = 0; i < p->count; i++)
            if ((uint32_t)p->desc[i] == v) allowed = 1;
        if (allowed) p->value = v;
        else error = EDS_ERR_INVALID_PARAMETER;
    }
    pthread_mutex_unlock(&lock);
    if (error == EDS_ERR_OK) fireProperty(id, param);
    return error;
}

EdsError EdsGetPropertyDesc(void *ref, uint32_t id, EdsPropertyDesc *desc)
{
    Property *p = findProperty(id);
    if (!p) return EDS_ERR_NOT_SUPPORTED;
    memset(desc, 0, sizeof *desc);
    desc->Form = p->count ? 1 : 0;
    desc->Access = p->writable ? 2 : 0;
    desc->NumElements = p->count;
    memcpy(desc->PropDesc, p->desc, p->count * sizeof(int32_t));
    return EDS_ERR_OK;
}

/* ---- commands ---- */

EdsError EdsSendCommand(void *cam, uint32_t command, int32_t param)
{
    if (cam != &camera) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    EdsError error = EDS_ERR_OK;
    switch (command) {
    case 0x000:                                 /* TakePicture */
        takePicture(0);
        break;
    case 0x001:                                 /* ExtendShutDownTimer */
    case 0x102:                                 /* DoEvfAf */
    case 0x103:                                 /* DriveLensEvf */
        break;
    case 0x002:                                 /* BulbStart */
        if (!isBulb()) error = EDS_ERR_INVALID_PARAMETER;
        else { bulbOpen = 1; bulbStart = now(); }
        break;
    case 0x003:                                 /* BulbEnd */
        if (!bulbOpen) error = EDS_ERR_INVALID_PARAMETER;
        else { bulbOpen = 0; takePicture(now() - bulbStart); }
        break;
    case 0x004:                                 /* PressShutterButton */
        if ((param & 0xFF) == 3 && !buttonPressed) {
            buttonPressed = 1;
            pressStart = now();
            if (!isBulb()) takePicture(0);
        } else if (param == 0 && buttonPressed) {
            double held = now() - pressStart;
            buttonPressed = 0;
            if (isBulb())
                takePicture(held);
            else if (continuousDrive())
                for (int frames = (int)(held * (value(0x401) == 4 ? 6 : 3)); frames > 0 && frames < 100; frames--)
                    takePicture(0);
        }
        break;
    default:
        error = EDS_ERR_NOT_SUPPORTED;
    }
    pthread_mutex_unlock(&lock);
    return error;
}

EdsError EdsSendStatusCommand(void *cam, uint32_t command, int32_t param) { return command <= 3 ? EDS_ERR_OK : EDS_ERR_NOT_SUPPORTED; }

EdsError EdsSetCapacity(void *cam, EdsCapacity capacity) { hostCapacity = capacity; return EDS_ERR_OK; }

/* ---- streams and downloads ---- */

static void streamWrite(Object *s, const void *data, size_t length)
{
    if (s->file) { fwrite(data, 1, length, s->file); return; }
    if (s->position + length > s->capacity) {
        s->capacity = (s->position + length) * 2;
        s->data = realloc(s->data, s->capacity);
    }
    memcpy(s->data + s->position, data, length);
    s->position += length;
    if (s->position > s->size) s->size = s->position;
}

EdsError EdsCreateFileStream(const char *path, uint32_t disposition, uint32_t access, void **stream)
{
    FILE *f = fopen(path, disposition == 2 ? "rb" : "wb");
    if (!f) return EDS_ERR_FILE_OPEN_ERROR;
    Object *o = newObject(STREAM, path);
    o->file = f;
    *stream = o;
    return EDS_ERR_OK;
}

EdsError EdsCreateMemoryStream(EdsSize size, void **stream)
{
    Object *o = newObject(STREAM, "memory");
    o->capacity = size > 0 ? size : 4096;
    o->data = calloc(1, o->capacity);
    *stream = o;
    return EDS_ERR_OK;
}

EdsError EdsCreateMemoryStreamFromPointer(void *buffer, EdsSize size, void **stream)
{
    EdsCreateMemoryStream(size, stream);
    streamWrite(*stream, buffer, size);
    return EDS_ERR_OK;
}

EdsError EdsGetPointer(void *stream, void **pointer)
{
    Object *o = stream;
    if (!o || o->kind != STREAM || o->file) return EDS_ERR_INVALID_HANDLE;
    *pointer = o->data;
    return EDS_ERR_OK;
}

EdsError EdsGetLength(void *stream, EdsSize *length)
{
    Object *o = stream;
    if (!o || o->kind != STREAM) return EDS_ERR_INVALID_HANDLE;
    *length = o->file ? (EdsSize)ftell(o->file) : (EdsSize)o->size;
    return EDS_ERR_OK;
}

EdsError EdsSetProgressCallback(void *ref, ProgressCallback callback, uint32_t option, void *context) { return EDS_ERR_OK; }

EdsError EdsDownload(void *item, EdsSize size, void *stream)
{
    Object *o = item, *s = stream;
    if (!o || o->kind != ITEM || !s || s->kind != STREAM) return EDS_ERR_INVALID_HANDLE;
    streamWrite(s, o->data, size < o->size ? size : o->size);
    return EDS_ERR_OK;
}

EdsError EdsDownloadComplete(void *item) { return item ? EDS_ERR_OK : EDS_ERR_INVALID_HANDLE; }

EdsError EdsDownloadCancel(void *item) { return item ? EDS_ERR_OK : EDS_ERR_INVALID_HANDLE; }

EdsError EdsDownloadThumbnail(void *item, void *stream) { return EdsDownload(item, (EdsSize)-1, stream); }

/* ---- images and live view ---- */

EdsError EdsCreateImageRef(void *stream, void **image)
{
    Object *s = stream;
    if (!s || s->kind != STREAM || s->file || s->size < 54 || s->data[0] != 'B') return EDS_ERR_NOT_SUPPORTED;
    Object *o = newObject(IMAGE, "image");
    o->stream = s;
    *image = o;
    return EDS_ERR_OK;
}

EdsError EdsGetImageInfo(void *image, uint32_t source, EdsImageInfo *info)
{
    Object *o = image;
    if (!o || o->kind != IMAGE) return EDS_ERR_INVALID_HANDLE;
    memset(info, 0, sizeof *info);
    memcpy(&info->Width, o->stream->data + 18, 4);
    memcpy(&info->Height, o->stream->data + 22, 4);
    info->NumOfComponents = 3;
    info->ComponentDepth = 8;
    info->EffectiveRect = (EdsRect){ 0, 0, (int32_t)info->Width, (int32_t)info->Height };
    return EDS_ERR_OK;
}

EdsError EdsGetImage(void *image, uint32_t source, uint32_t type, EdsRect rect, EdsSizeStruct size, void *stream)
{
    return EDS_ERR_NOT_SUPPORTED;
}

EdsError EdsCreateEvfImageRef(void *stream, void **evf)
{
    Object *s = stream;
    if (!s || s->kind != STREAM) return EDS_ERR_INVALID_HANDLE;
    Object *o = newObject(EVF, "evf");
    o->stream = s;
    *evf = o;
    return EDS_ERR_OK;
}

/* A frame is there while the live view goes to the PC (Evf_OutputDevice 2). */
EdsError EdsDownloadEvfImage(void *cam, void *evf)
{
    Object *o = evf;
    if (cam != &camera || !o || o->kind != EVF) return EDS_ERR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    EdsError error = EDS_ERR_OBJECT_NOTREADY;
    if (value(0x500) & 2) {
        size_t size;
        unsigned char *frame = makeBitmap(160, 120, exposureStops(0), &size);
        o->stream->position = o->stream->size = 0;
        streamWrite(o->stream, frame, size);
        free(frame);
        error = EDS_ERR_OK;
    }
    pthread_mutex_unlock(&lock);
    return error;
}
