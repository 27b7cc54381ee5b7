/* Stand-in for the native fibre locator FibreLocation.dll (entry Execute, as src/DllInvoke.cs declares it).
 * Build: gcc -shared -fPIC -O2 -o libFibreLocation.so stubs/FibreLocation/FibreLocation.c -lm, put beside the exe.
 * The frame is 8-bit grey, top row first, lit background with the fibres as dark horizontal bands: the left
 * fibre enters from the left edge (Direction 1), the right one from the right edge (Direction 2). Coordinates
 * are pixels, a pixel's centre at its integer (x, y), y growing downwards. */
#include <stdlib.h>
#include <string.h>
#include <math.h>

typedef struct { int bmType, bmWidth, bmHeight, bmWidthBytes; unsigned short bmPlanes, bmBitsPixel; void *bmBits; } BITMAP;
typedef struct { BITMAP bitmap; int left, top, right, bottom; } BITMAPINFO;   /* DllInvoke.BitmapInfo */
typedef struct
{
    float Location[4];      /* 轴向单位向量(x>0), 端面中心(x, y) */
    float Endface[4];       /* 端面与上、下两条边的交点 (x0, y0, x1, y1) */
    float Diameter;         /* 垂直于轴的带宽, 像素 */
    int Direction;          /* 1 左光纤, 2 右光纤 */
    int FibreType;
    float CleavingAngle;    /* 端面偏离垂直轴向的角度, 弧度 */
    float Taper;
    unsigned char Reserved[74];
} FIBREINFO;

typedef struct
{
    int width, height, found, count;
    double thr;             /* 背景与暗带之间的阈值 */
    unsigned char *bits;    /* 帧的拷贝, 行优先 */
    int *top, *bot;         /* 每列暗段的上下端 */
    FIBREINFO fibre[2];
} Loc;

typedef struct { double n, u, v, uu, uv; } Fit;     /* v = c + s*u 的最小二乘 */

#define MINRUN 8            /* 暗段最少行数 */
#define MAXGAP 2            /* 暗段内可跳过的亮点 */

static void fit_add(Fit *f, double u, double v) { f->n++; f->u += u; f->v += v; f->uu += u * u; f->uv += u * v; }

static void fit_solve(const Fit *f, double *c, double *s)
{
    double d = f->n * f->uu - f->u * f->u;
    *s = d > 1e-9 ? (f->n * f->uv - f->u * f->v) / d : 0;
    *c = (f->v - *s * f->u) / f->n;
}

/* flip 为 1 时按左右镜像读像素, 右光纤就能当作左光纤来处理 */
static int pix(const Loc *h, int flip, int x, int y) { return h->bits[(size_t)y * h->width + (flip ? h->width - 1 - x : x)]; }

static int dark(const Loc *h, int flip, int x, int y) { return pix(h, flip, x, y) < h->thr; }

/* 暗像素 (x0,y0) 与相邻像素 (x1,y1) 之间阈值所在的亚像素位置(沿二者连线的坐标) */
static double cross(const Loc *h, int flip, int x0, int y0, int x1, int y1)
{
    double p0 = x0 == x1 ? y0 : x0, p1 = x0 == x1 ? y1 : x1;
    if (x1 < 0 || y1 < 0 || x1 >= h->width || y1 >= h->height)
        return (p0 + p1) / 2;
    double v0 = pix(h, flip, x0, y0), v1 = pix(h, flip, x1, y1);
    double t = v1 > v0 ? (h->thr - v0) / (v1 - v0) : 0.5;
    return p0 + (t < 0 ? 0 : t > 1 ? 1 : t) * (p1 - p0);
}

/* 第 x 列中与 [pt, pb] 重叠最多的暗段, 找到返回 1 */
static int column_run(const Loc *h, int flip, int x, int pt, int pb, int *top, int *bot)
{
    int y = 0, best = 0;
    while (y < h->height)
    {
        while (y < h->height && !dark(h, flip, x, y))
            y++;
        if (y >= h->height)
            break;
        int t = y, b = y, gap = 0;
        for (; y < h->height && gap <= MAXGAP; y++)
        {
            if (dark(h, flip, x, y)) { b = y; gap = 0; }
            else gap++;
        }
        int ov = (b < pb ? b : pb) - (t > pt ? t : pt) + 1;
        if (b - t + 1 >= MINRUN && ov > best)
        {
            best = ov;
            *top = t;
            *bot = b;
        }
        y = b + 1;
    }
    return best > 0;
}

/* 从左边(flip 时为右边)起追踪与边缘相连的暗带并测量, 返回它所到的最后一列, 无光纤返回 -1 */
static int measure(Loc *h, int flip, FIBREINFO *fi)
{
    int w = h->width, x, y, pt = 0, pb = h->height - 1;
    for (x = 0; x < w && column_run(h, flip, x, pt, pb, &h->top[x], &h->bot[x]); x++)
    {
        pt = h->top[x];
        pb = h->bot[x];
    }
    int xe = x - 1;
    if (xe < 2)
        return -1;
    // 中心线与宽度: 离端面半个带宽以外的各列
    int xfit = xe - (h->bot[0] - h->top[0] + 1) / 2;
    if (xfit < 4)
        xfit = xe;
    Fit line = { 0 };
    double width = 0, c, s, a, b;
    for (x = 0; x <= xfit; x++)
    {
        double et = cross(h, flip, x, h->top[x], x, h->top[x] - 1), eb = cross(h, flip, x, h->bot[x], x, h->bot[x] + 1);
        fit_add(&line, x, (et + eb) / 2);
        width += eb - et;
    }
    fit_solve(&line, &c, &s);
    double hw = width / line.n / 2;
    // 端面: 带内各行(两边各留约 2% 带宽), 从追踪末列外向左找最后一个暗像素, 拟合 x = a + b*y
    Fit face = { 0 };
    double yt = c - hw + s * xe, yb = c + hw + s * xe, m = 0.02 * (yb - yt) + 2;
    for (y = (int)ceil(yt + m); xe < w - 1 && y <= (int)floor(yb - m); y++)
    {
        for (x = xe + 1; x >= 0 && !dark(h, flip, x, y); x--)
            ;
        if (x >= 0)
            fit_add(&face, y, cross(h, flip, x, y, x + 1, y));
    }
    if (face.n >= 3)
        fit_solve(&face, &a, &b);
    else
    {   // 贯穿画面或端面太短: 取追踪末列处的垂直端面
        b = -s;
        a = xe + 0.5 - b * (c + s * xe);
    }
    // 直线 y = k + s*x 与端面 x = a + b*y 的交点
    double k[3] = { c - hw, c, c + hw }, px[3], py[3];
    for (int i = 0; i < 3; i++)
    {
        px[i] = (a + b * k[i]) / (1 - b * s);
        py[i] = k[i] + s * px[i];
        if (flip)
            px[i] = w - 1 - px[i];
    }
    double sg = flip ? -1 : 1, n = sqrt(1 + s * s);
    memset(fi, 0, sizeof(*fi));
    fi->Location[0] = (float)(1 / n);
    fi->Location[1] = (float)(sg * s / n);
    fi->Location[2] = (float)px[1];
    fi->Location[3] = (float)py[1];
    fi->Endface[0] = (float)px[0];
    fi->Endface[1] = (float)py[0];
    fi->Endface[2] = (float)px[2];
    fi->Endface[3] = (float)py[2];
    fi->Diameter = (float)(2 * hw / n);
    fi->Direction = flip ? 2 : 1;
    fi->CleavingAngle = (float)(sg * (atan(b) + atan(s)));
    return xe;
}

/* 阈值取背景(中位数)与暗带(0.1% 分位)的中点; 对比不足时无光纤 */
static void detect(Loc *h)
{
    long hist[256] = { 0 }, total = (long)h->width * h->height, sum = 0;
    int i, lo = -1, mid = -1;
    for (long p = 0; p < total; p++)
        hist[h->bits[p]]++;
    for (i = 0; i < 256; i++)
    {
        sum += hist[i];
        if (lo < 0 && sum * 1000 >= total)
            lo = i;
        if (mid < 0 && sum * 2 >= total)
            mid = i;
    }
    h->found = 1;
    h->count = 0;
    h->thr = (lo + mid) / 2.0;
    if (mid - lo < 32)
        return;
    int xe = measure(h, 0, &h->fibre[0]);
    if (xe >= 0)
        h->count = 1;
    if (xe < h->width - 1 && measure(h, 1, &h->fibre[h->count]) >= 0)
        h->count++;
}

/* f1: 1 创建(handle 为 void**, arg 为 BitmapInfo), 2 删除, 3 分割(写光纤数), 4 定位(写光纤数), 6 取第 f2 根的结果 */
int Execute(void *handle, unsigned f1, unsigned f2, void *arg)
{
    Loc *h = handle;
    if (f1 == 1)
    {
        const BITMAP *bm = arg ? &((const BITMAPINFO *)arg)->bitmap : NULL;
        *(void **)handle = NULL;
        if (!bm || bm->bmBitsPixel != 8 || !bm->bmBits || bm->bmWidth <= 0 || bm->bmHeight <= 0
            || (bm->bmWidthBytes != 0 && bm->bmWidthBytes < bm->bmWidth))
            return -1;
        int stride = bm->bmWidthBytes ? bm->bmWidthBytes : bm->bmWidth;
        h = calloc(1, sizeof(Loc));
        h->width = bm->bmWidth;
        h->height = bm->bmHeight;
        h->bits = malloc((size_t)h->width * h->height);
        h->top = malloc(sizeof(int) * 2 * h->width);
        h->bot = h->top + h->width;
        for (int y = 0; y < h->height; y++)
            memcpy(h->bits + (size_t)y * h->width, (const unsigned char *)bm->bmBits + (size_t)y * stride, h->width);
        *(void **)handle = h;
        return 0;
    }
    if (!h)
        return -1;
    switch (f1)
    {
    case 2:
        free(h->bits);
        free(h->top);
        free(h);
        return 0;
    case 3:
    case 4:
        if (!h->found)
            detect(h);
        if (arg)
            *(int *)arg = h->count;
        return 0;
    case 6:
        if (!arg)
            return -1;
        if (f2 >= (unsigned)h->count)
        {
            memset(arg, 0, sizeof(FIBREINFO));
            return -1;
        }
        memcpy(arg, &h->fibre[f2], sizeof(FIBREINFO));
        return 0;
    }
    return -1;
}
