/* Stand-in for the vendor's native engine library "mtc": only the functions that the example, the tests and
   the app call. Values set are kept in memory and read back; the profile's ext params, one profile per user id,
   are saved to $MTC_STUB_DIR/provision-<uid> (default $HOME/.mtc-stub), log lines and rings played go to mtc.log beside it.
   Strings are returned as malloc'd copies, which the caller frees. Returns: 0 ok, 1 failed. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

int MTC_CONF_TEST_MIC_get(void);
int MTC_CONF_TEST_SPK_get(void);

static char *copy(const char *s) { return strdup(s ? s : ""); }
static void keep(char **slot, const char *s) { free(*slot); *slot = copy(s); }

static const char *stub_path(const char *name)
{
    static char path[4096];
    const char *dir = getenv("MTC_STUB_DIR");
    if (dir && *dir) {
        snprintf(path, sizeof path, "%s", dir);
    } else {
        const char *home = getenv("HOME");
        snprintf(path, sizeof path, "%s/.mtc-stub", home ? home : ".");
    }
    mkdir(path, 0700);
    snprintf(path + strlen(path), sizeof path - strlen(path), "/%s", name);
    return path;
}

static void log_line(const char *name, const char *text)
{
    FILE *f = fopen(stub_path("mtc.log"), "a");
    if (!f) return;
    fprintf(f, "%s: %s\n", name ? name : "", text ? text : "");
    fclose(f);
}

/* MtcUeDb, MtcUe */
static char *uid;
static void drop_parms(void);
int Mtc_UeDbSetUid(const char *pcUid) { keep(&uid, pcUid); drop_parms(); return 0; }
char *Mtc_UeGetUid(void) { return copy(uid); }

/* MtcProfDb, MtcProf: ext params, loaded from the saved provision on first use */
struct parm { char *name, *value; struct parm *next; };
static struct parm *parms;
static int loaded;

/* the profile of another user is loaded from its own file on first use */
static void drop_parms(void)
{
    while (parms) {
        struct parm *p = parms;
        parms = p->next;
        free(p->name);
        free(p->value);
        free(p);
    }
    loaded = 0;
}

static const char *provision_path(void)
{
    char name[512];
    snprintf(name, sizeof name, "provision-%s", uid ? uid : "");
    return stub_path(name);
}

static struct parm *find_parm(const char *name)
{
    struct parm *p;
    for (p = parms; p; p = p->next)
        if (strcmp(p->name, name) == 0) return p;
    return NULL;
}

static void put_parm(const char *name, const char *value)
{
    struct parm *p = find_parm(name);
    if (!p) {
        p = calloc(1, sizeof *p);
        p->name = copy(name);
        p->next = parms;
        parms = p;
    }
    keep(&p->value, value);
}

static void load_parms(void)
{
    char line[8192];
    FILE *f;
    if (loaded) return;
    loaded = 1;
    f = fopen(provision_path(), "r");
    if (!f) return;
    while (fgets(line, sizeof line, f)) {
        char *tab = strchr(line, '\t');
        line[strcspn(line, "\n")] = 0;
        if (!tab) continue;
        *tab = 0;
        if (!find_parm(line)) put_parm(line, tab + 1);
    }
    fclose(f);
}

int Mtc_ProfDbSetExtParm(const char *pcName, const char *pcValue)
{
    if (!pcName || !*pcName || strpbrk(pcName, "\t\n") || (pcValue && strchr(pcValue, '\n'))) return 1;
    load_parms();
    put_parm(pcName, pcValue);
    return 0;
}

char *Mtc_ProfDbGetExtParm(const char *pcName)
{
    struct parm *p;
    load_parms();
    p = pcName ? find_parm(pcName) : NULL;
    return copy(p ? p->value : NULL);
}

int Mtc_ProfSaveProvision(void)
{
    struct parm *p;
    FILE *f;
    load_parms();
    f = fopen(provision_path(), "w");
    if (!f) return 1;
    for (p = parms; p; p = p->next)
        fprintf(f, "%s\t%s\n", p->name, p->value);
    return fclose(f) == 0 ? 0 : 1;
}

/* MtcRing: records what plays */
static char *ring;
static int ring_volume;

int Mtc_RingPlayX(const char *pcFileName, int iVolume)
{
    char text[4200];
    FILE *f = pcFileName ? fopen(pcFileName, "rb") : NULL;
    if (!f || iVolume < 0 || iVolume > 100) {
        if (f) fclose(f);
        return 1;
    }
    fclose(f);
    keep(&ring, pcFileName);
    ring_volume = iVolume;
    snprintf(text, sizeof text, "play %s volume %d", ring, ring_volume);
    log_line("ring", text);
    return 0;
}

int Mtc_RingStopX(void)
{
    char text[4200];
    if (!ring) return 1;
    snprintf(text, sizeof text, "stop %s", ring);
    log_line("ring", text);
    free(ring);
    ring = NULL;
    return 0;
}

/* MtcConf: device tests. The stand-in has no audio device: the levels are those of silence. */
static int mic_test, spk_test;

static int *test_running(unsigned iTestType)
{
    if ((int)iTestType == MTC_CONF_TEST_MIC_get()) return &mic_test;
    if ((int)iTestType == MTC_CONF_TEST_SPK_get()) return &spk_test;
    return NULL;
}

int Mtc_ConfTestStart(unsigned iTestType, const char *pcFilename)
{
    int *running = test_running(iTestType);
    if (!running || *running) return 1;
    *running = 1;
    log_line("test start", pcFilename);
    return 0;
}

int Mtc_ConfTestStop(unsigned iTestType)
{
    int *running = test_running(iTestType);
    if (!running || !*running) return 1;
    *running = 0;
    return 0;
}

int Mtc_ConfDspGetMicLevel(void) { return 0; }
int Mtc_ConfDspGetSpkLevel(void) { return 0; }

/* MtcConf2: settings of a conference, recorded in the log */
int Mtc_Conf2SetAdaptiveAspect(unsigned iConfId, int bEnable, float fAspectRatio)
{
    char text[100];
    if (bEnable && !(fAspectRatio > 0)) return 1;
    snprintf(text, sizeof text, "conf %u enable %d ratio %g", iConfId, bEnable, fAspectRatio);
    log_line("adaptive aspect", text);
    return 0;
}

int Mtc_Conf2DspSetRxAnr(unsigned iConfId, int bEnable, unsigned char ucMode)
{
    char text[100];
    snprintf(text, sizeof text, "conf %u enable %d mode %u", iConfId, bEnable, ucMode);
    log_line("rx anr", text);
    return 0;
}

int Mtc_Conf2DspSetAecMode(int iMode)
{
    char text[30];
    snprintf(text, sizeof text, "mode %d", iMode);
    log_line("aec", text);
    return 0;
}

/* MtcCallDb: the noise reduction mode recorded in the log, the audio qos kept and read back */
static int qos_aec, qos_anr, qos_agc, qos_vad;

int Mtc_CallDbSetAnrMode(unsigned char ucMode)
{
    char text[30];
    snprintf(text, sizeof text, "mode %u", ucMode);
    log_line("anr", text);
    return 0;
}

int Mtc_CallDbSetAudioQos(int bAec, int bAnr, int bAgc, int bVad)
{
    qos_aec = bAec;
    qos_anr = bAnr;
    qos_agc = bAgc;
    qos_vad = bVad;
    return 0;
}

int Mtc_CallDbGetAudioQos(int *pbAec, int *pbAnr, int *pbAgc, int *pbVad)
{
    if (!pbAec || !pbAnr || !pbAgc || !pbVad) return 1;
    *pbAec = qos_aec;
    *pbAnr = qos_anr;
    *pbAgc = qos_agc;
    *pbVad = qos_vad;
    return 0;
}

/* MtcUtil */
void Mtc_AnyLogInfoStr(const char *pcLogName, const char *pcFormat) { log_line(pcLogName, pcFormat); }
