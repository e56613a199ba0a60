/* Stands in for the receiver (the USB device) and its ExtIO driver library, which the DSP library
 * uses for everything on the hardware. One device: VID 0x1721, PID from FDM_STANDIN_PID (default
 * 0x061A), serial number from FDM_STANDIN_SERIAL (default STANDIN1), firmware 3.1, the same device
 * the launcher's USB stand-in lists. It keeps the front-end state it is given (attenuators,
 * filters, ADC, I/O lines, CAT, I2C, EEPROM), and streams IQ at the sample rate of the chosen
 * configuration: noise plus fixed carriers at absolute frequencies, shifted by the LO of each
 * channel and scaled by the attenuators:
 *   7,100,000 Hz  AM carrier (-26 dBFS), modulated 50 % by a 1 kHz tone
 *   7,130,000 Hz  plain carrier (-34 dBFS)
 *   100,000,000 Hz  WB FM stereo station (-20 dBFS, 50 kHz peak deviation): left a 1 kHz tone,
 *                   right silent, 19 kHz pilot, RDS with PI 5354 and programme name "STANDIN "
 * Built into libExtIO.so. */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define CHANNELS 2
static const double PI2 = 6.283185307179586;

/* Configurations: the sample rates the device streams at, 192 kHz doubling upwards. */
#define CONFIGS 4
static const int config_rate[CONFIGS] = { 192000, 384000, 768000, 1536000 };

static const struct { int pid; const char *model; int adc; } models[] = {
    { 0x0610, "FDM-S1", 61440000 }, { 0x0611, "FDM-S2", 122880000 }, { 0x061A, "FDM-DUO", 122880000 },
    { 0x061C, "FDM-S2-25", 122880000 }, { 0x0628, "FDM-S3", 122880000 } };

static const struct { double hz, amplitude, am_depth; } carriers[] = { { 7100000, 0.05, 0.5 }, { 7130000, 0.02, 0 } };

/* Front-end controls by name, each keeping the last value set. Read-only ones are the device's. */
static struct { const char *name; double value; } controls[] = {
    { "LP30", 0 }, { "ATT", 0 }, { "ATT2", 0 }, { "DAC", 0 }, { "EXTIO", 0 }, { "ADC_GAIN_ON", 0 }, { "ADC_GAIN_DB", 0 },
    { "ADC_DCCORR", 0 }, { "SWAP_IQ", 0 }, { "RF_GAIN", 255 }, { "PREAMP", 0 }, { "ANTENNA", 1 }, { "ADC_DITHER", 0 },
    { "ADC_FS", 0 }, { "HF_PRESEL", 0 }, { "VHF_BIAS2", 0 }, { "HF_BIAS1", 0 }, { "DCM_CLOCK", 0 }, { "DCM_USE", 0 },
    { "BIAS_LED", 0 }, { "ATT_S3", 0 }, { "REC_THREAD_SPEED", 0 }, { "CHAN_OP", 0 }, { "IMBALANCE_ON", 0 },
    { "IMBALANCE_GAIN", 1 }, { "IMBALANCE_PHASE", 0 }, { "OFFSET_ON", 0 }, { "OFFSET_HZ", 0 },
    { "BW_PERCENT", 90 } };
#define NCONTROLS (int)(sizeof(controls) / sizeof(controls[0]))

/* EEPROM: calibration offsets (dB: 0 global, 1 att, 2 LP30, 3 pre, 4 ref sw, 5 att2, 6 FM filter,
 * 7 att VHF, 8 att2 VHF, 9 pre2 VHF, 10 DCM), serial number, HW version, DCM serial. */
static float eeprom_offset[11] = { 0, 20, 0, -10, 0, 10, 0, 20, 10, 0, 0 };
static char eeprom_text[3][32] = { "", "2.0", "" };

typedef struct {
    int running; double t0; long long sent; double phase[2], tone; uint64_t rng;
    double fm_phase, fm_carrier, pilot_cycles; long bit_index; int diff; uint32_t group[4];
} Stream;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int opened, identified, config[CHANNELS];
static long lo[CHANNELS] = { 7000000, 7000000 };
static Stream streams[CHANNELS];
static unsigned char i2c_regs[256][256];
static char cat_reply[17];
static int cat_pending;
static char tx_state = '0';
static double cw_until; /* keyed until then by a CW memory being sent */
static double now_seconds(void);

static int device_pid(void) {
    const char *s = getenv("FDM_STANDIN_PID");
    return (s && *s) ? (int)strtol(s, NULL, 0) : 0x061A;
}

static int model_index(void) {
    for (int i = 0; i < (int)(sizeof(models) / sizeof(models[0])); i++) if (models[i].pid == device_pid()) return i;
    return 2;
}

/* The serial number lives in the EEPROM; it starts as the one the USB stand-in lists. */
static void identify(void) {
    if (identified) return;
    const char *s = getenv("FDM_STANDIN_SERIAL");
    snprintf(eeprom_text[0], sizeof(eeprom_text[0]), "%s", s ? s : "STANDIN1");
    identified = 1;
}

int ExtIO_Open(unsigned short vid, unsigned short pid, const char *serial) {
    pthread_mutex_lock(&lock);
    identify();
    opened = vid == 0x1721 && pid == device_pid() && serial && strcmp(serial, eeprom_text[0]) == 0;
    tx_state = '0'; /* a new session starts on receive */
    pthread_mutex_unlock(&lock);
    return opened ? 0 : -1;
}

void ExtIO_Close(void) {
    pthread_mutex_lock(&lock);
    opened = 0;
    memset(streams, 0, sizeof(streams));
    pthread_mutex_unlock(&lock);
}

int ExtIO_GetDeviceInfo(char *model, int modelLen, int *adcClock, int *fwMaj, int *fwMin, int *dllMaj, int *dllMin) {
    if (!opened) return -1;
    snprintf(model, modelLen, "%s", models[model_index()].model);
    *adcClock = models[model_index()].adc;
    *fwMaj = 3; *fwMin = 1; *dllMaj = 2; *dllMin = 1;
    return 0;
}

int ExtIO_ConfigCount(void) { return CONFIGS; }

int ExtIO_ConfigInfo(int id, int *channels, char *text, int len) {
    if (id < 0 || id >= CONFIGS) return -1;
    *channels = CHANNELS;
    snprintf(text, len, "%d kHz, %d channels", config_rate[id] / 1000, CHANNELS);
    return config_rate[id];
}

int ExtIO_SetConfig(int ch, int id) {
    if (!opened || ch < 0 || ch >= CHANNELS || id < 0 || id >= CONFIGS) return -1;
    pthread_mutex_lock(&lock);
    if (config[ch] != id) { config[ch] = id; streams[ch].t0 = 0; }
    pthread_mutex_unlock(&lock);
    return 0;
}

int ExtIO_GetSampleRate(int ch) { return ch >= 0 && ch < CHANNELS ? config_rate[config[ch]] : -1; }

int ExtIO_SetLO(int ch, long hz) {
    if (!opened || ch < 0 || ch >= CHANNELS) return -1;
    lo[ch] = hz;
    return 0;
}

long ExtIO_GetLO(int ch) { return ch >= 0 && ch < CHANNELS ? lo[ch] : -1; }

static int control_index(const char *name) {
    for (int i = 0; i < NCONTROLS; i++) if (strcmp(controls[i].name, name) == 0) return i;
    return -1;
}

int ExtIO_SetControl(const char *name, double value) {
    int i = control_index(name);
    if (!opened || i < 0 || strcmp(name, "BW_PERCENT") == 0) return -1;
    controls[i].value = value;
    return 0;
}

double ExtIO_GetControl(const char *name) {
    int i = control_index(name);
    return i < 0 ? -1 : controls[i].value;
}

int ExtIO_ReadEeprom(int idx, float *value) {
    if (!opened || idx < 0 || idx >= 11) return -1;
    *value = eeprom_offset[idx];
    return 0;
}

int ExtIO_WriteEeprom(int idx, float value) {
    if (!opened || idx < 0 || idx >= 11) return -1;
    eeprom_offset[idx] = value;
    return 0;
}

int ExtIO_ReadEepromText(int item, char *buf, int len) {
    if (!opened || item < 0 || item > 2) return -1;
    snprintf(buf, len, "%s", eeprom_text[item]);
    return (int)strlen(buf);
}

int ExtIO_WriteEepromText(int item, const char *text) {
    if (!opened || item < 0 || item > 2) return -1;
    snprintf(eeprom_text[item], sizeof(eeprom_text[item]), "%s", text);
    return 0;
}

/* Register file per chip address; the register address wraps within 256 bytes. */
int ExtIO_I2C(int write, int chip, int address, unsigned char *data, int len) {
    if (!opened) return -1;
    for (int i = 0; i < len; i++) {
        unsigned char *r = &i2c_regs[chip & 255][(address + i) & 255];
        if (write) *r = data[i]; else data[i] = *r;
    }
    return 0;
}

/* Band tables: words = table count, entries per table, then the band edges in Hz. */
int ExtIO_GetBandTables(unsigned int *dst, int maxWords) {
    static const unsigned int edges[2][4] = { { 0, 30000000, 60000000, 108000000 }, { 108000000, 136000000, 174000000, 230000000 } };
    int need = 1 + 2 + 8;
    if (maxWords < need) return need;
    dst[0] = 2; dst[1] = 4; dst[2] = 4;
    memcpy(dst + 3, edges, sizeof(edges));
    return need;
}

/* No down-converter accessory is attached: empty id, no shift. */
int ExtIO_ReadAccessory(char *id, int len, int *shift, int *swap) {
    if (!opened) return -1;
    if (len > 0) id[0] = 0;
    *shift = 0; *swap = 0;
    return 0;
}

/* ---- CAT: two-letter commands ending in ';'. A command with arguments sets, one without asks.
 * VS, GS, CG and TB take a one-digit index, CP a three-digit one, before the value. CF is the LO
 * of channel 0. Replies are 16 bytes, zero padded; RX and TX are answered with an echo. ---- */
static struct { char key[8]; char value[16]; } cat_vars[64] = {
    { "MD", "2" }, { "MX", "2" }, { "AT", "0" }, { "LP", "0" }, { "SP", "0" }, { "FR", "0" }, { "AN", "1" },
    { "VM", "050" }, { "VA", "050" }, { "TP", "05" }, { "MG", "050" }, { "CS", "020020" }, { "CD", "0100" },
    { "GC", "0" }, { "CJ", "+000000" }, { "AC", "000" }, { "TI", "0" }, { "CI", "0" }, { "IQ", "0" }, { "PT", "0" } };

static char *cat_var(const char *key, int create) {
    for (int i = 0; i < 64; i++) {
        if (strcmp(cat_vars[i].key, key) == 0) return cat_vars[i].value;
        if (!cat_vars[i].key[0]) {
            if (!create) return NULL;
            snprintf(cat_vars[i].key, sizeof(cat_vars[i].key), "%s", key);
            return cat_vars[i].value;
        }
    }
    return NULL;
}

int ExtIO_CatWrite(const char *cmd, int len) {
    char c[17] = { 0 }, key[8] = { 0 }, value[16] = { 0 };
    int n = 0;
    if (!opened) return -1;
    while (n < len && n < 16 && cmd[n] && cmd[n] != ';') { c[n] = cmd[n]; n++; }
    if (n < 2) return -1;
    int idx = (!strncmp(c, "VS", 2) || !strncmp(c, "GS", 2) || !strncmp(c, "CG", 2) || !strncmp(c, "TB", 2)) ? 1 : !strncmp(c, "CP", 2) ? 3 : 0;
    snprintf(key, sizeof(key), "%.*s", 2 + idx, c);
    snprintf(value, sizeof(value), "%s", n > 2 + idx ? c + 2 + idx : "");
    pthread_mutex_lock(&lock);
    memset(cat_reply, 0, sizeof(cat_reply));
    if (!strcmp(key, "RX") || !strcmp(key, "TX")) {
        tx_state = key[0] == 'R' ? '0' : (value[0] == '2' ? '2' : '1');
        snprintf(cat_reply, sizeof(cat_reply), "%s;", c);
        cat_pending = 1;
    } else if (!strcmp(key, "CF")) {
        if (value[0]) lo[0] = atol(value);
        else { snprintf(cat_reply, sizeof(cat_reply), "CF%011ld;", lo[0]); cat_pending = 1; }
    } else if (!strcmp(key, "GI")) {
        snprintf(cat_reply, sizeof(cat_reply), "GI00000%c000000;", tx_state);
        cat_pending = 1;
    } else if (!strcmp(key, "SW") && strlen(value) == 4) {
        /* SWnnn1 sends CW memory nnn (1-10, its CP parts): keyed 12/wpm s a character at the TX
         * speed of CS; SW0000 stops it. */
        int msg = atoi(value) / 10, chars = 0;
        char k[8], *v = cat_var("CS", 0);
        for (int part = 0; part < 4 && msg >= 1 && msg <= 10 && value[3] == '1'; part++) {
            snprintf(k, sizeof(k), "CP%d%02d", part, msg - 1);
            char *text = cat_var(k, 0);
            int len = text ? (int)strlen(text) : 0;
            while (len > 0 && text[len - 1] == ' ') len--;
            chars += len;
        }
        int wpm = v ? atoi(v + 3) : 0;
        cw_until = now_seconds() + (wpm > 0 ? chars * 12.0 / wpm : 0);
    } else if (!strncmp(key, "VS", 2) && !value[0]) {
        snprintf(cat_reply, sizeof(cat_reply), "%s03.10;", key);
        cat_pending = 1;
    } else if (value[0]) {
        char *v = cat_var(key, 1);
        /* CS is set as CS0rrrttt and answers CSrrrttt (RX and TX CW speeds). */
        if (v) snprintf(v, 16, "%s", value + (!strcmp(key, "CS") && strlen(value) == 7));
    } else {
        char *v = cat_var(key, 0);
        snprintf(cat_reply, sizeof(cat_reply), "%s%s;", key, v ? v : (idx == 3 ? "          " : "0"));
        cat_pending = 1;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int ExtIO_CatPending(void) { return cat_pending; }

int ExtIO_CatRead(char *buf, int len) {
    pthread_mutex_lock(&lock);
    int had = cat_pending;
    memset(buf, 0, len);
    if (had) memcpy(buf, cat_reply, len < 16 ? len : 16);
    cat_pending = 0;
    pthread_mutex_unlock(&lock);
    return had ? 16 : 0;
}

/* The driver's status word: bit 0x200 is set while the transceiver is keyed. */
int ExtIO_GetStatus(void) { return opened && (tx_state != '0' || now_seconds() < cw_until) ? 0x200 : 0; }

/* ---- IQ streaming ---- */
static double now_seconds(void) {
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec * 1e-9;
}

static double gaussian(uint64_t *s) {
    double u1, u2;
    do {
        *s ^= *s << 13; *s ^= *s >> 7; *s ^= *s << 17;
        u1 = (*s >> 11) * (1.0 / 9007199254740992.0);
        *s ^= *s << 13; *s ^= *s >> 7; *s ^= *s << 17;
        u2 = (*s >> 11) * (1.0 / 9007199254740992.0);
    } while (u1 <= 1e-300);
    return sqrt(-2 * log(u1)) * cos(PI2 * u2);
}

int ExtIO_StartStream(int ch) {
    if (!opened || ch < 0 || ch >= CHANNELS) return -1;
    pthread_mutex_lock(&lock);
    if (!streams[ch].running) {
        memset(&streams[ch], 0, sizeof(Stream));
        streams[ch].rng = 0x9E3779B97F4A7C15ull + (uint64_t)ch;
        streams[ch].bit_index = -1;
        streams[ch].running = 1;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

void ExtIO_StopStream(int ch) {
    if (ch >= 0 && ch < CHANNELS) streams[ch].running = 0;
}

/* ---- the FM station's MPX: (L+R)/2 and (L-R)/2 on 38 kHz (0.9), pilot (0.1), RDS (0.05) ---- */
#define FM_HZ 100000000.0
static uint32_t rds_block(uint16_t info, uint16_t offset) {
    uint32_t r = (uint32_t)info << 10;
    for (int b = 25; b >= 10; b--) if (r >> b & 1) r ^= 0x5B9u << (b - 10);
    return (uint32_t)info << 10 | ((r & 0x3FF) ^ offset);
}

/* Group 0A carrying programme-name segment seg (two characters). */
static void rds_group(Stream *s, int seg) {
    static const char ps[] = "STANDIN ";
    s->group[0] = rds_block(0x5354, 0x0FC);
    s->group[1] = rds_block((uint16_t)seg, 0x198);
    s->group[2] = rds_block(0xE0CD, 0x168);
    s->group[3] = rds_block((uint16_t)(ps[2 * seg] << 8 | ps[2 * seg + 1]), 0x1B4);
}

static double fm_mpx(Stream *s, double rate, double left) {
    double cycles = s->pilot_cycles, pilot = PI2 * cycles;
    long bit = (long)(cycles / 16);
    if (bit != s->bit_index) {
        s->bit_index = bit;
        int in_group = (int)(bit % 104);
        if (in_group == 0) rds_group(s, (int)(bit / 104 % 4));
        s->diff ^= s->group[in_group / 26] >> (25 - in_group % 26) & 1;
    }
    double half = fmod(cycles, 16) < 8 ? 1 : -1;
    s->pilot_cycles = fmod(cycles + 19000 / rate, 16 * 104 * 4);
    return 0.9 * (left / 2 + left / 2 * cos(2 * pilot)) + 0.1 * cos(pilot) + 0.05 * (s->diff ? half : -half) * cos(3 * pilot);
}

/* Fills n interleaved I/Q floats pairs (full scale 1.0) and returns when they are due in real
 * time. The attenuators lower the signal by 20 dB (ATT), 10 dB (ATT2) and ATT_S3 dB, the
 * preamplifier raises it by 10 dB; SWAP_IQ mirrors the spectrum. */
int ExtIO_ReadIQ(int ch, float *iq, int n) {
    if (!opened || ch < 0 || ch >= CHANNELS || !streams[ch].running) return -1;
    Stream *s = &streams[ch];
    double rate = config_rate[config[ch]];
    double gain_db = -20 * ExtIO_GetControl("ATT") - 10 * ExtIO_GetControl("ATT2") - ExtIO_GetControl("ATT_S3") + 10 * ExtIO_GetControl("PREAMP");
    double gain = pow(10, gain_db / 20), noise = 0.0003 * gain;
    int swap = ExtIO_GetControl("SWAP_IQ") != 0;
    double tone_step = PI2 * 1000 / rate;
    for (int k = 0; k < n; k++) {
        double re = noise * gaussian(&s->rng), im = noise * gaussian(&s->rng);
        for (int c = 0; c < 2; c++) {
            double f = carriers[c].hz - lo[ch];
            if (fabs(f) >= rate / 2) continue;
            double a = gain * carriers[c].amplitude * (1 + carriers[c].am_depth * sin(s->tone));
            re += a * cos(s->phase[c]); im += a * sin(s->phase[c]);
            s->phase[c] = fmod(s->phase[c] + PI2 * f / rate, PI2);
        }
        double f = FM_HZ - lo[ch];
        if (fabs(f) < rate / 2 + 100000) {
            s->fm_phase = fmod(s->fm_phase + PI2 * 50000 * fm_mpx(s, rate, sin(s->tone)) / rate, PI2);
            s->fm_carrier = fmod(s->fm_carrier + PI2 * f / rate, PI2);
            re += gain * 0.1 * cos(s->fm_carrier + s->fm_phase); im += gain * 0.1 * sin(s->fm_carrier + s->fm_phase);
        }
        s->tone = fmod(s->tone + tone_step, PI2);
        iq[2 * k] = (float)(swap ? im : re);
        iq[2 * k + 1] = (float)(swap ? re : im);
    }
    double now = now_seconds();
    if (s->t0 == 0 || now - (s->t0 + s->sent / rate) > 1) { s->t0 = now; s->sent = 0; }
    s->sent += n;
    double due = s->t0 + s->sent / rate - now;
    if (due > 0) {
        struct timespec ts = { (time_t)due, (long)((due - (time_t)due) * 1e9) };
        nanosleep(&ts, NULL);
    }
    return n;
}
