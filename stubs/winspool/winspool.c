/*
 * Stand-in for the Windows print spooler (winspool.drv) that Devices.RawPrinterHelper sends raw
 * jobs through. There are no printers here: each job's bytes are appended to spool/<printer>.prn
 * beside this library, and each job is noted in spool/winspool.journal (printer, document, data
 * type, byte count).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef struct { const char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;

typedef struct {
    char printer[256], document[256], datatype[32];
    int in_document, in_page;
    long written;
} printer_t;

static void spool_path(char *out, size_t size, const char *file)
{
    Dl_info info;
    char dir[4096] = ".";
    if (dladdr((void *)spool_path, &info) && info.dli_fname && strrchr(info.dli_fname, '/')) {
        snprintf(dir, sizeof dir, "%s", info.dli_fname);
        *strrchr(dir, '/') = 0;
    }
    snprintf(out, size, "%s/spool", dir);
    mkdir(out, 0777);
    snprintf(out + strlen(out), size - strlen(out), "/%s", file);
}

int OpenPrinterA(const char *name, void **handle, void *defaults)
{
    printer_t *p;
    (void)defaults;
    if (!name || !*name || !handle) return 0;
    p = calloc(1, sizeof *p);
    snprintf(p->printer, sizeof p->printer, "%s", name);
    /* The printer name becomes the spool file name: path separators are replaced. */
    for (char *c = p->printer; *c; c++) if (*c == '/' || *c == '\\') *c = '_';
    *handle = p;
    return 1;
}

int StartDocPrinterA(void *handle, int level, DOC_INFO_1A *info)
{
    printer_t *p = handle;
    if (!p || level != 1 || !info || p->in_document) return 0;
    snprintf(p->document, sizeof p->document, "%s", info->pDocName ? info->pDocName : "");
    snprintf(p->datatype, sizeof p->datatype, "%s", info->pDatatype ? info->pDatatype : "RAW");
    p->in_document = 1;
    p->written = 0;
    return 1;
}

int StartPagePrinter(void *handle)
{
    printer_t *p = handle;
    if (!p || !p->in_document || p->in_page) return 0;
    p->in_page = 1;
    return 1;
}

int WritePrinter(void *handle, const void *bytes, int count, int *written)
{
    printer_t *p = handle;
    char name[300], path[4200];
    FILE *file;
    if (!p || !p->in_document || count < 0) return 0;
    snprintf(name, sizeof name, "%s.prn", p->printer);
    spool_path(path, sizeof path, name);
    if (!(file = fopen(path, "ab"))) return 0;
    *written = (int)fwrite(bytes, 1, count, file);
    fclose(file);
    p->written += *written;
    return *written == count;
}

int EndPagePrinter(void *handle)
{
    printer_t *p = handle;
    if (!p || !p->in_page) return 0;
    p->in_page = 0;
    return 1;
}

int EndDocPrinter(void *handle)
{
    printer_t *p = handle;
    char path[4200], stamp[32];
    time_t now = time(NULL);
    FILE *file;
    if (!p || !p->in_document) return 0;
    p->in_document = 0;
    spool_path(path, sizeof path, "winspool.journal");
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    if ((file = fopen(path, "a"))) {
        fprintf(file, "%s job printer=%s document=%s datatype=%s bytes=%ld\n", stamp, p->printer, p->document, p->datatype, p->written);
        fclose(file);
    }
    return 1;
}

int ClosePrinter(void *handle)
{
    if (!handle) return 0;
    free(handle);
    return 1;
}
