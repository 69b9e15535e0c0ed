/*
 * Stand-in for the Windows print spooler (winspool.drv) and the label printer behind it: only the
 * calls that RawPrinterHelper makes. A printer is "installed" when a folder of its name exists
 * under the spool root; each RAW job is written, bytes unchanged, to one file NNNNNN.prn in that
 * folder, NNNNNN being the job id (one more than the highest id already there).
 * The spool root is the environment variable WINSPOOL_DIR, else "spool" beside this library.
 * Build: cc -shared -fPIC -O2 -o libwinspool.so winspool.c
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_INVALID_DATATYPE 1804

typedef struct { char *pDocName; char *pOutputFile; char *pDatatype; } DOC_INFO_1A;
typedef struct { char dir[PATH_MAX]; FILE *job; } PRINTER;

static int fail(int error)
{
    errno = error;
    return 0;
}

/* The spool root: WINSPOOL_DIR, else the folder "spool" beside this library. */
static void spool_root(char *root)
{
    const char *env = getenv("WINSPOOL_DIR");
    Dl_info info;
    if (env && *env)
    {
        snprintf(root, PATH_MAX, "%s", env);
        return;
    }
    dladdr((void *)spool_root, &info);
    snprintf(root, PATH_MAX - 6, "%s", info.dli_fname);
    strcpy(strrchr(root, '/') ? strrchr(root, '/') + 1 : root, "spool");
}

int OpenPrinterA(const char *name, PRINTER **handle, void *defaults)
{
    char root[PATH_MAX];
    struct stat st;
    PRINTER *p;
    *handle = NULL;
    if (!name || !*name || strchr(name, '/') || !strcmp(name, ".") || !strcmp(name, ".."))
        return fail(ERROR_INVALID_PRINTER_NAME);
    p = calloc(1, sizeof(PRINTER));
    spool_root(root);
    snprintf(p->dir, PATH_MAX, "%s/%s", root, name);
    if (stat(p->dir, &st) != 0 || !S_ISDIR(st.st_mode))
    {
        free(p);
        return fail(ERROR_INVALID_PRINTER_NAME);
    }
    *handle = p;
    return 1;
}

/* Starts a job: opens its file and returns the job id. Only the RAW data type is spooled. */
unsigned int StartDocPrinterA(PRINTER *p, unsigned int level, DOC_INFO_1A *doc)
{
    char path[PATH_MAX + 16];
    unsigned long id = 0, n;
    struct dirent *e;
    DIR *d;
    if (!p || p->job)
        return fail(ERROR_INVALID_HANDLE);
    if (level != 1 || !doc)
        return fail(ERROR_INVALID_PARAMETER);
    if (doc->pDatatype && strcasecmp(doc->pDatatype, "RAW") != 0)
        return fail(ERROR_INVALID_DATATYPE);
    if (!(d = opendir(p->dir)))
        return 0;
    while ((e = readdir(d)))
        if ((n = strtoul(e->d_name, NULL, 10)) > id)
            id = n;
    closedir(d);
    do
    {
        snprintf(path, sizeof path, "%s/%06lu.prn", p->dir, ++id);
        p->job = fopen(path, "wbx");
    } while (!p->job && errno == EEXIST);
    return p->job ? (unsigned int)id : 0;
}

int StartPagePrinter(PRINTER *p)
{
    return p && p->job ? 1 : fail(ERROR_INVALID_HANDLE);
}

int WritePrinter(PRINTER *p, const void *bytes, unsigned int count, unsigned int *written)
{
    *written = 0;
    if (!p || !p->job)
        return fail(ERROR_INVALID_HANDLE);
    *written = (unsigned int)fwrite(bytes, 1, count, p->job);
    return *written == count;
}

int EndPagePrinter(PRINTER *p)
{
    return p && p->job ? 1 : fail(ERROR_INVALID_HANDLE);
}

int EndDocPrinter(PRINTER *p)
{
    int ok;
    if (!p || !p->job)
        return fail(ERROR_INVALID_HANDLE);
    ok = fclose(p->job) == 0;
    p->job = NULL;
    return ok;
}

int ClosePrinter(PRINTER *p)
{
    if (!p)
        return fail(ERROR_INVALID_HANDLE);
    if (p->job)
        fclose(p->job);
    free(p);
    return 1;
}
