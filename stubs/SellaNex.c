/*
 * A plain stand-in for the Soldemex engine, the native ship-design CAD library (libSellaNex) that
 * the SellaNex wrapper calls and that can't be had here. It rebuilds no ship model. It exports
 * exactly the entry points that SellaNexPINVOKE imports (Open and Close for OpenInternal and
 * CloseInternal) and keeps one in-memory store: named variables (a number, a text or a pointer)
 * and engine arrays, whose elements each hold an integer, a real, a text or a pointer. Everything
 * it gives back comes from its arguments or from that store. A pointer it is given is looked up
 * among its live arrays before use.
 *
 * Open always refuses: the licence stays in force. Close clears the store.
 *
 * Error codes, which Lasterror gives back after a failing call and Errortext explains:
 *   1 no licence, 2 not found, 3 bad argument.
 *
 * The calls without a job of their own follow the store rule: the object N is the first text
 * argument other than szOpt, else the call's prefix (CP, GM, LD, ST, TAB, TOP, SHN, SHNW) or, in
 * the core, its name. Each other input is stored as variable N.Q, Q being the argument's name less
 * its type prefix, in upper case (an input array as a new engine array that N.Q points to); each
 * output is read from N.Q, the return value from N.<FUNCTION NAME>.
 *
 * Array lengths where a call gives none: 3 for a vector (pfVn, pfVx, pfVy, pfVz), 6 for a box or
 * limits (pfBox, pfLimits), 1 for anything else (pfX, pfY, pfZ, pfK1, pfK2, pnLw, pnIt, pfRt).
 * Text buffers are written up to the wrapper's size for them (1024, 128 or 32 bytes). Integers
 * are pointer-sized.
 */
#include <ctype.h>
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* kind: 0 empty, 1 integer, 2 real, 3 text, 4 pointer */
typedef struct { int kind; intptr_t i; double r; char *s; } Elem;
typedef struct Arr { int type, n, recnr; Elem *e; struct Arr *next; } Arr;
/* kind: 1 number, 2 text, 3 pointer */
typedef struct { char *name; int kind; double n; char *s; void *p; } Var;

static const char *texts[] = { "", "no licence", "not found", "bad argument" };
static Arr *arrays;
static Var *vars;
static int nvars, lasterr, sfcode;
static char *sftext;

static int fail(int code)
{
    return lasterr = code;
}

static char *dup(const char *s)
{
    return s ? strdup(s) : NULL;
}

/* Copies s into a buffer of size bytes; a text that long fills it with no terminator. */
static void put(char *buf, size_t size, const char *s)
{
    size_t n = s ? strlen(s) : 0;
    if (n > size) n = size;
    if (n) memcpy(buf, s, n);
    if (n < size) buf[n] = 0;
}

/* ---- engine arrays ---- */

static Arr *live(void *p)
{
    for (Arr *a = arrays; a; a = a->next)
        if (a == p) return a;
    fail(3);
    return NULL;
}

static void resize(Arr *a, int n)
{
    for (int k = n; k < a->n; k++) free(a->e[k].s);
    a->e = realloc(a->e, (n ? n : 1) * sizeof(Elem));
    if (n > a->n) memset(a->e + a->n, 0, (n - a->n) * sizeof(Elem));
    a->n = n;
}

static Arr *newarr(int type, int n)
{
    Arr *a = calloc(1, sizeof *a);
    a->type = type;
    a->next = arrays;
    resize(a, n);
    return arrays = a;
}

static void delarr(void *p)
{
    for (Arr **q = &arrays; *q; q = &(*q)->next)
        if (*q == p) {
            Arr *a = *q;
            *q = a->next;
            resize(a, 0);
            free(a->e);
            free(a);
            return;
        }
    fail(3);
}

/* Element k (from 1) of array p; NULL and error 3 when p is unknown or, unless grow, k is outside. */
static Elem *at(void *p, int k, int grow)
{
    Arr *a = live(p);
    if (!a || k < 1 || (k > a->n && !grow)) {
        fail(3);
        return NULL;
    }
    if (k > a->n) resize(a, k);
    return &a->e[k - 1];
}

static void setel(void *p, int k, Elem v)
{
    Elem *e = at(p, k, 1);
    if (!e) return;
    free(e->s);
    *e = v;
}

static void seti(void *p, int k, intptr_t v, int kind)
{
    setel(p, k, (Elem){ kind, v, (double)v, NULL });
}

static void setr(void *p, int k, double v)
{
    setel(p, k, (Elem){ 2, (intptr_t)v, v, NULL });
}

static void sets(void *p, int k, const char *s)
{
    setel(p, k, (Elem){ 3, 0, 0, dup(s) });
}

/* ---- named variables ---- */

static Var *find(const char *name)
{
    for (int k = 0; name && k < nvars; k++)
        if (!strcmp(vars[k].name, name)) return &vars[k];
    return NULL;
}

static void setv(const char *name, int kind, double n, const char *s, void *p)
{
    Var *v = find(name);
    if (!name || !*name) {
        fail(3);
        return;
    }
    if (!v) {
        vars = realloc(vars, (nvars + 1) * sizeof(Var));
        v = &vars[nvars++];
        v->name = strdup(name);
        v->s = NULL;
    }
    free(v->s);
    v->kind = kind;
    v->n = n;
    v->s = dup(s);
    v->p = p;
}

/* The variable of that kind; NULL with error 3 for an empty name, else error 2 when there is none. */
static Var *getv(const char *name, int kind)
{
    Var *v = find(name);
    if (v && v->kind == kind) return v;
    fail(name && *name ? 2 : 3);
    return NULL;
}

/* ---- the store rule ---- */

typedef struct { double r; void *p; } Ret;
typedef union { int n; double f; void *p; } Arg;

#define RULE(kinds, ...) rule(__func__, kinds, #__VA_ARGS__, ##__VA_ARGS__)

static Var *look(const char *key, int kind, int *miss)
{
    Var *v = getv(key, kind);
    *miss += !v;
    return v;
}

/*
 * kinds has a letter for each argument, after an optional r (a number returned) or q (a pointer
 * returned): s text, n integer, f real, p pointer, a real array and i integer array given; N
 * integer, F real, P pointer, S text buffer, D real array and I integer array written back; E the
 * error output; # the length of the array or buffer before it, which is not stored.
 */
static Ret rule(const char *fn, const char *kinds, const char *names, ...)
{
    static const char *prefixes[] = { "Shnw_", "Shn", "Cp", "Gm", "Ld", "St", "Tab", "Top" };
    char q[24][32], obj[1024], up[64], key[1100];
    Arg a[24];
    Ret ret = { 0, NULL };
    int n, k, o = -1, miss = 0, code = 0, returns = 0;
    va_list ap;

    if (*kinds == 'r' || *kinds == 'q') returns = *kinds++;
    va_start(ap, names);
    for (n = 0; kinds[n]; n++) {
        const char *t = names, *end = names + strcspn(names, ",");
        int j = 0;
        while (t < end && !isupper((unsigned char)*t)) t++;
        while (t < end && isalnum((unsigned char)*t) && j < 31) q[n][j++] = toupper((unsigned char)*t++);
        q[n][j] = 0;
        names = *end ? end + 1 : end;
        if (kinds[n] == 'n' || kinds[n] == '#') a[n].n = va_arg(ap, int);
        else if (kinds[n] == 'f') a[n].f = va_arg(ap, double);
        else a[n].p = va_arg(ap, void *);
        if (kinds[n] == 's' && o < 0 && strcmp(q[n], "OPT")) o = n;
    }
    va_end(ap);
    for (k = 0; fn[k] && k < 63; k++) up[k] = toupper((unsigned char)fn[k]);
    up[k] = 0;

    if (o >= 0 && (!a[o].p || !*(char *)a[o].p)) {
        code = 3;
    } else {
        if (o >= 0) {
            snprintf(obj, sizeof obj, "%s", (char *)a[o].p);
        } else {
            size_t len = strlen(up);
            for (k = 0; k < 8; k++)
                if (!strncmp(fn, prefixes[k], strlen(prefixes[k]))) {
                    len = strcspn(prefixes[k], "_");
                    break;
                }
            snprintf(obj, sizeof obj, "%.*s", (int)len, up);
        }
        for (k = 0; k < n; k++) {
            Arr *arr;
            snprintf(key, sizeof key, "%s.%s", obj, q[k]);
            if (k == o) continue;
            switch (kinds[k]) {
            case 's': setv(key, 2, 0, a[k].p, NULL); break;
            case 'n': setv(key, 1, a[k].n, NULL, NULL); break;
            case 'f': setv(key, 1, a[k].f, NULL, NULL); break;
            case 'p': setv(key, 3, 0, NULL, a[k].p); break;
            case 'a':
            case 'i':
                arr = newarr(kinds[k] == 'a' ? 2 : 1, 0);
                for (int j = 0; j < a[k + 1].n; j++)
                    if (kinds[k] == 'a') setr(arr, j + 1, ((double *)a[k].p)[j]);
                    else seti(arr, j + 1, ((intptr_t *)a[k].p)[j], 1);
                setv(key, 3, 0, NULL, arr);
            }
        }
        for (k = 0; k < n; k++) {
            Var *v;
            Arr *arr;
            snprintf(key, sizeof key, "%s.%s", obj, q[k]);
            switch (kinds[k]) {
            case 'N': v = look(key, 1, &miss); *(int *)a[k].p = v ? (int)v->n : 0; break;
            case 'F': v = look(key, 1, &miss); *(double *)a[k].p = v ? v->n : 0; break;
            case 'P': v = look(key, 3, &miss); *(void **)a[k].p = v ? v->p : NULL; break;
            case 'S': v = look(key, 2, &miss); put(a[k].p, a[k + 1].n, v ? v->s : NULL); break;
            case 'D':
            case 'I':
                v = look(key, 3, &miss);
                if (!v || !(arr = live(v->p))) {
                    miss += v != NULL;
                    break;
                }
                for (int j = 0; j < a[k + 1].n && j < arr->n; j++)
                    if (kinds[k] == 'D') ((double *)a[k].p)[j] = arr->e[j].r;
                    else ((intptr_t *)a[k].p)[j] = arr->e[j].i;
            }
        }
        snprintf(key, sizeof key, "%s.%s", obj, up);
        if (returns == 'r') {
            Var *v = look(key, 1, &miss);
            ret.r = v ? v->n : 0;
        } else if (returns == 'q') {
            Var *v = find(key);
            if (!v || v->kind != 3) setv(key, 3, 0, NULL, newarr(0, 0));
            ret.p = find(key)->p;
        }
        code = miss ? 2 : 0;
    }
    if (code) fail(code);
    for (k = 0; k < n; k++)
        if (kinds[k] == 'E') *(int *)a[k].p = code;
    return ret;
}

/* ---- session ---- */

void Open(const char *szOpt, const char *szUserid, const char *szDir, const char *szLicense,
    const char *szSysdb, const char *szNapadb, const char *szIof, char *pszRunidt, int *pnIerr)
{
    put(pszRunidt, 1024, "");
    *pnIerr = fail(1);
}

void Close(const char *szOpt, int *pnIerr)
{
    while (arrays) delarr(arrays);
    for (int k = 0; k < nvars; k++) {
        free(vars[k].name);
        free(vars[k].s);
    }
    free(vars);
    free(sftext);
    vars = NULL;
    sftext = NULL;
    nvars = sfcode = lasterr = 0;
    *pnIerr = 0;
}

void Openproject(const char *szProject, const char *szVersion, const char *szOpt, int *pnIerr)
{ RULE("sssE", szProject, szVersion, szOpt, pnIerr); }

void Errorcontrol(const char *szOpt)
{ RULE("s", szOpt); }

void Listcontrol(int nListclass, const char *szDest1, const char *szDest2)
{ RULE("nss", nListclass, szDest1, szDest2); }

void Catchoutput(int nListclass, const char *szReceiver, const char *szOpt)
{ RULE("nss", nListclass, szReceiver, szOpt); }

void Endcatch(int nListclass, const char *szOpt)
{ RULE("ns", nListclass, szOpt); }

void *Getquantity(void *nPointer, const char *szQid)
{ return RULE("qps", nPointer, szQid).p; }

int Getdescription(const char *szName, const char *szOpt)
{ return RULE("rss", szName, szOpt).r; }

/* ---- variables ---- */

void Asgnvar(const char *szName, double fValue)
{
    setv(szName, 1, fValue, NULL, NULL);
}

void Asgsvar(const char *szName, const char *szSvalue)
{
    setv(szName, 2, 0, szSvalue, NULL);
}

void Asgpvar(const char *szName, void *nPvalue)
{
    setv(szName, 3, 0, NULL, nPvalue);
}

double Getnvar(const char *szName)
{
    Var *v = getv(szName, 1);
    return v ? v->n : 0;
}

void Getsvar(const char *szName, char *pszValue)
{
    Var *v = getv(szName, 2);
    put(pszValue, 1024, v ? v->s : NULL);
}

void *Getpvar(const char *szName)
{
    Var *v = getv(szName, 3);
    return v ? v->p : NULL;
}

int Vartype(const char *szName)
{
    Var *v = find(szName);
    return v ? v->kind : 0;
}

/* ---- arrays ---- */

void *Createarr(void *nDescr, int nRecnr, int nType)
{
    return newarr(nType, nRecnr > 0 ? nRecnr : 0);
}

int Arrsize(void *nPointer)
{
    Arr *a = live(nPointer);
    return a ? a->n : 0;
}

void Setarrsize(void *nPointer, int nSize)
{
    Arr *a = live(nPointer);
    if (a) resize(a, nSize > 0 ? nSize : 0);
}

int Ptype(void *nPointer)
{
    Arr *a = live(nPointer);
    return a ? a->type : 0;
}

void Spointer(void *nPointer, char *pszSpntr)
{
    char s[32];
    snprintf(s, sizeof s, "%p", nPointer);
    put(pszSpntr, 32, s);
}

void Asgiarrv(void *nPointer, int nIndex, intptr_t nIvalue)
{
    seti(nPointer, nIndex, nIvalue, 1);
}

void Asgrarrv(void *nPointer, int nIndex, double fRvalue)
{
    setr(nPointer, nIndex, fRvalue);
}

void Asgsarrv(void *nPointer, int nIndex, const char *szSvalue)
{
    sets(nPointer, nIndex, szSvalue);
}

intptr_t Getiarrv(void *nPointer, int nIndex)
{
    Elem *e = at(nPointer, nIndex, 0);
    return e ? e->i : 0;
}

double Getrarrv(void *nPointer, int nIndex)
{
    Elem *e = at(nPointer, nIndex, 0);
    return e ? e->r : 0;
}

void Getsarrv(void *nPointer, int nIndex, char *pszValue)
{
    Elem *e = at(nPointer, nIndex, 0);
    put(pszValue, 1024, e ? e->s : NULL);
}

void Asgiarr(void *nPointer, const intptr_t *pnIarr, int nStind, int nN)
{
    for (int k = 0; k < nN; k++) seti(nPointer, nStind + k, pnIarr[k], 1);
}

void Asgrarr(void *nPointer, const double *pfRarr, int nStind, int nN)
{
    for (int k = 0; k < nN; k++) setr(nPointer, nStind + k, pfRarr[k]);
}

void Getiarr(void *nPointer, intptr_t *pnIarr, int nStind, int nN, int nNmax)
{
    for (int k = 0; k < nN && k < nNmax; k++) pnIarr[k] = Getiarrv(nPointer, nStind + k);
}

void Getrarr(void *nPointer, double *pfRarr, int nStind, int nN, int nNmax)
{
    for (int k = 0; k < nN && k < nNmax; k++) pfRarr[k] = Getrarrv(nPointer, nStind + k);
}

double Getrarrvi(void *nPointer, double fRindex)
{
    int k = (int)floor(fRindex);
    double t = fRindex - k, v = Getrarrv(nPointer, k);
    return t > 0 ? v + t * (Getrarrv(nPointer, k + 1) - v) : v;
}

double Locatereal(void *nPointer, double fValue, double fTol, int nInd)
{
    Arr *a = live(nPointer);
    for (int k = nInd > 1 ? nInd : 1; a && k <= a->n; k++) {
        double v = a->e[k - 1].r, w = k < a->n ? a->e[k].r : v;
        if (fabs(v - fValue) <= fTol) return k;
        if (v < fValue && fValue < w && fabs(w - fValue) > fTol) return k + (fValue - v) / (w - v);
    }
    return 0;
}

int Locate(void *nPointer, const char *szString, int nStind, const char *szOpt)
{
    Arr *a = live(nPointer);
    for (int k = nStind > 1 ? nStind : 1; a && k <= a->n; k++) {
        const char *s = a->e[k - 1].s;
        if (a->e[k - 1].kind == 3 && (s && szString ? !strcmp(s, szString) : s == szString)) return k;
    }
    return 0;
}

static Arr *sorting;

static int before(const void *x, const void *y)
{
    int i = *(const int *)x, j = *(const int *)y, c;
    Elem *a = &sorting->e[i - 1], *b = &sorting->e[j - 1];
    if (a->kind == 3 && b->kind == 3) c = strcmp(a->s ? a->s : "", b->s ? b->s : "");
    else c = (a->r > b->r) - (a->r < b->r);
    return c ? c : i - j;
}

void Order(void *nPointer, void *nOrder, const char *szOpt)
{
    Arr *a = live(nPointer), *o = live(nOrder);
    int *ix;
    if (!a || !o) return;
    ix = malloc((a->n + 1) * sizeof(int));
    for (int k = 0; k < a->n; k++) ix[k] = k + 1;
    sorting = a;
    qsort(ix, a->n, sizeof(int), before);
    resize(o, a->n);
    for (int k = 0; k < a->n; k++) seti(o, k + 1, ix[k], 1);
    free(ix);
}

/* ---- records ---- */

void *Getrecord(void *nPointer, int nRecnr)
{
    Elem *e = at(nPointer, nRecnr, 0);
    if (!e) return NULL;
    for (Arr *a = arrays; a; a = a->next)
        if (a == (Arr *)e->i) a->recnr = nRecnr;
    return (void *)e->i;
}

int Recordnr(void *nPointer)
{
    Arr *a = live(nPointer);
    return a ? a->recnr : 0;
}

void Deleterecord(void *nPointer)
{
    delarr(nPointer);
}

void Deletedescr(void *nPointer)
{
    delarr(nPointer);
}

/* ---- engine functions ---- */

void Asgnumpar(int nInd, double fValue, void *nPardes)
{
    setr(nPardes, nInd, fValue);
}

void Asgstrpar(int nInd, const char *szValue, void *nPardes)
{
    sets(nPardes, nInd, szValue);
}

void Asgpntpar(int nInd, void *nPointer, void *nPardes)
{
    seti(nPardes, nInd, (intptr_t)nPointer, 4);
}

/* Stores elements 1..np of pd as F.1 .. F.np; gives the name F.RESULT, or NULL after an error. */
static const char *call(const char *f, int np, void *pd)
{
    static char key[1100];
    if (!f || !*f) {
        fail(3);
        return NULL;
    }
    for (int k = 1; k <= np; k++) {
        Elem *e = at(pd, k, 0);
        if (!e) return NULL;
        snprintf(key, sizeof key, "%s.%d", f, k);
        if (e->kind == 3) setv(key, 2, 0, e->s, NULL);
        else if (e->kind == 4) setv(key, 3, 0, NULL, (void *)e->i);
        else setv(key, 1, e->r, NULL, NULL);
    }
    snprintf(key, sizeof key, "%s.RESULT", f);
    return key;
}

void Execute(const char *szFunc, int nNpar, void *nPardes)
{
    call(szFunc, nNpar, nPardes);
}

void *Executep(const char *szFunc, int nNpar, void *nPardes)
{
    const char *r = call(szFunc, nNpar, nPardes);
    Var *v = r ? getv(r, 3) : NULL;
    return v ? v->p : NULL;
}

double Executer(const char *szFunc, int nNpar, void *nPardes)
{
    const char *r = call(szFunc, nNpar, nPardes);
    Var *v = r ? getv(r, 1) : NULL;
    return v ? v->n : 0;
}

void Executes(const char *szFunc, int nNpar, void *nPardes, char *pszValue)
{
    const char *r = call(szFunc, nNpar, nPardes);
    Var *v = r ? getv(r, 2) : NULL;
    put(pszValue, 1024, v ? v->s : NULL);
}

void Runmacro(const char *szMacro, int nNpar, void *nPardes, const char *szOpt, int *pnIerr)
{
    *pnIerr = call(szMacro, nNpar, nPardes) ? 0 : lasterr;
}

/* Element nInd of rec when nTyprec gives it the kind want; NULL with error 3 otherwise. */
static Elem *param(int nInd, void *nTyprec, void *rec, int want)
{
    Elem *t = at(nTyprec, nInd, 0);
    if (t && t->i == want) return at(rec, nInd, 0);
    fail(3);
    return NULL;
}

double Sfnumpar(int nInd, const char *szId, void *nTyprec, void *nNumrec, int *pnIerr)
{
    Elem *e = param(nInd, nTyprec, nNumrec, 1);
    *pnIerr = e ? 0 : 3;
    return e ? e->r : 0;
}

void Sfstrpar(int nInd, const char *szId, void *nTyprec, void *nStrec, char *pszStr, int *pnIerr)
{
    Elem *e = param(nInd, nTyprec, nStrec, 2);
    *pnIerr = e ? 0 : 3;
    put(pszStr, 1024, e ? e->s : NULL);
}

void *Sfpointerpar(int nInd, const char *szId, void *nTyprec, void *nNumrec, int nTypexp, int *pnIerr)
{
    Elem *e = param(nInd, nTyprec, nNumrec, 3);
    if (e && nTypexp && Ptype((void *)e->i) != nTypexp) e = NULL, fail(3);
    *pnIerr = e ? 0 : 3;
    return e ? (void *)e->i : NULL;
}

void Sferror(const char *szId, int nInd, const char *szText, int nErrnr)
{
    free(sftext);
    sftext = dup(szText);
    sfcode = fail(nErrnr);
}

void Expr(const char *szExpr, int *pnType, char *pszValue)
{
    char *end, s[64];
    Var *v = find(szExpr);
    *pnType = 0;
    put(pszValue, 1024, "");
    if (szExpr && (strtod(szExpr, &end), end != szExpr && !*end)) {
        *pnType = 1;
        put(pszValue, 1024, szExpr);
    } else if (!v) {
        fail(2);
    } else {
        *pnType = v->kind;
        if (v->kind == 1) snprintf(s, sizeof s, "%.15g", v->n);
        else snprintf(s, sizeof s, "%p", v->p);
        put(pszValue, 1024, v->kind == 2 ? v->s : s);
    }
}

/* ---- dates ---- */

long long Date(void)
{
    return (long long)time(NULL);
}

void Dattim(long long nDate, int *pnIdate, int *pnItime)
{
    time_t t = (time_t)nDate;
    struct tm tm;
    gmtime_r(&t, &tm);
    *pnIdate = (tm.tm_year + 1900) * 10000 + (tm.tm_mon + 1) * 100 + tm.tm_mday;
    *pnItime = tm.tm_hour * 10000 + tm.tm_min * 100 + tm.tm_sec;
}

long long Idate(int nIdate, int nItime)
{
    struct tm tm = { .tm_year = nIdate / 10000 - 1900, .tm_mon = nIdate / 100 % 100 - 1,
        .tm_mday = nIdate % 100, .tm_hour = nItime / 10000, .tm_min = nItime / 100 % 100,
        .tm_sec = nItime % 100 };
    return (long long)timegm(&tm);
}

/* Writes szForm with its codes (YYYY MM DD for the date, HH MM SS for the time) replaced. */
static void form(long long nDate, const char *szForm, char *out, int time_part)
{
    static const char *codes[2][3] = { { "YYYY", "MM", "DD" }, { "HH", "MM", "SS" } };
    char s[1024];
    size_t n = 0;
    int part[2], k;
    Dattim(nDate, &part[0], &part[1]);
    for (const char *f = szForm ? szForm : ""; *f && n < sizeof s - 8;) {
        for (k = 0; k < 3 && strncmp(f, codes[time_part][k], strlen(codes[time_part][k])); k++)
            ;
        if (k == 3) {
            s[n++] = *f++;
            continue;
        }
        n += sprintf(s + n, k || time_part ? "%02d" : "%04d",
            k == 0 ? part[time_part] / 10000 : k == 1 ? part[time_part] / 100 % 100 : part[time_part] % 100);
        f += strlen(codes[time_part][k]);
    }
    s[n] = 0;
    put(out, 128, s);
}

void Fdate(long long nDate, const char *szForm, char *pszFdate)
{
    form(nDate, szForm, pszFdate, 0);
}

void Ftime(long long nDate, const char *szForm, char *pszFtime)
{
    form(nDate, szForm, pszFtime, 1);
}

/* ---- errors, frames, catalogues ---- */

int Lasterror(int nSel)
{
    return lasterr;
}

void Errortext(int nErrornr, char *pszText, const char *szOpt)
{
    const char *s = nErrornr > 0 && nErrornr < 4 ? texts[nErrornr] : "";
    put(pszText, 1024, sftext && nErrornr == sfcode ? sftext : s);
}

double Fr(double fCoord, const char *szSystem)
{
    Var *v = getv(szSystem, 1);
    return v ? fCoord / v->n : 0;
}

double Xfr(double fFrame, const char *szSystem)
{
    Var *v = getv(szSystem, 1);
    return v ? fFrame * v->n : 0;
}

void Catalog(int nUnit, const char *szPrefix, const char *szVersion, const char *szFilter, void *nList,
    void *nNotes, void *nDates, const char *szOpt)
{
    Arr *a = live(nList);
    const char *p = szPrefix ? szPrefix : "";
    if (!a) return;
    resize(a, 0);
    for (int k = 0, m = 0; k < nvars; k++)
        if (!strncmp(vars[k].name, p, strlen(p))) sets(a, ++m, vars[k].name);
}

/* ---- compartments (Cp), geometry (Gm) and topology (Top): the store rule ---- */

double Cpgvol(const char *szName, const char *szDevice, double fVol, double fTrim, double fHeel,
    const char *szRed, const char *szOpt, int *pnIerr)
{ return RULE("rssfffssE", szName, szDevice, fVol, fTrim, fHeel, szRed, szOpt, pnIerr).r; }

double Cpvarred(const char *szName, double fFill)
{ return RULE("rsf", szName, fFill).r; }

double Cpvolg(const char *szName, const char *szDevice, double fGauge, double fTrim, double fHeel,
    const char *szRed, const char *szOpt, int *pnIerr)
{ return RULE("rssfffssE", szName, szDevice, fGauge, fTrim, fHeel, szRed, szOpt, pnIerr).r; }

void Gmareadata(const char *szName, double *pfArea, double *pfCgx, double *pfCgy, double *pfCgz, int *pnIerr)
{ RULE("sFFFFE", szName, pfArea, pfCgx, pfCgy, pfCgz, pnIerr); }

void Gmbbox(const char *szName, double *pfBox, int *pnIerr)
{ RULE("sD#E", szName, pfBox, 6, pnIerr); }

int Gmboundary(const char *szName, int nBnr, const char *szRname, const char *szOpt, int *pnIerr)
{ return RULE("rsnssE", szName, nBnr, szRname, szOpt, pnIerr).r; }

int Gmbranches(const char *szName, int *pnIerr)
{ return RULE("rsE", szName, pnIerr).r; }

void Gmcalcsect(const char *szName, const char *szRname, const char *szOpt, int *pnIerr)
{ RULE("sssE", szName, szRname, szOpt, pnIerr); }

void Gmclear(const char *szOpt)
{ RULE("s", szOpt); }

void Gmclose(const intptr_t *pnLw)
{ RULE("i#", pnLw, 1); }

void Gmconnections(const char *szName, const char *szSet, void *nList, void *nSpec, int nBnr, void *nWork,
    const char *szOpt, int *pnIerr)
{ RULE("ssppnpsE", szName, szSet, nList, nSpec, nBnr, nWork, szOpt, pnIerr); }

int Gmconnline(const char *szName, const char *szNname, const char *szRname, void *nWork, const char *szOpt,
    int *pnIerr)
{ return RULE("rssspsE", szName, szNname, szRname, nWork, szOpt, pnIerr).r; }

void Gmconntype(const char *szName, const char *szNname, int *pnSide, int *pnBnr, void *nWork,
    const char *szOpt, int *pnIerr)
{ RULE("ssNNpsE", szName, szNname, pnSide, pnBnr, nWork, szOpt, pnIerr); }

void Gmcurvedata(const char *szName, int nBranch, const char *szSel, const double *pfK, int nNk, double *pfD,
    int *pnNd, int nNdmax, int *pnIerr)
{ RULE("snsa#nD#NnE", szName, nBranch, szSel, pfK, nNk, nNk, pfD, nNdmax, pnNd, nNdmax, pnIerr); }

void Gmcurvedir(const char *szName, double fPp, double *pfVn, int *pnIerr)
{ RULE("sfD#E", szName, fPp, pfVn, 3, pnIerr); }

void Gmdata(const intptr_t *pnLw, double *pfRt, int nMr, int *pnNr, int nSel, int nOpt)
{ RULE("i#D#nNnn", pnLw, 1, pfRt, nMr, nMr, pnNr, nSel, nOpt); }

long long Gmdate(const char *szName, const char *szOpt, int *pnIerr)
{ return RULE("rssE", szName, szOpt, pnIerr).r; }

void Gmgetcurve(const char *szName, int nBranch, double *pfX, double *pfY, double *pfZ, int *pnNp, int nNmax,
    int *pnIerr)
{ RULE("snD#D#D#NnE", szName, nBranch, pfX, nNmax, pfY, nNmax, pfZ, nNmax, pnNp, nNmax, pnIerr); }

void Gmgetfacet(double *pfX, double *pfY, double *pfZ, int *pnNp, int nNmax, double *pfVn, int *pnHcode)
{ RULE("D#D#D#NnD#N", pfX, nNmax, pfY, nNmax, pfZ, nNmax, pnNp, nNmax, pfVn, 3, pnHcode); }

int Gmgetfacsurf(const char *szName, const char *szRname, double fTol, double fPtol, const char *szOpt,
    int *pnIerr)
{ return RULE("rssffsE", szName, szRname, fTol, fPtol, szOpt, pnIerr).r; }

void Gmgetpcurve(const char *szName, int nBranch, double *pfU, double *pfV, int *pnNp, int *pnAxis,
    double *pfQ, int nNmax, int *pnIerr)
{ RULE("snD#D#NNFnE", szName, nBranch, pfU, nNmax, pfV, nNmax, pnNp, pnAxis, pfQ, nNmax, pnIerr); }

void Gmgetplane(const char *szName, int *pnPlane, double *pfVn, double *pfQ, const char *szOpt, int *pnIerr)
{ RULE("sND#FsE", szName, pnPlane, pfVn, 3, pfQ, szOpt, pnIerr); }

void Gmgetpoint(const char *szName, double *pfX, double *pfY, double *pfZ, int *pnIerr)
{ RULE("sD#D#D#E", szName, pfX, 1, pfY, 1, pfZ, 1, pnIerr); }

int Gmgsection(const char *szName, const double *pfVn, double fD, const char *szRname, const char *szOpt,
    int *pnIerr)
{ return RULE("rsa#fssE", szName, pfVn, 3, fD, szRname, szOpt, pnIerr).r; }

int Gmibc(const char *szName1, const char *szName2, double *pfX, double *pfY, double *pfZ, double *pfPp1,
    double *pfPp2, int nNmax, double fTol, const char *szOpt, int *pnIerr)
{ return RULE("rssD#D#D#D#D#nfsE", szName1, szName2, pfX, nNmax, pfY, nNmax, pfZ, nNmax, pfPp1, nNmax, pfPp2,
    nNmax, nNmax, fTol, szOpt, pnIerr).r; }

void Gminitfacets(const char *szName, double fPtol, const char *szOpt, int *pnIerr)
{ RULE("sfsE", szName, fPtol, szOpt, pnIerr); }

void Gmitem(const intptr_t *pnLw, int nItem, intptr_t *pnIt, double *pfRt, int *pnIerr)
{ RULE("i#nI#D#E", pnLw, 1, nItem, pnIt, 1, pfRt, 1, pnIerr); }

void Gmopen(const char *szName, void *nGmopt, intptr_t *pnLw, int *pnType, int *pnNitem)
{ RULE("spI#NN", szName, nGmopt, pnLw, 1, pnType, pnNitem); }

void Gmopt(const char *szId, int nNid, const double *pfR, int nNr, const char *szS, int nNs, void **pnGmopt,
    int nMode)
{ RULE("sna#nsnpn", szId, nNid, pfR, nNr, nNr, szS, nNs, *pnGmopt, nMode); }

int Gmornt(const char *szName, int *pnIerr)
{ return RULE("rsE", szName, pnIerr).r; }

void Gmownersurface(const char *szName, char *pszOwner, int *pnTransf, const char *szOpt, int *pnIerr)
{ RULE("sS#NsE", szName, pszOwner, 1024, pnTransf, szOpt, pnIerr); }

int Gmpointoncurve(const char *szName, int nAxis, double fCoord, int nNr, double *pfX, double *pfY,
    double *pfZ, double *pfPp, int *pnIerr)
{ return RULE("rsnfnD#D#D#D#E", szName, nAxis, fCoord, nNr, pfX, nNr, pfY, nNr, pfZ, nNr, pfPp, nNr,
    pnIerr).r; }

void Gmreadcurve(const char *szName, const char *szOpt, int *pnState)
{ RULE("ssN", szName, szOpt, pnState); }

void Gmscurve(const char *szSname, const char *szCname, const char *szRname, const char *szOpt, int *pnIerr)
{ RULE("ssssE", szSname, szCname, szRname, szOpt, pnIerr); }

int Gmsection(const char *szName, int nAxis, double fCoord, const char *szRname, const char *szOpt,
    int *pnIerr)
{ return RULE("rsnfssE", szName, nAxis, fCoord, szRname, szOpt, pnIerr).r; }

int Gmtocircles(const char *szName, int nBnr, double *pfU, double *pfV, double *pfH, int nNmax, double fTol,
    const char *szOpt, int *pnIerr)
{ return RULE("rsnD#D#D#nfsE", szName, nBnr, pfU, nNmax, pfV, nNmax, pfH, nNmax, nNmax, fTol, szOpt,
    pnIerr).r; }

double Gmtol(double fTol)
{ return RULE("rf", fTol).r; }

void Gmtype(const char *szName, const char *szOpt, char *pszGtype)
{ RULE("ssS#", szName, szOpt, pszGtype, 32); }

void Gmvoldata(const char *szName, double *pfVol, double *pfCgx, double *pfCgy, double *pfCgz, int *pnIerr)
{ RULE("sFFFFE", szName, pfVol, pfCgx, pfCgy, pfCgz, pnIerr); }

void Gmwhatcomp(const char *szCollection, double fX, double fY, double fZ, char *pszName, const char *szOpt,
    int *pnIerr)
{ RULE("sfffS#sE", szCollection, fX, fY, fZ, pszName, 1024, szOpt, pnIerr); }

void Topadd(const char *szName, const char *szFname, void *nTdescr, double fTol, const char *szOpt,
    int *pnIerr)
{ RULE("sspfsE", szName, szFname, nTdescr, fTol, szOpt, pnIerr); }

void Topaddp(void *nTdescr, const char *szName, const double *pfXp, const double *pfYp, const double *pfZp,
    int nNp, const char *szOpt, int *pnIerr)
{ RULE("psa#a#a#nsE", nTdescr, szName, pfXp, nNp, pfYp, nNp, pfZp, nNp, nNp, szOpt, pnIerr); }

void Toparea(void *nTdescr, void *nSlist, double *pfArea, double *pfCgx, double *pfCgy, double *pfCgz,
    int *pnIerr)
{ RULE("ppFFFFE", nTdescr, nSlist, pfArea, pfCgx, pfCgy, pfCgz, pnIerr); }

void Topbbox(void *nTdescr, void *nSlist, int nInd, double *pfLimits, int *pnIerr)
{ RULE("ppnD#E", nTdescr, nSlist, nInd, pfLimits, 6, pnIerr); }

int Topconnected(void *nTdescr, void *nSlist, int nInd, const char *szFilter, void *nSlistr, const char *szOpt,
    int *pnIerr)
{ return RULE("rppnspsE", nTdescr, nSlist, nInd, szFilter, nSlistr, szOpt, pnIerr).r; }

int Topcount(void *nSlist, int nSel)
{ return RULE("rpn", nSlist, nSel).r; }

void Topcurve(void *nTdescr, void *nSlist, int nInd, const char *szRname, const char *szOpt, int *pnIerr)
{ RULE("ppnssE", nTdescr, nSlist, nInd, szRname, szOpt, pnIerr); }

int Topelements(void *nTdescr, const char *szIfilter, const char *szEfilter, void *nEdescr, void **pnList,
    const char *szOpt, int *pnIerr)
{ return RULE("rpsspPsE", nTdescr, szIfilter, szEfilter, nEdescr, pnList, szOpt, pnIerr).r; }

int Topfeatures(void *nTdescr, void *nSlist, int nInd, const char *szFilter, void *nFlist, const char *szOpt,
    int *pnIerr)
{ return RULE("rppnspsE", nTdescr, nSlist, nInd, szFilter, nFlist, szOpt, pnIerr).r; }

int Topfindelement(void *nTdescr, void *nEdescr, int nOrnt, double fX, double fY, double fZ, const char *szOpt,
    int *pnIerr)
{ return RULE("rppnfffsE", nTdescr, nEdescr, nOrnt, fX, fY, fZ, szOpt, pnIerr).r; }

int Topfindsegment(void *nTdescr, void *nCurve, double fK1, double fK2, const char *szFilter, void *nSlist,
    void *nSlistr, int *pnIndr, const char *szOpt, int *pnIerr)
{ return RULE("rppffsppNsE", nTdescr, nCurve, fK1, fK2, szFilter, nSlist, nSlistr, pnIndr, szOpt, pnIerr).r; }

void Topfromst(const char *szName, const char *szType, void *nList, void *nTdescr, double fTol,
    const char *szOpt, int *pnIerr)
{ RULE("ssppfsE", szName, szType, nList, nTdescr, fTol, szOpt, pnIerr); }

void Topfromsti(const char *szName, const char *szNname, const char *szType, const char *szFilter,
    void *nTdescr, double fTol, const char *szOpt, int *pnIerr)
{ RULE("sssspfsE", szName, szNname, szType, szFilter, nTdescr, fTol, szOpt, pnIerr); }

void Topglobal(void *nGdescr, void *nTdescr, const char *szOpt, int *pnIerr)
{ RULE("ppsE", nGdescr, nTdescr, szOpt, pnIerr); }

int Topglobalnodes(void *nTdescr, void *nSlist, int nInd, void *nNlist, void *nPlist, void *nTlist,
    const char *szOpt, int *pnIerr)
{ return RULE("rppnpppsE", nTdescr, nSlist, nInd, nNlist, nPlist, nTlist, szOpt, pnIerr).r; }

int Topinclelement(void *nTd, void *nEd, void *nSlist, int nInd, void *nElist, const char *szOpt, int *pnIerr)
{ return RULE("rpppnpsE", nTd, nEd, nSlist, nInd, nElist, szOpt, pnIerr).r; }

void Topinit(const char *szName, void *nNset, void *nTdescr, double fTol, const char *szOpt, int *pnIerr)
{ RULE("sppfsE", szName, nNset, nTdescr, fTol, szOpt, pnIerr); }

void Toplengths(void *nTdescr, void *nSlist, void *nLrec, const char *szOpt, int *pnIerr)
{ RULE("pppsE", nTdescr, nSlist, nLrec, szOpt, pnIerr); }

void Topneighbor(void *nTd, void *nEd, void *nSlist, int nInd, int *pnElnr, int *pnSegnr, const char *szOpt)
{ RULE("pppnNNs", nTd, nEd, nSlist, nInd, pnElnr, pnSegnr, szOpt); }

void Topnode(void *nTdescr, void *nSlist, int nInd, double *pfX, double *pfY, double *pfZ, const char *szOpt,
    int *pnIerr)
{ RULE("ppnD#D#D#sE", nTdescr, nSlist, nInd, pfX, 1, pfY, 1, pfZ, 1, szOpt, pnIerr); }

void Topnormal(void *nTdescr, void *nSlist, double *pfVx, double *pfVy, double *pfVz, int *pnIerr)
{ RULE("ppD#D#D#E", nTdescr, nSlist, pfVx, 3, pfVy, 3, pfVz, 3, pnIerr); }

int Topobjects(void *nTdescr, const char *szFilter, void *nList, const char *szOpt, int *pnIerr)
{ return RULE("rpspsE", nTdescr, szFilter, nList, szOpt, pnIerr).r; }

int Topsection(void *nTd, void *nSlist, int nAxis, double fCoord, const char *szRname, const char *szOpt,
    int *pnIerr)
{ return RULE("rppnfssE", nTd, nSlist, nAxis, fCoord, szRname, szOpt, pnIerr).r; }

void Topsegpar(void *nTdescr, void *nSlist, int nInd, void **pnCurve, double *pfK1, double *pfK2,
    const char *szOpt)
{ RULE("ppnPD#D#s", nTdescr, nSlist, nInd, pnCurve, pfK1, 1, pfK2, 1, szOpt); }

int Topsegpart(void *nSlist, void *nSlist2, const char *szSel, int nInd)
{ return RULE("rppsn", nSlist, nSlist2, szSel, nInd).r; }

int Topselect(void *nTdescr, const char *szFilter, void *nSlist, const char *szOpt, int *pnIerr)
{ return RULE("rpspsE", nTdescr, szFilter, nSlist, szOpt, pnIerr).r; }

int Topselecte(void *nTdescr, void *nSlist, const char *szFilter, void *nSlistr, const char *szOpt,
    int *pnIerr)
{ return RULE("rppspsE", nTdescr, nSlist, szFilter, nSlistr, szOpt, pnIerr).r; }

void Topsides(void *nTdescr, void *nSlist, int nOrnt, void *nSrec, const char *szOpt, int *pnIerr)
{ RULE("ppnpsE", nTdescr, nSlist, nOrnt, nSrec, szOpt, pnIerr); }

void Topsurface(void *nTdescr, void *nSlist, const char *szRname, const char *szOpt, int *pnIerr)
{ RULE("ppssE", nTdescr, nSlist, szRname, szOpt, pnIerr); }

double Toptol(const char *szTyp, double fTol, void *nTdescr)
{ return RULE("rsfp", szTyp, fTol, nTdescr).r; }

void Gmacomp(const char *szSet, const char *szSurface, char *pszLsc, char *pszUsc, double fTol,
    const char *szOpt, int *pnIerr)
{ RULE("ssS#S#fsE", szSet, szSurface, pszLsc, 1024, pszUsc, 1024, fTol, szOpt, pnIerr); }

/* ---- loading conditions (Ld), steel (St), tables (Tab), voyages (Shn) and weather maps (Shnw_) ---- */

int Ldcaldam(const char *szDam)
{ return RULE("rs", szDam).r; }

void Ldcatdam(void *nList)
{ RULE("p", nList); }

void Ldcontour(const char *szPlan, const char *szName, void *nCurve, int *pnProj, int *pnNb,
    const char *szOpt)
{ RULE("sspNNs", szPlan, szName, nCurve, pnProj, pnNb, szOpt); }

void *Ldcritqnt(const char *szQnt, const char *szOpt)
{ return RULE("qss", szQnt, szOpt).p; }

void *Lddamqnt(const char *szDam, const char *szQnt)
{ return RULE("qss", szDam, szQnt).p; }

void Ldexport(const char *szFile, const char *szOpt, int *pnIerr)
{ RULE("ssE", szFile, szOpt, pnIerr); }

void Ldget(const char *szName, const char *szOpt, int nIerr)
{ RULE("ssn", szName, szOpt, nIerr); }

void *Ldgetarg(const char *szArg)
{ return RULE("qs", szArg).p; }

void Ldgete(const char *szName, const char *szOpt, int *pnIerr)
{ RULE("ssE", szName, szOpt, pnIerr); }

void Ldimport(const char *szFile, const char *szOpt, int *pnIerr)
{ RULE("ssE", szFile, szOpt, pnIerr); }

void Ldload(const char *szName, const char *szLoad, double fAmount, double fDens, const char *szType,
    double fCap, const char *szOpt, int *pnIerr)
{ RULE("ssffsfsE", szName, szLoad, fAmount, fDens, szType, fCap, szOpt, pnIerr); }

void Ldlqnt(const char *szName, const char *szQnt, char *pszSvalue, double *pfRvalue, const char *szOpt,
    int *pnIerr)
{ RULE("ssS#FsE", szName, szQnt, pszSvalue, 1024, pfRvalue, szOpt, pnIerr); }

void Ldmass(const char *szName, const char *szLoad, double fMass, double fX, double fY, double fZ,
    double fXmin, double fXmax, const char *szDes, const char *szOpt, int nIerr)
{ RULE("ssffffffssn", szName, szLoad, fMass, fX, fY, fZ, fXmin, fXmax, szDes, szOpt, nIerr); }

void Ldnew(const char *szName, const char *szOpt)
{ RULE("ss", szName, szOpt); }

void *Ldopqnt(const char *szQnt, const char *szOpt, int *pnIerr)
{ return RULE("qssE", szQnt, szOpt, pnIerr).p; }

void Ldots(const char *szName, const char *szState, double fVlmax, const char *szOpt, int *pnIerr)
{ RULE("ssfsE", szName, szState, fVlmax, szOpt, pnIerr); }

void Ldperm(const char *szName, double fPerm, const char *szOpt)
{ RULE("sfs", szName, fPerm, szOpt); }

double Ldqnt(const char *szQnt, const char *szOpt, int *pnIerr)
{ return RULE("rssE", szQnt, szOpt, pnIerr).r; }

void *Ldrecord(const char *szQnt)
{ return RULE("qs", szQnt).p; }

void Ldsetarg(const char *szArg, const char *szValue, const char *szOpt)
{ RULE("sss", szArg, szValue, szOpt); }

double Ldsqnt(const char *szQnt, const char *szOpt, int *pnIerr)
{ return RULE("rssE", szQnt, szOpt, pnIerr).r; }

void Ldsqntx(const char *szQnt, void **pnArec, void **pnFrec, const char *szOpt, int *pnIerr)
{ RULE("sPPsE", szQnt, pnArec, pnFrec, szOpt, pnIerr); }

void Ldstqnt(const char *szQnt, void **pnArec, void **pnFrec, const char *szOpt, int *pnIerr)
{ RULE("sPPsE", szQnt, pnArec, pnFrec, szOpt, pnIerr); }

double Ldvcorrf(const char *szTable, double fDens, double fTemp, double fAlfa, const char *szOpt)
{ return RULE("rsfffs", szTable, fDens, fTemp, fAlfa, szOpt).r; }

int Shnclose(const char *szOpt)
{ return RULE("rs", szOpt).r; }

int Shngetvc(const char *szCitim, const char *szClat, const char *szClon, char *pszCvc, char *pszCpscu,
    const char *szOpt)
{ return RULE("rsssS#S#s", szCitim, szClat, szClon, pszCvc, 1024, pszCpscu, 1024, szOpt).r; }

int Shngetvoydata(const char *szQuantity, char *pszValue, const char *szOpt)
{ return RULE("rsS#s", szQuantity, pszValue, 1024, szOpt).r; }

int Shngetwpdata(int nWp, const char *szQuantity, char *pszValue, const char *szOpt)
{ return RULE("rnsS#s", nWp, szQuantity, pszValue, 1024, szOpt).r; }

int Shninfovc(char *pszInfo, const char *szOpt)
{ return RULE("rS#s", pszInfo, 32, szOpt).r; }

int Shninfowe(const char *szCitim, char *pszInfo, const char *szOpt)
{ return RULE("rsS#s", szCitim, pszInfo, 32, szOpt).r; }

int Shninit(int nWps, const char *szOpt)
{ return RULE("rns", nWps, szOpt).r; }

int Shnloadvc(const char *szOpt)
{ return RULE("rs", szOpt).r; }

int Shnloadwe(const char *szOpt)
{ return RULE("rs", szOpt).r; }

int Shnoptimize(int nArday, int nArtime, int nFrwp, int nTowp, int nPpoints, const char *szOpt)
{ return RULE("rnnnnns", nArday, nArtime, nFrwp, nTowp, nPpoints, szOpt).r; }

int Shnroptind(int nLine, const char *szOpt)
{ return RULE("rns", nLine, szOpt).r; }

int Shnsetnasa(int nIzone, const char *szValue, const char *szOpt)
{ return RULE("rnss", nIzone, szValue, szOpt).r; }

int Shnsetvoydata(const char *szQuantity, const char *szValue, const char *szOpt)
{ return RULE("rsss", szQuantity, szValue, szOpt).r; }

int Shnsetwpdata(int nWp, const char *szQuantity, const char *szValue, const char *szOpt)
{ return RULE("rnsss", nWp, szQuantity, szValue, szOpt).r; }

int Shnwelist(const char *szCitim, void **pnRlist, int *pnRsiz, const char *szOpt)
{ return RULE("rsPNs", szCitim, pnRlist, pnRsiz, szOpt).r; }

int Shnwpnum(const char *szOpt)
{ return RULE("rs", szOpt).r; }

void *Shnw_colormapdata_settings(void)
{ return RULE("q").p; }

void Shnw_draw(void *nGen, void *nLevels, void *nColormap)
{ RULE("ppp", nGen, nLevels, nColormap); }

void *Shnw_leveldata_settings(void)
{ return RULE("q").p; }

void Shnw_set(void *nDesc, const char *szName, const char *szValue)
{ RULE("pss", nDesc, szName, szValue); }

void *Shnw_settings(void)
{ return RULE("q").p; }

void Shnw_set_indexed_data(void *nDesc, int nIndex, const char *szName, const char *szValue)
{ RULE("pnss", nDesc, nIndex, szName, szValue); }

void Stbbox(const char *szObject, double *pfLimits, int *pnIerr)
{ RULE("sD#E", szObject, pfLimits, 6, pnIerr); }

void Stgeometry(const char *szObject, const char *szRname, int nAxis, double fQ, const char *szType,
    const char *szOpt, int *pnIerr)
{ RULE("ssnfssE", szObject, szRname, nAxis, fQ, szType, szOpt, pnIerr); }

void Stgetlimits(double *pfLimits, int *pnStatus)
{ RULE("D#E", pfLimits, 6, pnStatus); }

void Stiffenerqnt(void *nList, const char *szQnt, const char *szQual, void *nResults, void **pnResult,
    const char *szOpt)
{ RULE("psspPs", nList, szQnt, szQual, nResults, pnResult, szOpt); }

void Stmainqnt(void *nList, const char *szQnt, const char *szQual, void *nResults, void **pnResult,
    const char *szOpt)
{ RULE("psspPs", nList, szQnt, szQual, nResults, pnResult, szOpt); }

void Stopeningqnt(void *nList, const char *szQnt, const char *szQual, void *nResults, void **pnResult,
    const char *szOpt)
{ RULE("psspPs", nList, szQnt, szQual, nResults, pnResult, szOpt); }

void Stqnt(const char *szId, const char *szQnt, const char *szQual, char *pszSvalue, double *pfRvalue,
    int *pnIerr)
{ RULE("sssS#FE", szId, szQnt, szQual, pszSvalue, 1024, pfRvalue, pnIerr); }

int Stselect(const char *szSource, const char *szMcrit, const char *szScrit, const char *szType, void *nList,
    const char *szOpt, int *pnIerr)
{ return RULE("rsssspsE", szSource, szMcrit, szScrit, szType, nList, szOpt, pnIerr).r; }

void Stselectmodel(const char *szName, const char *szOpt, int *pnIerr)
{ RULE("ssE", szName, szOpt, pnIerr); }

void Stsetblock(const char *szName, double fMarg)
{ RULE("sf", szName, fMarg); }

void Stsetlimits(const double *pfLimits)
{ RULE("a#", pfLimits, 6); }

void Stshape(const char *szShape, const char *szRname, const char *szOpt, int *pnIerr)
{ RULE("sssE", szShape, szRname, szOpt, pnIerr); }

void Stsource(const char *szSel, char *pszName)
{ RULE("sS#", szSel, pszName, 1024); }

double Tabattrr(const char *szTable, const char *szColumn, const char *szKey, int *pnIerr)
{ return RULE("rsssE", szTable, szColumn, szKey, pnIerr).r; }

void Tabattrs(const char *szTable, const char *szColumn, const char *szKey, char *pszValue, int *pnIerr)
{ RULE("sssS#E", szTable, szColumn, szKey, pszValue, 1024, pnIerr); }

void Tabclear(const char *szOpt)
{ RULE("s", szOpt); }

void *Tabcolumn(const char *szTable, const char *szColumn)
{ return RULE("qss", szTable, szColumn).p; }

int Tabcolumns(const char *szTable)
{ return RULE("rs", szTable).r; }

void Tabget(const char *szTable, int *pnIerr)
{ RULE("sE", szTable, pnIerr); }

void Tablechanged(const char *szTable, const char *szOpt, int *pnIerr)
{ RULE("ssE", szTable, szOpt, pnIerr); }

int Tabparts(const char *szTable, void *nList, const char *szOpt, int *pnIerr)
{ return RULE("rspsE", szTable, nList, szOpt, pnIerr).r; }
