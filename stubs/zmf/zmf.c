/* Stand-in for the vendor's native media library zmf: a fixed device list (one camera, one microphone,
 * one speaker, one desktop), volumes checked for range, captures tracked by id, render surfaces tracked by
 * their parent (the image source's handle); no audio or video is produced, so a surface never has a picture.
 * Exports only the functions that Zenvato.Zmf's callers use; signatures follow its DllImports. */
#include <string.h>

#define ID_MAX 128
#define CAPTURE_MAX 16

/* The callers pass a StringBuilder(512) for the id and a byte[512] for the UTF-8 name. */
#define NAME_BUF 512

typedef struct {
    const char *id;
    const char *name;
} Device;

static const Device g_camera = { "camera_0", "Stand-in Camera" };
static const Device g_desktop = { "desktop_0", "Stand-in Desktop" };
static const Device g_input = { "input_0", "Stand-in Microphone" };
static const Device g_output = { "output_0", "Stand-in Speaker" };

typedef struct {
    char id[ID_MAX];
    int started;
    int face;
    int angle;
    int width;
    int height;
} Capture;

static Capture g_captures[CAPTURE_MAX];

#define SURFACE_MAX 64
static void *g_surfaces[SURFACE_MAX];
static void *g_lastSurface;

/* The slot of a started surface's parent (the surface handle given back is the parent itself). */
static void **find_surface(void *parent)
{
    int i;
    for (i = 0; i < SURFACE_MAX; i++)
        if (g_surfaces[i] == parent)
            return &g_surfaces[i];
    return 0;
}

static int get_name(const Device *dev, int iIndex, char *id, char *name)
{
    if (iIndex != 0 || !id || !name)
        return -1;
    strncpy(id, dev->id, NAME_BUF - 1);
    id[NAME_BUF - 1] = 0;
    strncpy(name, dev->name, NAME_BUF - 1);
    name[NAME_BUF - 1] = 0;
    return 0;
}

/* Finds the capture entry of an id; with create set, a new id takes a free entry. */
static Capture *find_capture(const char *id, int create)
{
    Capture *freeEntry = 0;
    int i;
    if (!id || !id[0] || strlen(id) >= ID_MAX)
        return 0;
    for (i = 0; i < CAPTURE_MAX; i++) {
        if (g_captures[i].id[0] == 0) {
            if (!freeEntry)
                freeEntry = &g_captures[i];
        } else if (strcmp(g_captures[i].id, id) == 0) {
            return &g_captures[i];
        }
    }
    if (!create || !freeEntry)
        return 0;
    strcpy(freeEntry->id, id);
    return freeEntry;
}

/* The binding has no volume getter, so a volume is only checked, not kept. */
static int check_volume(int percent)
{
    return (percent < 0 || percent > 100) ? -1 : 0;
}

int Zmf_AudioInputGetCount(void) { return 1; }
int Zmf_AudioOutputGetCount(void) { return 1; }
int Zmf_CameraGetCount(void) { return 1; }
int Zmf_DesktopGetCount(void) { return 1; }

int Zmf_AudioInputGetName(int iIndex, char *inputId, char *inputName)
{
    return get_name(&g_input, iIndex, inputId, inputName);
}

int Zmf_AudioOutputGetName(int iIndex, char *outputId, char *outputName)
{
    return get_name(&g_output, iIndex, outputId, outputName);
}

int Zmf_CameraGetName(int iIndex, char *captureId, char *captureName)
{
    return get_name(&g_camera, iIndex, captureId, captureName);
}

int Zmf_DesktopGetName(int iIndex, char *captureId, char *captureName)
{
    return get_name(&g_desktop, iIndex, captureId, captureName);
}

int Zmf_AudioInputSetVolume(int percent)
{
    return check_volume(percent);
}

int Zmf_AudioOutputSetVolume(int percent)
{
    return check_volume(percent);
}

/* Only the listed camera can be started. */
int Zmf_VideoCaptureStart(const char *captureId, int iWidth, int iHeight, int iFrameRate)
{
    Capture *c;
    if (!captureId || strcmp(captureId, g_camera.id) != 0 || iWidth <= 0 || iHeight <= 0 || iFrameRate <= 0)
        return -1;
    c = find_capture(captureId, 1);
    if (!c)
        return -1;
    c->started = 1;
    return 0;
}

/* Desktop ids come from the meeting SDK, so any id is taken; the region must not be empty. */
int Zmf_DesktopCaptureStart(const char *captureId, int iFrameRate, int top, int bottom, int left, int right)
{
    Capture *c;
    if (iFrameRate <= 0 || bottom <= top || right <= left)
        return -1;
    c = find_capture(captureId, 1);
    if (!c)
        return -1;
    c->started = 1;
    c->width = right - left;
    c->height = bottom - top;
    return 0;
}

/* The region size of a started desktop capture: the meeting SDK stand-in reports it as the capture's size. */
int Zmf_DesktopCaptureGetSize(const char *captureId, int *width, int *height)
{
    Capture *c = find_capture(captureId, 0);
    if (!c || !c->started || !width || !height)
        return -1;
    *width = c->width;
    *height = c->height;
    return 0;
}

int Zmf_VideoCaptureStop(const char *captureId)
{
    Capture *c = find_capture(captureId, 0);
    if (!c || !c->started)
        return -1;
    c->started = 0;
    return 0;
}

int Zmf_VideoCaptureFace(const char *captureId, int enFace)
{
    Capture *c = find_capture(captureId, 1);
    if (!c || enFace < 0 || enFace > 2)
        return -1;
    c->face = enFace;
    return 0;
}

int Zmf_VideoCaptureRotate(const char *captureId, int enAngle)
{
    Capture *c = find_capture(captureId, 1);
    if (!c || enAngle < 0 || enAngle > 270 || enAngle % 90 != 0)
        return -1;
    c->angle = enAngle;
    return 0;
}

int Zmf_VideoCaptureGetOrient(const char *captureId, int *face, int *angle)
{
    Capture *c = find_capture(captureId, 0);
    if (!c || !face || !angle)
        return -1;
    *face = c->face;
    *angle = c->angle;
    return 0;
}

/* No frames are captured, so there is never a picture to write: the snapshot always fails. */
int Zmf_VideoSnapshot(const char *renderId, int iWidth, int iHeight, const char *jpgFileName)
{
    return -1;
}

void *Zmf_D3DSurfaceStart(void *parent, int enRenderType)
{
    void **slot = parent ? find_surface(0) : 0;
    if (!slot)
        return 0;
    *slot = parent;
    g_lastSurface = parent;
    return parent;
}

/* The parent of the surface started last: the meeting SDK stand-in reads it right after starting one. */
void *Zmf_D3DSurfaceLastParent(void)
{
    return g_lastSurface;
}

int Zmf_D3DSurfaceAdd(void *pWnd, const char *renderId, int iOrder, int enMode)
{
    return pWnd && find_surface(pWnd) && renderId && renderId[0] ? 0 : -1;
}

void *Zmf_D3DGetSurface(void *handle, int *width, int *height)
{
    return 0;
}

int Zmf_VideoRenderStop(void *pWnd)
{
    void **slot = pWnd ? find_surface(pWnd) : 0;
    if (!slot)
        return -1;
    *slot = 0;
    return 0;
}

/* Software rendering registers one frame callback; no frames are produced, so it is kept and never called. */
static void *g_renderCallbackUser;

int Zmf_VideoRenderAddCallback(void *pUser, void *pfnCb)
{
    if (!pfnCb)
        return -1;
    g_renderCallbackUser = pUser;
    return 0;
}

int Zmf_VideoRenderRemoveCallback(void *pUser)
{
    if (!pUser || pUser != g_renderCallbackUser)
        return -1;
    g_renderCallbackUser = 0;
    return 0;
}
