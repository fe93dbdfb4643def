/* Stand-in for the recofid form-identification engine (recofid.dll), a commercial native library
   that no registry serves. It does the engine's work for the FORMID_* functions that the FormID demo
   calls, and for those only, with the calling conventions of FormID.cs. It holds no licence logic.
   A template is kept as the signature of its page: the box around its ink (its dark pixels), the ink's
   density in a grid laid over that box, and its resolution. */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <tiffio.h>

#define GRID 16
#define SESSIONS 16
#define RESULTS 14

typedef struct {
    char desc[256];
    int tag, box[4];
    float xres, yres, grid[GRID * GRID];
} tmpl;

typedef struct {
    int w, h;
    float xres, yres;
    unsigned char *ink;
} page;

static struct session {
    int open, count;
    tmpl *set;
    int64_t result[RESULTS];
} sessions[SESSIONS];

static const char magic[4] = {'F', 'I', 'D', 'S'};

static struct session *get(int s)
{
    return s > 0 && s <= SESSIONS && sessions[s - 1].open ? &sessions[s - 1] : NULL;
}

/* Reads the ink and the resolution of a page of a TIFF file; 0 when it can't. */
static int read_page(const char *file, int number, page *p)
{
    TIFF *tif;
    uint32_t w = 0, h = 0, *rgba = NULL;
    size_t i;
    int ok;
    TIFFSetWarningHandler(NULL);
    if (!(tif = TIFFOpen(file, "r")))
        return 0;
    p->xres = p->yres = 0;
    p->ink = NULL;
    ok = number >= 0 && TIFFSetDirectory(tif, number) && TIFFGetField(tif, TIFFTAG_IMAGEWIDTH, &w)
        && TIFFGetField(tif, TIFFTAG_IMAGELENGTH, &h) && (rgba = malloc(sizeof(uint32_t) * w * h))
        && (p->ink = malloc((size_t)w * h)) && TIFFReadRGBAImageOriented(tif, w, h, rgba, ORIENTATION_TOPLEFT, 0);
    if (ok) {
        TIFFGetField(tif, TIFFTAG_XRESOLUTION, &p->xres);
        TIFFGetField(tif, TIFFTAG_YRESOLUTION, &p->yres);
        p->w = w;
        p->h = h;
        for (i = 0; i < (size_t)w * h; i++)
            p->ink[i] = TIFFGetR(rgba[i]) + TIFFGetG(rgba[i]) + TIFFGetB(rgba[i]) < 384;
    } else
        free(p->ink);
    free(rgba);
    TIFFClose(tif);
    return ok;
}

/* Turns the page a quarter turn clockwise. */
static void turn(page *p)
{
    unsigned char *ink = malloc((size_t)p->w * p->h);
    float res = p->xres;
    int x, y;
    for (y = 0; y < p->h; y++)
        for (x = 0; x < p->w; x++)
            ink[(size_t)x * p->h + p->h - 1 - y] = p->ink[(size_t)y * p->w + x];
    free(p->ink);
    p->ink = ink;
    x = p->w;
    p->w = p->h;
    p->h = x;
    p->xres = p->yres;
    p->yres = res;
}

/* Left, top, right and bottom of the ink; all 0 on a blank page. */
static void bounds(const page *p, int box[4])
{
    int x, y;
    box[0] = p->w;
    box[1] = p->h;
    box[2] = box[3] = -1;
    for (y = 0; y < p->h; y++)
        for (x = 0; x < p->w; x++)
            if (p->ink[(size_t)y * p->w + x]) {
                if (x < box[0]) box[0] = x;
                if (x > box[2]) box[2] = x;
                if (y < box[1]) box[1] = y;
                box[3] = y;
            }
    if (box[2] < 0)
        box[0] = box[1] = box[2] = box[3] = 0;
}

/* The share of ink in each cell of a GRID x GRID grid laid over the box. */
static void signature(const page *p, const int box[4], float grid[GRID * GRID])
{
    int x, y, bw = box[2] - box[0] + 1, bh = box[3] - box[1] + 1;
    memset(grid, 0, sizeof(float) * GRID * GRID);
    for (y = box[1]; y <= box[3]; y++)
        for (x = box[0]; x <= box[2]; x++)
            if (p->ink[(size_t)y * p->w + x])
                grid[(y - box[1]) * GRID / bh * GRID + (x - box[0]) * GRID / bw] += (float)GRID * GRID / bw / bh;
}

/* In hundredths of a percent: 10000 for the same grids, 0 for grids with no ink in common. */
static int similarity(const float *a, const float *b)
{
    double diff = 0, sum = 0;
    int i;
    for (i = 0; i < GRID * GRID; i++) {
        diff += fabs(a[i] - b[i]);
        sum += a[i] + b[i];
    }
    return sum > 0 ? (int)lround(10000 * (1 - diff / sum)) : 0;
}

/* In hundredths of a degree, clockwise, within 5 degrees: the angle at which the rows of ink line up best. */
static int skew(const page *p, const int box[4])
{
    int a, x, y, i, best = 0, margin = (int)((box[2] - box[0] + 1) * tan(M_PI / 36)) + 1;
    int n = box[3] - box[1] + 1 + 2 * margin, *rows = malloc(sizeof(int) * n);
    double top = -1;
    for (a = -500; a <= 500; a += 10) {
        double t = tan(a * M_PI / 18000), score = 0;
        memset(rows, 0, sizeof(int) * n);
        for (y = box[1]; y <= box[3]; y++)
            for (x = box[0]; x <= box[2]; x++)
                if (p->ink[(size_t)y * p->w + x])
                    rows[margin + y - box[1] - (int)lround((x - box[0]) * t)]++;
        for (i = 0; i < n; i++)
            score += (double)rows[i] * rows[i];
        if (score > top) {
            top = score;
            best = a;
        }
    }
    free(rows);
    return best;
}

static int64_t ratio(float res, float template_res)
{
    return res > 0 && template_res > 0 ? lround(100.0 * res / template_res) : 100;
}

int FORMID_Init(const char *name, const char *key)
{
    int s;
    for (s = 0; s < SESSIONS; s++)
        if (!sessions[s].open) {
            memset(&sessions[s], 0, sizeof sessions[s]);
            sessions[s].open = 1;
            return s + 1;
        }
    return 0;
}

void FORMID_Done(int s)
{
    struct session *ss = get(s);
    if (ss) {
        free(ss->set);
        memset(ss, 0, sizeof *ss);
    }
}

int FORMID_AddFile(int s, const char *file, int number, const char *desc, int tag)
{
    struct session *ss = get(s);
    tmpl *set, *t;
    page p;
    if (!ss || !read_page(file, number, &p))
        return 0;
    if ((set = realloc(ss->set, sizeof(tmpl) * (ss->count + 1)))) {
        ss->set = set;
        t = memset(&set[ss->count++], 0, sizeof(tmpl));
        strncpy(t->desc, desc ? desc : "", sizeof t->desc - 1);
        t->tag = tag;
        t->xres = p.xres;
        t->yres = p.yres;
        bounds(&p, t->box);
        signature(&p, t->box, t->grid);
    }
    free(p.ink);
    return set ? ss->count : 0;
}

int FORMID_Count(int s)
{
    struct session *ss = get(s);
    return ss ? ss->count : 0;
}

int FORMID_GetTemplateInfo(int s, int index, char *desc, int *tag)
{
    struct session *ss = get(s);
    size_t n;
    if (!ss || index < 0 || index >= ss->count)
        return 0;
    n = strlen(ss->set[index].desc);
    memcpy(desc, ss->set[index].desc, n);
    *tag = ss->set[index].tag;
    return (int)n;
}

int FORMID_Delete(int s, int index)
{
    struct session *ss = get(s);
    if (!ss || index < 0 || index >= ss->count)
        return 0;
    ss->count--;
    memmove(&ss->set[index], &ss->set[index + 1], sizeof(tmpl) * (ss->count - index));
    return 1;
}

int FORMID_Clear(int s)
{
    struct session *ss = get(s);
    if (!ss)
        return 0;
    ss->count = 0;
    return 1;
}

/* The set's file: "FIDS", the count, then the templates as they are kept. */
int FORMID_Save(int s, const char *file)
{
    struct session *ss = get(s);
    FILE *f;
    int ok;
    if (!ss || !(f = fopen(file, "wb")))
        return 0;
    ok = fwrite(magic, 4, 1, f) == 1 && fwrite(&ss->count, sizeof(int), 1, f) == 1
        && fwrite(ss->set, sizeof(tmpl), ss->count, f) == (size_t)ss->count;
    return fclose(f) == 0 && ok;
}

int FORMID_Load(int s, const char *file)
{
    struct session *ss = get(s);
    FILE *f;
    char head[4];
    int count, ok;
    tmpl *set = NULL;
    if (!ss || !(f = fopen(file, "rb")))
        return 0;
    ok = fread(head, 4, 1, f) == 1 && !memcmp(head, magic, 4) && fread(&count, sizeof(int), 1, f) == 1 && count >= 0
        && (set = malloc(sizeof(tmpl) * count + 1)) && fread(set, sizeof(tmpl), count, f) == (size_t)count;
    fclose(f);
    if (!ok) {
        free(set);
        return 0;
    }
    free(ss->set);
    ss->set = set;
    ss->count = count;
    return 1;
}

/* Matches the page against each template, in each of the four quarter turns when asked, and keeps the
   results of the best one; the orientation is the clockwise turn of the page against the template. */
int FORMID_ProcessFile(int s, const char *file, int number, int findOrientation, int findOffset, int findStretch)
{
    struct session *ss = get(s);
    float grid[GRID * GRID];
    int box[4], turns = findOrientation ? 4 : 1, k, t, sim, best = -1, bestT = 0, bestK = 0;
    int64_t *r;
    tmpl *m;
    page p;
    if (!ss || !ss->count || !read_page(file, number, &p))
        return 0;
    for (k = 0; k < turns; k++) {
        if (k)
            turn(&p);
        bounds(&p, box);
        signature(&p, box, grid);
        for (t = 0; t < ss->count; t++)
            if ((sim = similarity(grid, ss->set[t].grid)) > best) {
                best = sim;
                bestT = t;
                bestK = k;
            }
    }
    for (k = turns - 1; k != bestK; k = (k + 1) % 4)
        turn(&p);
    bounds(&p, box);
    m = &ss->set[bestT];
    r = ss->result;
    r[0] = bestT;
    r[1] = best;
    r[2] = (4 - bestK) % 4 * 90;
    r[3] = findOffset ? box[0] - m->box[0] : 0;
    r[4] = findOffset ? box[1] - m->box[1] : 0;
    r[5] = findStretch ? (box[2] - box[0]) - (m->box[2] - m->box[0]) : 0;
    r[6] = findStretch ? (box[3] - box[1]) - (m->box[3] - m->box[1]) : 0;
    r[7] = skew(&p, box);
    for (k = 0; k < 4; k++)
        r[8 + k] = box[k];
    r[12] = ratio(p.xres, m->xres);
    r[13] = ratio(p.yres, m->yres);
    free(p.ink);
    return 1;
}

int FORMID_GetResult(int s, int index, int64_t *value)
{
    struct session *ss = get(s);
    if (!ss || index < 0 || index >= RESULTS)
        return 0;
    *value = ss->result[index];
    return 1;
}
