/*
 * Stand-in for the instrument and its vendor library MAgreement_232.dll (a device: not rebuilt).
 * Built by gcc into libMAgreement_232.so beside AS.exe; Mono loads it for "MAgreement_232.dll".
 *
 * It plays one connected Leap-Pure S24: the modules Bridge watches, listed by nickname, online
 * and self-checked, the emergency stop released. Only the entry points the program reaches are
 * here. The library hands its state to the program through the memory blocks the program pins
 * (To_AS203_*_Mem); each state is written at the byte offset _Base_Module_Data.cs reads it from,
 * and what it reports is what it was last told.
 *
 * Answers: 1 for a command carried out, -999 when the module is absent, offline or the USB link
 * is down, -1 when the module holds an error (Set_Simulation_Error_Nub1).
 *
 * The Stub_* functions at the end are not the vendor's: they are what a hand does to the
 * instrument (plug the USB cable, switch a module off, open the door), for tests.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdint.h>
#include <string.h>

#define UPDATA_SZ 512
#define AU_SUBS 10

typedef struct {
    const char *nickname;
    int agr_type;
    int online;
    int format;                 /* homed since connection */
    unsigned long long error;   /* m_ERROR_Nub */
    double pos;                 /* position in the program's units (commands are in tenths) */
    unsigned char *bass, *data, *au[AU_SUBS];
    /* the module's own states */
    int door, he_ready, estop, zwd[3], den[4];
    unsigned int au_code;
    int au_heat[AU_SUBS];
    double au_temp[AU_SUBS];
} module_t;

/* The modules of Bridge's watch list, and Z1 and YYQ1 that its error watch asks for.
 * _Agr_Type: YYQ 1, X 2, Y 3, Z 4, FZB 7, ZSB 10, JJB 12, AUCOOLER 17, AUSHAKER 19, FLUO1000 20, Z2QY 29, YYQ2QY 30 */
static module_t modules[] = {
    { "X1", 2 }, { "X2", 2 }, { "Y1", 3 }, { "Y2", 3 },
    { "Z1", 4 }, { "Z2Qy1", 29 }, { "Z2", 4 }, { "Z3", 4 }, { "Z4", 4 },
    { "YYQ1", 1 }, { "YYQ2Qy1", 30 }, { "ZSB1", 10 }, { "FZB1", 7 }, { "JJB1", 12 },
    { "FLUO1000_1", 20 }, { "AUCOOLER_1", 17, .au_code = 31 }, { "SHAKER2030L_1", 19, .au_code = 44 },
};
#define COUNT ((int)(sizeof(modules) / sizeof(modules[0])))

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int plugged = 1, connected = 0, initialised = 0;

static void put_i32(unsigned char *m, int at, int v) { if (m) memcpy(m + at, &v, 4); }
static void put_u32(unsigned char *m, int at, unsigned int v) { if (m) memcpy(m + at, &v, 4); }
static void put_u64(unsigned char *m, int at, unsigned long long v) { if (m) memcpy(m + at, &v, 8); }
static void put_f64(unsigned char *m, int at, double v) { if (m) memcpy(m + at, &v, 8); }
static void put_str(unsigned char *m, int at, int size, const char *s)
{
    if (!m) return;
    memset(m + at, 0, size);
    strncpy((char *)m + at, s, size);
}

static void init_states(void)
{
    for (int i = 0; i < COUNT; i++) {
        modules[i].online = 1;
        modules[i].he_ready = 1;
        for (int s = 0; s < AU_SUBS; s++) modules[i].au_temp[s] = 25.0;
    }
    initialised = 1;
}

/* Writes the module's states into every block the program handed over. */
static void publish(module_t *m)
{
    unsigned char *b = m->bass;
    put_f64(b, 8, m->pos);                         /* m_now_D_loc */
    put_u64(b, 32, m->error);                      /* m_ERROR_Nub */
    put_i32(b, 112, m->agr_type);                  /* m_Agr_Type */
    put_i32(b, 140, (int)(m->pos * 10));           /* m_now_loc */
    if (b) {
        b[221] = (unsigned char)m->online;         /* m_Online */
        b[225] = (unsigned char)m->online;         /* m_Auto_Check */
        b[226] = (unsigned char)m->format;         /* m_Format */
        b[229] = m->error != 0;                    /* m_ERROR_FIND */
    }
    put_str(b, 234, 16, m->nickname);              /* m_Name */
    put_str(b, 250, 16, m->nickname);              /* m_ID */
    put_str(b, 266, 8, "V1.00");                   /* m_VER */
    put_str(b, 274, 6, "261201");                  /* m_Hand_YYMMDD */
    put_str(b, 280, 16, m->nickname);              /* m_Nickname */
    if (m->agr_type == 7) {                        /* FZB_Data */
        put_i32(m->data, 5, m->door);              /* m_FZB_Door_OPEN */
        put_i32(m->data, 9, 0);                    /* m_FZB_TIP_FULL */
        put_i32(m->data, 13, m->he_ready);         /* m_FZB_He_Ready */
        put_i32(m->data, 33, m->estop ? 0 : 1);    /* m_FZB_SOS_Stop_Stat: 0 while the emergency stop is pressed */
    } else if (m->agr_type == 12) {                /* JJB_Data */
        put_i32(m->data, 0x1C, m->zwd[1]);         /* m_Zwd1_st */
        put_i32(m->data, 0x20, m->zwd[2]);         /* m_Zwd2_st */
        put_i32(m->data, 0x30, m->den[1]);         /* m_3den1_st */
        put_i32(m->data, 0x34, m->den[2]);         /* m_3den2_st */
        put_i32(m->data, 0x38, m->den[3]);         /* m_3den3_st */
    }
    for (int s = 0; s < AU_SUBS; s++) {            /* Au_Data */
        unsigned char *a = m->au[s];
        if (!a) continue;
        put_u32(a, 7, 20261201);                   /* AuCoolerBdate */
        put_u32(a, 11, 100);                       /* AuCoolerBver */
        put_u32(a, 15, m->au_code);                /* AuCoolerBnub */
        put_f64(a, 84, m->au_temp[s]);             /* AuCoolerWD_Value */
        put_i32(a, 92, m->au_heat[s]);             /* AuCoolerFY_On */
    }
}

static module_t *by_name(const char *nickname)
{
    for (int i = 0; i < COUNT; i++)
        if (strcmp(modules[i].nickname, nickname) == 0) return &modules[i];
    return NULL;
}

/* The module a family's command reaches on channel TD1..TD5, e.g. ("Z", 2) is Z2. */
static module_t *on_channel(const char *family, int td)
{
    char name[32];
    snprintf(name, sizeof name, "%s%d", family, td);
    return by_name(name);
}

/* Starts a command: NULL with *ret set when the module can't carry it out. */
static module_t *begin(const char *family, int td, int *ret)
{
    pthread_mutex_lock(&lock);
    module_t *m = on_channel(family, td);
    if (!m || !m->online || !connected || !plugged) { *ret = -999; m = NULL; }
    else if (m->error) { *ret = -1; m = NULL; }
    else *ret = 1;
    if (!m) pthread_mutex_unlock(&lock);
    return m;
}

static int end(module_t *m)
{
    publish(m);
    pthread_mutex_unlock(&lock);
    return 1;
}

static int plain(const char *family, int td)
{
    int ret;
    module_t *m = begin(family, td, &ret);
    return m ? end(m) : ret;
}

static int move(const char *family, int td, int location, int absolute)
{
    int ret;
    module_t *m = begin(family, td, &ret);
    if (!m) return ret;
    m->pos = absolute ? location / 10.0 : m->pos + location / 10.0;
    return end(m);
}

static int format(const char *family, int td)
{
    int ret;
    module_t *m = begin(family, td, &ret);
    if (!m) return ret;
    m->pos = 0;
    m->format = 1;
    return end(m);
}

/* 原点检测: 1 at the origin */
static int origin(const char *family, int td)
{
    int ret;
    module_t *m = begin(family, td, &ret);
    if (!m) return ret;
    ret = m->pos == 0 ? 1 : 0;
    end(m);
    return ret;
}

static double position(const char *family, int td)
{
    pthread_mutex_lock(&lock);
    module_t *m = on_channel(family, td);
    double pos = m ? m->pos : 0;
    pthread_mutex_unlock(&lock);
    return pos;
}

/* ---- AS203_SYS_: the link and the module list ---- */

int Hardware_connection(const char *type, int debug_info, int port, int key_to_file)
{
    pthread_mutex_lock(&lock);
    if (!initialised) init_states();
    connected = plugged;
    pthread_mutex_unlock(&lock);
    return connected;
}

int GET_Dll_Link(void) { return connected && plugged; }
int GET_Dll_Equipment_Link(void) { return connected && plugged; }
int GET_DLL_USB_LINK_ON(void) { return connected && plugged ? 1 : 0; }
int Farmat_AS203_agreement(int encryp_mode, int instrument_model) { return instrument_model == 232; }
int Start_Doing_As203(int usb_machine) { return connected && plugged; }
int Refresh_agreement(void) { return 1; }
int GET_AS203_Modules_Total(void) { return COUNT + 1; }

/* The blocks of module td_idx (1..COUNT), pinned by the program. */
static int hand_mem(int td_idx, unsigned char *mem, int kind, int sub)
{
    if (td_idx < 1 || td_idx > COUNT || !mem) return 0;
    pthread_mutex_lock(&lock);
    module_t *m = &modules[td_idx - 1];
    if (kind == 0) m->bass = mem;
    else if (kind == 1) m->data = mem;
    else if (sub >= 0 && sub < AU_SUBS) m->au[sub] = mem;
    publish(m);
    pthread_mutex_unlock(&lock);
    return 1;
}

int To_AS203_Hand_Mem(int td_idx, unsigned char *mem) { return hand_mem(td_idx, mem, 0, 0); }
int To_AS203_Fireware_Mem(int td_idx, unsigned char *mem) { return mem != NULL; }
int To_AS203_TMCCOOL_Mem(int td_idx, unsigned char *mem) { return mem != NULL; }
int To_AS203_YYQ_QiYa_Mem(int td_idx, unsigned char *mem) { return hand_mem(td_idx, mem, 1, 0); }
int To_AS203_FZB_Mem(int td_idx, unsigned char *mem) { return hand_mem(td_idx, mem, 1, 0); }
int To_AS203_JJB_Mem(int td_idx, unsigned char *mem) { return hand_mem(td_idx, mem, 1, 0); }
int To_AS203_FLUO1000_Mem(int td_idx, unsigned char *mem) { return hand_mem(td_idx, mem, 1, 0); }
int To_AS203_Au_Mem(int td_idx, int sub, unsigned char *mem) { return hand_mem(td_idx, mem, 2, sub); }

/* ---- AS203_Main_Module_Funtion: m_idx is the module's place in the list (0-based) ---- */

int Get_Error_Nub1(int m_idx)
{
    if (m_idx < 0 || m_idx >= COUNT || !connected || !plugged) return -999;
    pthread_mutex_lock(&lock);
    module_t *m = &modules[m_idx];
    publish(m);
    int ret = (int)(m->error & 0x7FFFFFFF);
    pthread_mutex_unlock(&lock);
    return ret;
}

/* 模拟锁死异常码: the module holds the error until told 0; its commands fail meanwhile. */
int Set_Simulation_Error_Nub1(int m_idx, unsigned long long error)
{
    if (m_idx < 0 || m_idx >= COUNT) return -999;
    pthread_mutex_lock(&lock);
    modules[m_idx].error = error;
    publish(&modules[m_idx]);
    pthread_mutex_unlock(&lock);
    return 1;
}

/* ---- axes ---- */

int X_Use_Moment(int td, int moment) { return plain("X", td); }
int X_SetSpeed_level(int td, int level, int speed, int acc) { return plain("X", td); }
int X_YDJC(int td) { return origin("X", td); }
int X_Format(int td, int speed, int acc, int yc, int usb) { return format("X", td); }
int X_Yidong_JueDui(int td, int location, int blocking, int yc) { return move("X", td, location, 1); }
int X_Yidong_XianDui(int td, int location, int blocking, int yc) { return move("X", td, location, 0); }
double Get_X_WeiZhi(int td) { return position("X", td); }

int Y_Use_Moment(int td, int moment) { return plain("Y", td); }
int Y_SetSpeed_level(int td, int level, int speed, int acc) { return plain("Y", td); }
int Y_YDJC(int td) { return origin("Y", td); }
int Y_Format(int td, int speed, int acc, int yc) { return format("Y", td); }
int Y_Yidong_JueDui(int td, int location, int blocking, int show) { return move("Y", td, location, 1); }
int Y_Yidong_XianDui(int td, int location, int blocking, int show) { return move("Y", td, location, 0); }
double Get_Y_WeiZhi(int td) { return position("Y", td); }

int Z_Use_Moment(int td, int moment) { return plain("Z", td); }
int Z_Format(int td, int speed, int acc, int blocking, int yc) { return format("Z", td); }
double Get_Z_WeiZhi(int td) { return position("Z", td); }

int Z2Qy_Use_Moment(int td, int moment) { return plain("Z2Qy", td); }
int Z2Qy_Format(int td, int speed, int acc, int blocking, int yc) { return format("Z2Qy", td); }

/* ---- FZB: 辅助板 ---- */

int FZB_Heart_Out(int td, int usb) { return plain("FZB", td); }
int FZB_Open_zmd(int td, int open_close) { return plain("FZB", td); }

/* 1：急停触发 */
int FZB_GET_Sos_Stop_Stat(int td)
{
    int ret;
    module_t *m = begin("FZB", td, &ret);
    if (!m) return ret;
    ret = m->estop;
    end(m);
    return ret;
}

/* 1 open, 0 closed */
int FZB_Get_Door_Stat(int td)
{
    int ret;
    module_t *m = begin("FZB", td, &ret);
    if (!m) return ret;
    ret = m->door;
    end(m);
    return ret;
}

/* ---- JJB: 洁净板 ---- */

int JJB_Heart_Out(int td) { return plain("JJB", td); }

int JJB_ZWD_Open_Close(int td, int nub, int open_close)
{
    int ret;
    module_t *m = begin("JJB", td, &ret);
    if (!m) return ret;
    if (nub >= 1 && nub <= 2) m->zwd[nub] = open_close;
    return end(m);
}

int JJB_3_Den_Open(int td, int nub, int color)
{
    int ret;
    module_t *m = begin("JJB", td, &ret);
    if (!m) return ret;
    if (nub >= 1 && nub <= 3) m->den[nub] = color;
    return end(m);
}

/* ---- AUCOOLER: 制冷模块, sub-modules 1..9 ---- */

int AUCooler_Set_FY_WD(int td, unsigned int type_idx, unsigned int sub, int open, double temperature)
{
    int ret;
    module_t *m = begin("AUCOOLER_", td, &ret);
    if (!m) return ret;
    if (sub < AU_SUBS) {
        m->au_heat[sub] = open;
        if (open) m->au_temp[sub] = temperature;
    }
    return end(m);
}

int AUCooler_Set_WDUP(int td, unsigned int type_idx, unsigned int sub, int up, int times) { return plain("AUCOOLER_", td); }

/* ---- what a hand does to the instrument (not the vendor's API; for tests) ---- */

void Stub_Usb_Plug(int in)
{
    pthread_mutex_lock(&lock);
    plugged = in;
    pthread_mutex_unlock(&lock);
}

int Stub_Module_Online(const char *nickname, int online)
{
    pthread_mutex_lock(&lock);
    module_t *m = by_name(nickname);
    if (m) {
        m->online = online;
        publish(m);
    }
    pthread_mutex_unlock(&lock);
    return m != NULL;
}

void Stub_Door_Open(int open)
{
    pthread_mutex_lock(&lock);
    module_t *m = by_name("FZB1");
    m->door = open;
    publish(m);
    pthread_mutex_unlock(&lock);
}
