/* Stands in for Intel IPP's signal-processing library (ipps) as the DSP library calls it:
 * vector operations, tone, FIR (single- and multi-rate), IIR, LMS, sample-up, windows, complex
 * and real ("Pack" format) FFT with IPP's scaling flags, and memory. Built into libipps.so. */
#include <complex.h>
#include <math.h>
#include <stdlib.h>
#include <string.h>

typedef struct { float re, im; } Ipp32fc;
typedef int IppStatus;
enum { ippStsNoErr = 0, ippStsNullPtrErr = -8, ippStsSizeErr = -6, ippStsMemAllocErr = -9, ippStsFftOrderErr = -15 };
enum { IPP_FFT_DIV_FWD_BY_N = 1, IPP_FFT_DIV_INV_BY_N = 2, IPP_FFT_DIV_BY_SQRTN = 4, IPP_FFT_NODIV_BY_ANY = 8 };
enum { ippWinBartlett, ippWinBlackman, ippWinHamming, ippWinHann, ippWinRect };

static const double PI2 = 6.283185307179586;

/* ---- memory ---- */
void *ippsMalloc_8u(int len) { return len > 0 ? calloc((size_t)len, 1) : NULL; }
void ippsFree(void *p) { free(p); }
IppStatus ippInit(void) { return ippStsNoErr; }

/* ---- element-wise ---- */
IppStatus ippsCopy_32f(const float *s, float *d, int n) { memcpy(d, s, sizeof(float) * n); return 0; }
IppStatus ippsCopy_32fc(const Ipp32fc *s, Ipp32fc *d, int n) { memcpy(d, s, sizeof(Ipp32fc) * n); return 0; }
IppStatus ippsMove_32fc(const Ipp32fc *s, Ipp32fc *d, int n) { memmove(d, s, sizeof(Ipp32fc) * n); return 0; }
IppStatus ippsZero_32f(float *d, int n) { memset(d, 0, sizeof(float) * n); return 0; }
IppStatus ippsZero_32fc(Ipp32fc *d, int n) { memset(d, 0, sizeof(Ipp32fc) * n); return 0; }
IppStatus ippsSet_32fc(Ipp32fc v, Ipp32fc *d, int n) { for (int i = 0; i < n; i++) d[i] = v; return 0; }
IppStatus ippsAdd_32f(const float *a, const float *b, float *d, int n) { for (int i = 0; i < n; i++) d[i] = a[i] + b[i]; return 0; }
/* IPP's Sub takes (src1, src2) and gives src2 - src1. */
IppStatus ippsSub_32f(const float *a, const float *b, float *d, int n) { for (int i = 0; i < n; i++) d[i] = b[i] - a[i]; return 0; }
IppStatus ippsMulC_32f_I(float c, float *d, int n) { for (int i = 0; i < n; i++) d[i] *= c; return 0; }
IppStatus ippsAdd_32fc(const Ipp32fc *a, const Ipp32fc *b, Ipp32fc *d, int n) {
    for (int i = 0; i < n; i++) { d[i].re = a[i].re + b[i].re; d[i].im = a[i].im + b[i].im; } return 0; }
static inline Ipp32fc cmul(Ipp32fc a, Ipp32fc b) { Ipp32fc r = { a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re }; return r; }
IppStatus ippsMul_32fc(const Ipp32fc *a, const Ipp32fc *b, Ipp32fc *d, int n) { for (int i = 0; i < n; i++) d[i] = cmul(a[i], b[i]); return 0; }
IppStatus ippsMul_32fc_I(const Ipp32fc *s, Ipp32fc *d, int n) { for (int i = 0; i < n; i++) d[i] = cmul(s[i], d[i]); return 0; }
IppStatus ippsConj_32fc(const Ipp32fc *s, Ipp32fc *d, int n) { for (int i = 0; i < n; i++) { d[i].re = s[i].re; d[i].im = -s[i].im; } return 0; }
IppStatus ippsMagnitude_32fc(const Ipp32fc *s, float *d, int n) { for (int i = 0; i < n; i++) d[i] = hypotf(s[i].re, s[i].im); return 0; }
IppStatus ippsCplxToReal_32fc(const Ipp32fc *s, float *re, float *im, int n) { for (int i = 0; i < n; i++) { re[i] = s[i].re; im[i] = s[i].im; } return 0; }
/* A null imaginary source gives zero imaginary parts. */
IppStatus ippsRealToCplx_32f(const float *re, const float *im, Ipp32fc *d, int n) {
    for (int i = 0; i < n; i++) { d[i].re = re ? re[i] : 0.f; d[i].im = im ? im[i] : 0.f; } return 0; }

/* ---- tone ---- */
IppStatus ippsTone_Direct_32fc(Ipp32fc *d, int n, float magn, float rFreq, float *pPhase, int hint) {
    (void)hint;
    double ph = *pPhase, step = PI2 * rFreq;
    for (int i = 0; i < n; i++) { double a = ph + step * i; d[i].re = (float)(magn * cos(a)); d[i].im = (float)(magn * sin(a)); }
    ph = fmod(ph + step * n, PI2);
    if (ph < 0) ph += PI2;
    *pPhase = (float)ph;
    return 0;
}

/* ---- windows ---- */
static IppStatus window_32fc(const Ipp32fc *s, Ipp32fc *d, int n, double a0, double a1, double a2) {
    for (int i = 0; i < n; i++) {
        double x = n > 1 ? PI2 * i / (n - 1) : 0, w = a0 - a1 * cos(x) + a2 * cos(2 * x);
        d[i].re = (float)(s[i].re * w); d[i].im = (float)(s[i].im * w);
    }
    return 0;
}
IppStatus ippsWinHann_32fc(const Ipp32fc *s, Ipp32fc *d, int n) { return window_32fc(s, d, n, 0.5, 0.5, 0); }
IppStatus ippsWinHamming_32fc(const Ipp32fc *s, Ipp32fc *d, int n) { return window_32fc(s, d, n, 0.54, 0.46, 0); }
IppStatus ippsWinBlackman_32fc(const Ipp32fc *s, Ipp32fc *d, int n, float alpha) { return window_32fc(s, d, n, (alpha + 1) / 2, 0.5, -alpha / 2); }

/* Windowed-sinc low-pass; rFreq is the cut-off over the sample rate. */
IppStatus ippsFIRGenLowpass_64f(double rFreq, double *taps, int len, int winType, int doNormal) {
    double sum = 0, c = (len - 1) / 2.0;
    for (int i = 0; i < len; i++) {
        double t = i - c, h = t == 0 ? 2 * rFreq : sin(PI2 * rFreq * t) / (M_PI * t), x = len > 1 ? PI2 * i / (len - 1) : 0, w = 1;
        switch (winType) {
        case ippWinBartlett: w = 1 - fabs(2.0 * i / (len - 1) - 1); break;
        case ippWinBlackman: w = 0.42 - 0.5 * cos(x) + 0.08 * cos(2 * x); break;
        case ippWinHamming: w = 0.54 - 0.46 * cos(x); break;
        case ippWinHann: w = 0.5 - 0.5 * cos(x); break;
        }
        taps[i] = h * w; sum += taps[i];
    }
    if (doNormal && sum != 0) for (int i = 0; i < len; i++) taps[i] /= sum;
    return 0;
}

/* ---- FIR: taps, a circular delay line, up/down factors and phases ---- */
typedef struct { int len, up, upPhase, down, downPhase, pos; long count; Ipp32fc *taps, *dly; } FIRState;

static IppStatus fir_init(FIRState **pp, const Ipp32fc *taps, int len, int up, int upPhase, int down, int downPhase, const Ipp32fc *dly) {
    if (!pp || !taps) return ippStsNullPtrErr;
    if (len < 1 || up < 1 || down < 1) return ippStsSizeErr;
    FIRState *s = calloc(1, sizeof(FIRState));
    s->taps = malloc(sizeof(Ipp32fc) * len); s->dly = calloc(len, sizeof(Ipp32fc));
    memcpy(s->taps, taps, sizeof(Ipp32fc) * len);
    if (dly) memcpy(s->dly, dly, sizeof(Ipp32fc) * len);
    s->len = len; s->up = up; s->upPhase = upPhase; s->down = down; s->downPhase = downPhase;
    *pp = s;
    return 0;
}
IppStatus ippsFIRInitAlloc_32fc(FIRState **pp, const Ipp32fc *taps, int len, const Ipp32fc *dly) { return fir_init(pp, taps, len, 1, 0, 1, 0, dly); }
IppStatus ippsFIRMRInitAlloc_32fc(FIRState **pp, const Ipp32fc *taps, int len, int up, int upPhase, int down, int downPhase, const Ipp32fc *dly) {
    return fir_init(pp, taps, len, up, upPhase, down, downPhase, dly); }
IppStatus ippsFIRFree_32fc(FIRState *s) { if (s) { free(s->taps); free(s->dly); free(s); } return 0; }

/* Each iteration reads down input samples and writes up outputs (1 and 1 for single rate):
 * the input is zero-stuffed by up (the sample at upPhase), filtered, and every down-th filtered
 * sample from downPhase on is kept. */
IppStatus ippsFIR_32fc(const Ipp32fc *src, Ipp32fc *dst, int numIters, FIRState *s) {
    if (!s) return ippStsNullPtrErr;
    int o = 0;
    for (int i = 0; i < numIters * s->down; i++)
        for (int u = 0; u < s->up; u++) {
            Ipp32fc x = { 0, 0 };
            if (u == s->upPhase) x = src[i];
            s->pos = (s->pos + 1) % s->len;
            s->dly[s->pos] = x;
            if (s->count++ % s->down != s->downPhase) continue;
            Ipp32fc acc = { 0, 0 };
            for (int j = 0, p = s->pos; j < s->len; j++, p = p ? p - 1 : s->len - 1) {
                Ipp32fc m = cmul(s->taps[j], s->dly[p]); acc.re += m.re; acc.im += m.im;
            }
            dst[o++] = acc;
        }
    return 0;
}

/* ---- IIR (direct form II transposed), taps b0..bN then a0..aN, normalised by a0 ---- */
typedef struct { int order; double complex *b, *a, *z; } IIRState;

static IIRState *iir_alloc(int order) {
    IIRState *s = calloc(1, sizeof(IIRState));
    s->order = order;
    s->b = calloc(order + 1, sizeof(double complex)); s->a = calloc(order + 1, sizeof(double complex));
    s->z = calloc(order + 1, sizeof(double complex));
    return s;
}
static void iir_free(IIRState *s) { if (s) { free(s->b); free(s->a); free(s->z); free(s); } }
/* im is null for real taps. */
static void iir_taps(IIRState *s, const float *re, const float *im, int stride) {
    int n = s->order + 1;
#define TAP(i) (re[(i) * stride] + I * (im ? im[(i) * stride] : 0.0))
    double complex a0 = TAP(n);
    for (int i = 0; i < n; i++) { s->b[i] = TAP(i) / a0; s->a[i] = TAP(n + i) / a0; }
#undef TAP
}
static double complex iir_step(IIRState *s, double complex x) {
    double complex y = s->b[0] * x + s->z[0];
    for (int i = 1; i <= s->order; i++) s->z[i - 1] = s->b[i] * x - s->a[i] * y + (i < s->order ? s->z[i] : 0);
    return y;
}
IppStatus ippsIIRInitAlloc_32f(IIRState **pp, const float *taps, int order, const float *dly) {
    if (!pp || !taps) return ippStsNullPtrErr;
    IIRState *s = iir_alloc(order); iir_taps(s, taps, NULL, 1);
    if (dly) for (int i = 0; i < order; i++) s->z[i] = dly[i];
    *pp = s; return 0;
}
IppStatus ippsIIRInitAlloc_32fc(IIRState **pp, const Ipp32fc *taps, int order, const Ipp32fc *dly) {
    if (!pp || !taps) return ippStsNullPtrErr;
    IIRState *s = iir_alloc(order); iir_taps(s, &taps[0].re, &taps[0].im, 2);
    if (dly) for (int i = 0; i < order; i++) s->z[i] = dly[i].re + I * dly[i].im;
    *pp = s; return 0;
}
IppStatus ippsIIRSetTaps_32fc(const Ipp32fc *taps, IIRState *s) { iir_taps(s, &taps[0].re, &taps[0].im, 2); return 0; }
IppStatus ippsIIRFree_32f(IIRState *s) { iir_free(s); return 0; }
IppStatus ippsIIRFree_32fc(IIRState *s) { iir_free(s); return 0; }
IppStatus ippsIIR_32f_I(float *d, int n, IIRState *s) { for (int i = 0; i < n; i++) d[i] = (float)creal(iir_step(s, d[i])); return 0; }
IppStatus ippsIIR_32fc_I(Ipp32fc *d, int n, IIRState *s) {
    for (int i = 0; i < n; i++) { double complex y = iir_step(s, d[i].re + I * d[i].im); d[i].re = (float)creal(y); d[i].im = (float)cimag(y); }
    return 0;
}

/* ---- LMS: one sample through an adaptive FIR; the delay line is 2*len long ---- */
IppStatus ippsFIRLMSOne_Direct_32f(float src, float refval, float *pDstVal, float *pTapsInv, int len, float mu, float *pDly, int *pDlyIndex) {
    int idx = *pDlyIndex;
    pDly[idx] = pDly[idx + len] = src;
    float y = 0;
    for (int j = 0; j < len; j++) y += pTapsInv[j] * pDly[idx + j];
    float err = refval - y;
    for (int j = 0; j < len; j++) pTapsInv[j] += 2 * mu * err * pDly[idx + j];
    *pDstVal = y;
    *pDlyIndex = idx ? idx - 1 : len - 1;
    return 0;
}

/* Inserts factor-1 zeros after each sample; *phase picks the slot that carries the sample. */
IppStatus ippsSampleUp_32f(const float *s, int n, float *d, int *dstLen, int factor, int *phase) {
    memset(d, 0, sizeof(float) * n * factor);
    for (int i = 0; i < n; i++) d[i * factor + *phase] = s[i];
    *dstLen = n * factor;
    return 0;
}

/* ---- FFT: radix-2, in place on a complex buffer ---- */
typedef struct { int order, n, flag; Ipp32fc *tw; Ipp32fc *work; } FFTSpec;

static FFTSpec *fft_spec(int order, int flag) {
    FFTSpec *s = calloc(1, sizeof(FFTSpec));
    s->order = order; s->n = 1 << order; s->flag = flag;
    s->tw = malloc(sizeof(Ipp32fc) * (s->n / 2 + 1));
    for (int i = 0; i <= s->n / 2; i++) { s->tw[i].re = (float)cos(PI2 * i / s->n); s->tw[i].im = (float)-sin(PI2 * i / s->n); }
    s->work = malloc(sizeof(Ipp32fc) * s->n);
    return s;
}
static void fft_run(FFTSpec *s, Ipp32fc *x, int inverse) {
    int n = s->n;
    for (int i = 1, j = 0; i < n; i++) {
        int bit = n >> 1;
        for (; j & bit; bit >>= 1) j ^= bit;
        j ^= bit;
        if (i < j) { Ipp32fc t = x[i]; x[i] = x[j]; x[j] = t; }
    }
    for (int len = 2; len <= n; len <<= 1) {
        int step = n / len;
        for (int i = 0; i < n; i += len)
            for (int k = 0; k < len / 2; k++) {
                Ipp32fc w = s->tw[k * step];
                if (inverse) w.im = -w.im;
                Ipp32fc u = x[i + k], v = cmul(x[i + k + len / 2], w);
                x[i + k].re = u.re + v.re; x[i + k].im = u.im + v.im;
                x[i + k + len / 2].re = u.re - v.re; x[i + k + len / 2].im = u.im - v.im;
            }
    }
    double scale = 1;
    if (s->flag & IPP_FFT_DIV_BY_SQRTN) scale = 1 / sqrt(n);
    else if ((s->flag & IPP_FFT_DIV_FWD_BY_N) && !inverse) scale = 1.0 / n;
    else if ((s->flag & IPP_FFT_DIV_INV_BY_N) && inverse) scale = 1.0 / n;
    if (scale != 1) for (int i = 0; i < n; i++) { x[i].re *= (float)scale; x[i].im *= (float)scale; }
}
IppStatus ippsFFTInitAlloc_C_32fc(FFTSpec **pp, int order, int flag, int hint) {
    (void)hint; if (!pp) return ippStsNullPtrErr; if (order < 0 || order > 27) return ippStsFftOrderErr;
    *pp = fft_spec(order, flag); return 0; }
IppStatus ippsFFTInitAlloc_R_32f(FFTSpec **pp, int order, int flag, int hint) { return ippsFFTInitAlloc_C_32fc(pp, order, flag, hint); }
static IppStatus fft_free(FFTSpec *s) { if (s) { free(s->tw); free(s->work); free(s); } return 0; }
IppStatus ippsFFTFree_C_32fc(FFTSpec *s) { return fft_free(s); }
IppStatus ippsFFTFree_R_32f(FFTSpec *s) { return fft_free(s); }
IppStatus ippsFFTGetBufSize_C_32fc(const FFTSpec *s, int *size) { *size = (int)sizeof(Ipp32fc) * s->n; return 0; }
IppStatus ippsFFTGetBufSize_R_32f(const FFTSpec *s, int *size) { *size = (int)sizeof(Ipp32fc) * s->n; return 0; }

IppStatus ippsFFTFwd_CToC_32fc(const Ipp32fc *s, Ipp32fc *d, FFTSpec *p, unsigned char *buf) {
    (void)buf; if (d != s) memcpy(d, s, sizeof(Ipp32fc) * p->n); fft_run(p, d, 0); return 0; }
IppStatus ippsFFTFwd_CToC_32fc_I(Ipp32fc *d, FFTSpec *p, unsigned char *buf) { return ippsFFTFwd_CToC_32fc(d, d, p, buf); }
IppStatus ippsFFTInv_CToC_32fc_I(Ipp32fc *d, FFTSpec *p, unsigned char *buf) { (void)buf; fft_run(p, d, 1); return 0; }

/* Pack format for N real points: R0, R1, I1, ..., R(N/2-1), I(N/2-1), R(N/2). */
IppStatus ippsFFTFwd_RToPack_32f(const float *s, float *d, FFTSpec *p, unsigned char *buf) {
    (void)buf; int n = p->n; Ipp32fc *w = p->work;
    for (int i = 0; i < n; i++) { w[i].re = s[i]; w[i].im = 0; }
    fft_run(p, w, 0);
    d[0] = w[0].re;
    for (int k = 1; k < n / 2; k++) { d[2 * k - 1] = w[k].re; d[2 * k] = w[k].im; }
    if (n > 1) d[n - 1] = w[n / 2].re;
    return 0;
}
IppStatus ippsFFTFwd_RToPack_32f_I(float *d, FFTSpec *p, unsigned char *buf) { return ippsFFTFwd_RToPack_32f(d, d, p, buf); }
IppStatus ippsFFTInv_PackToR_32f(const float *s, float *d, FFTSpec *p, unsigned char *buf) {
    (void)buf; int n = p->n; Ipp32fc *w = p->work;
    w[0].re = s[0]; w[0].im = 0;
    for (int k = 1; k < n / 2; k++) { w[k].re = s[2 * k - 1]; w[k].im = s[2 * k]; w[n - k].re = w[k].re; w[n - k].im = -w[k].im; }
    if (n > 1) { w[n / 2].re = s[n - 1]; w[n / 2].im = 0; }
    fft_run(p, w, 1);
    for (int i = 0; i < n; i++) d[i] = w[i].re;
    return 0;
}
/* Element-wise product of two Pack-format spectra. */
IppStatus ippsMulPack_32f_I(const float *s, float *d, int n) {
    d[0] *= s[0];
    if (n % 2 == 0) d[n - 1] *= s[n - 1];
    for (int i = 1; i + 1 < (n % 2 == 0 ? n - 1 : n); i += 2) {
        float re = d[i] * s[i] - d[i + 1] * s[i + 1], im = d[i] * s[i + 1] + d[i + 1] * s[i];
        d[i] = re; d[i + 1] = im;
    }
    return 0;
}
