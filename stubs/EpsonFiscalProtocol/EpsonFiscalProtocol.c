/*
 * Stand-in for the EpsonFiscalProtocol library that Devices.Epsonfiscal calls through DllImport.
 * There is no printer or serial port here: each message built with AddMessageField is taken as
 * sent by SendSerialMessage, written to EpsonFiscalProtocol.journal beside this library, and
 * answered at once. The documents, items, payments and reports it is sent are kept, and the
 * replies carry them back in the layout Devices.Epsonfiscal reads: field 3 echoes the command,
 * field 4 holds the two return-code bytes, data starts at field 6. Amounts travel in hundredths,
 * item quantities in thousandths, prices include the tax.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_FIELDS 64
#define MAX_FIELD 256
/* The smallest reply buffer the caller hands to GetMessageField. */
#define REPLY_BUFFER 36

typedef struct { int len; unsigned char data[MAX_FIELD]; } field_t;

static field_t sent[MAX_FIELDS], reply[MAX_FIELDS];
static int sent_count, reply_count, port_open, comm_state, last_error;

enum { NONE, FISCAL, NONFISCAL };
static int document, doc_type;
static char ncf[MAX_FIELD], last_ncf[MAX_FIELD], day[9];
static long gross, tax, adjust, paid, by_type[12], last_total, last_change, day_total;
static int items, exempt, payments, day_docs, day_cancelled, zcount, block;
static struct { int number; char date[9]; int docs; long total; } zreports[256];
static int range_first, range_last;

static const char *journal_path(void)
{
    static char path[4096];
    Dl_info info;
    if (!path[0]) {
        if (dladdr((void *)journal_path, &info) && info.dli_fname && strrchr(info.dli_fname, '/')) {
            snprintf(path, sizeof path, "%s", info.dli_fname);
            strcpy(strrchr(path, '/') + 1, "EpsonFiscalProtocol.journal");
        } else {
            strcpy(path, "EpsonFiscalProtocol.journal");
        }
    }
    return path;
}

static void journal(const char *format, ...)
{
    FILE *file = fopen(journal_path(), "a");
    time_t now = time(NULL);
    char stamp[32];
    va_list args;
    if (!file) return;
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(file, "%s ", stamp);
    va_start(args, format);
    vfprintf(file, format, args);
    va_end(args);
    fputc('\n', file);
    fclose(file);
}

static void today(char *out, const char *format)
{
    time_t now = time(NULL);
    strftime(out, 16, format, localtime(&now));
}

/* Field i of the message as text, NUL-terminated; empty when it was not sent. */
static const char *text(int i)
{
    static char buffers[16][MAX_FIELD + 1];
    static int next;
    char *out = buffers[next++ % 16];
    int n = i < sent_count ? sent[i].len : 0;
    memcpy(out, i < sent_count ? sent[i].data : (unsigned char *)"", n);
    out[n] = 0;
    return out;
}

static long number(int i)
{
    return strtol(text(i), NULL, 10);
}

/* Amounts may come with decimals ("11800.00"); they are hundredths all the same. */
static long amount(int i)
{
    char value[MAX_FIELD + 1], *comma;
    snprintf(value, sizeof value, "%s", text(i));
    if ((comma = strchr(value, ','))) *comma = '.';
    double parsed = strtod(value, NULL);
    return (long)(parsed < 0 ? parsed - 0.5 : parsed + 0.5);
}

/* The printable form of field i for the journal: control bytes as \xNN, formats stripped. */
static const char *printable(int i)
{
    static char buffers[16][MAX_FIELD * 4 + 1];
    static int next;
    char *out = buffers[next++ % 16], *p = out;
    for (int k = 0; i < sent_count && k < sent[i].len; k++) {
        unsigned char c = sent[i].data[k];
        if (c >= 32 && c < 127) *p++ = (char)c;
        else p += sprintf(p, "\\x%02X", c);
    }
    *p = 0;
    return out;
}

static void put(const void *data, int len)
{
    if (reply_count >= MAX_FIELDS) return;
    if (len > MAX_FIELD) len = MAX_FIELD;
    memcpy(reply[reply_count].data, data, len);
    reply[reply_count++].len = len;
}

static void put_text(const char *value) { put(value, (int)strlen(value)); }

static void put_number(long value)
{
    char buffer[32];
    sprintf(buffer, "%ld", value);
    put_text(buffer);
}

/* Fields 0-5: two status pairs, a spare, the command echo, the return code and a reserved one. */
static void start_reply(unsigned char high, unsigned char low)
{
    unsigned char status[2] = { 0, (unsigned char)document }, code[2] = { high, low };
    reply_count = 0;
    put("\0\0", 2);
    put(status, 2);
    put("", 0);
    put(sent[0].data, sent[0].len < 2 ? sent[0].len : 2);
    put(code, 2);
    put("", 0);
}

static void fail(unsigned char high, unsigned char low) { start_reply(high, low); }

/* Document numbers come back at least 16 characters long, zero-filled on the left. */
static void put_ncf(const char *value)
{
    char padded[MAX_FIELD + 17];
    int n = (int)strlen(value);
    snprintf(padded, sizeof padded, "%.*s%s", n < 16 ? 16 - n : 0, "0000000000000000", value);
    put_text(padded);
}

static long due(void) { return gross + adjust; }

static int day_is_over(void)
{
    char now[16];
    today(now, "%d%m%Y");
    return day[0] && strcmp(day, now) != 0;
}

static void open_day(void)
{
    if (!day[0]) today(day, "%d%m%Y");
}

static void close_document(void)
{
    document = NONE;
    day_docs++;
    day_total += due();
    strcpy(last_ncf, ncf);
    last_total = due();
    last_change = paid > due() ? paid - due() : 0;
}

static void fiscal(unsigned char command)
{
    switch (command) {
    case 0x01: { /* open: flags (copies in the high bits, type in the low), logo, branch, cashbox, NCF, name, RNC, reference */
        if (document != NONE) { fail(2, 1); return; }
        if (day_is_over()) { fail(8, 4); return; }
        if (!text(6)[0]) { fail(2, 2); return; }
        open_day();
        document = FISCAL;
        doc_type = sent[1].len > 1 ? sent[1].data[1] & 0x3F : 0;
        snprintf(ncf, sizeof ncf, "%s", text(6));
        gross = tax = adjust = paid = 0;
        memset(by_type, 0, sizeof by_type);
        items = exempt = payments = 0;
        journal("AbrirCF tipo=%d copias=%d sucursal=%s caja=%s ncf=%s razonSocial=%s rnc=%s ncfRef=%s",
                doc_type, sent[1].len > 1 ? sent[1].data[1] >> 6 : 0, text(4), text(5), text(6), text(7), text(8), text(9));
        start_reply(0, 0);
        return;
    }
    case 0x02: { /* item: type, nine extra lines, description, quantity x1000, price, rate x100 */
        if (document != FISCAL) { fail(2, 1); return; }
        int type = sent[1].len > 1 ? sent[1].data[1] : 0;
        long quantity = number(12), price = number(13), rate = doc_type >= 4 ? 0 : number(14);
        if (quantity <= 0 || price < 0) { fail(2, 2); return; }
        long value = (quantity * price + 500) / 1000;
        /* Type 2 is a discount line. */
        if (type == 2) value = -value;
        gross += value;
        tax += rate ? (value * rate * 2 + (10000 + rate)) / (2 * (10000 + rate)) : 0;
        if (type != 2) { items++; if (!rate) exempt++; }
        const char *description = text(11);
        if (description[0] == 0x1B) description += 2;
        journal("ItemCF tipo=%d descripcion=%s cantidad=%ld precio=%ld tasa=%ld importe=%ld", type, description, quantity, price, rate, value);
        start_reply(0, 0);
        return;
    }
    case 0x03: /* subtotal */
        if (document != FISCAL) { fail(2, 1); return; }
        journal("SubtotalCF total=%ld", due());
        start_reply(0, 0);
        put_number(due());
        return;
    case 0x04: { /* global discount (00) or surcharge (01), description, amount */
        if (document != FISCAL) { fail(2, 1); return; }
        int surcharge = sent[1].len > 1 && sent[1].data[1];
        long value = amount(3);
        if (value <= 0 || (!surcharge && value > due())) { fail(2, 2); return; }
        long before = due();
        adjust += surcharge ? value : -value;
        tax = before ? (tax * due() + before / 2) / before : 0;
        journal("DesRecGlobal %s descripcion=%s monto=%ld", surcharge ? "recargo" : "descuento", text(2), value);
        start_reply(0, 0);
        return;
    }
    case 0x05: { /* payment: kind, payment type, amount, three description lines; answers paid and change */
        if (document != FISCAL) { fail(2, 1); return; }
        long type = number(2), value = amount(3);
        if (value <= 0 || type < 1 || type > 11) { fail(2, 2); return; }
        paid += value;
        by_type[type] += value;
        payments++;
        journal("PagoCF tipo=%ld monto=%ld %s %s %s", type, value, text(4), text(5), text(6));
        start_reply(0, 0);
        put_number(paid);
        put_number(paid > due() ? paid - due() : 0);
        return;
    }
    case 0x06: /* close: answers the document number, its total and the change */
        if (document != FISCAL) { fail(2, 1); return; }
        close_document();
        journal("CerrarCF ncf=%s total=%ld itbis=%ld pagado=%ld cambio=%ld codigoBarra=%s", last_ncf, last_total, tax, paid, last_change, printable(3));
        start_reply(0, 0);
        put_ncf(last_ncf);
        put_number(last_total);
        put_number(last_change);
        return;
    case 0x07: /* cancel the open fiscal document */
        if (document == FISCAL) {
            document = NONE;
            day_cancelled++;
            journal("CancelarCF ncf=%s", ncf);
        }
        start_reply(0, 0);
        return;
    case 0x0A: { /* state of the fiscal document: number, type, net, gross, tax, items, exempt, ..., state, legal charge */
        start_reply(0, 0);
        put_ncf(document == FISCAL ? ncf : last_ncf);
        put_number(doc_type);
        put_number(document == FISCAL ? due() : 0);
        put_number(document == FISCAL ? gross : 0);
        put_number(document == FISCAL ? tax : 0);
        put_number(document == FISCAL ? items : 0);
        put_number(document == FISCAL ? exempt : 0);
        for (int i = 7; i < 16; i++) put_number(i == 9 ? payments : 0);
        put_number(document);
        put_number(0);
        return;
    }
    case 0x0C: { /* payments of the document: paid, donations, to pay, change, then amount pairs by type */
        static const int type_at[26] = { [5] = 1, [7] = 2, [9] = 3, [11] = 4, [13] = 5, [15] = 6, [17] = 7, [19] = 8, [21] = 9, [23] = 10, [25] = 11 };
        start_reply(0, 0);
        put_number(paid);
        put_number(0);
        put_number(due() > paid ? due() - paid : 0);
        put_number(paid > due() ? paid - due() : 0);
        for (int i = 4; i < 26; i++) put_number(type_at[i] ? by_type[type_at[i]] : 0);
        return;
    }
    case 0x12: /* comment line */
        if (document != FISCAL) { fail(2, 1); return; }
        journal("LineaComentario %s", printable(2));
        start_reply(0, 0);
        return;
    case '0': /* last fiscal document: number, total, change */
        start_reply(0, 0);
        put_ncf(last_ncf);
        put_number(last_total);
        put_number(last_change);
        return;
    }
    fail(2, 2);
}

static void nonfiscal(unsigned char command)
{
    switch (command) {
    case 0x01:
        if (document != NONE) { fail(2, 1); return; }
        if (day_is_over()) { fail(8, 4); return; }
        open_day();
        document = NONFISCAL;
        journal("AbrirDNF");
        start_reply(0, 0);
        return;
    case 0x02:
        if (document != NONFISCAL) { fail(2, 1); return; }
        journal("LineaDNF %s", printable(2));
        start_reply(0, 0);
        return;
    case 0x06:
        if (document != NONFISCAL) { fail(2, 1); return; }
        document = NONE;
        journal("CerrarDNF");
        start_reply(0, 0);
        return;
    }
    fail(2, 2);
}

static void put_zreport(int i)
{
    char line[128];
    snprintf(line, sizeof line, "Z%04d %s %d %ld", zreports[i].number, zreports[i].date, zreports[i].docs, zreports[i].total);
    put_text(line);
}

static void reports(unsigned char family, unsigned char command)
{
    if (family == 0x08 && command == 0x01) { /* Z closing */
        if (document != NONE) { fail(2, 1); return; }
        if (zcount < 256) {
            zreports[zcount].number = zcount + 1;
            today(zreports[zcount].date, "%d%m%Y");
            zreports[zcount].docs = day_docs;
            zreports[zcount].total = day_total;
            zcount++;
        }
        journal("ReporteZ z=%d documentos=%d total=%ld cancelados=%d", zcount, day_docs, day_total, day_cancelled);
        day[0] = 0;
        day_docs = day_cancelled = 0;
        day_total = 0;
        start_reply(0, 0);
        return;
    }
    if (family == 0x08 && command == 0x05) { /* X report */
        if (document != NONE) { fail(2, 1); return; }
        journal("ReporteX documentos=%d total=%ld", day_docs, day_total);
        start_reply(0, 0);
        return;
    }
    if (family == 0x08 && command == 0x0A) { /* day totals */
        start_reply(0, 0);
        put_text(day[0] ? day : "");
        put_text("000000");
        put_number(zcount + 1);
        put_number(day_docs);
        put_number(0);
        put_number(day_cancelled);
        put_text("");
        put_ncf(last_ncf);
        put_number(day_total);
        for (int i = 9; i < 27; i++) put_number(i == 20 ? day_total : i == 26 ? day_cancelled : 0);
        return;
    }
    if (family == 0x09 && (command == 0x01 || command == 0x02)) { /* Z report by dates (ddMMyyyy) or numbers */
        range_first = zcount;
        range_last = -1;
        for (int i = 0; i < zcount; i++) {
            int in_range;
            if (command == 0x02) {
                in_range = zreports[i].number >= number(2) && zreports[i].number <= number(3);
            } else {
                char from[9], to[9], at[9];
                snprintf(from, sizeof from, "%.4s%.2s%.2s", text(2) + 4, text(2) + 2, text(2));
                snprintf(to, sizeof to, "%.4s%.2s%.2s", text(3) + 4, text(3) + 2, text(3));
                snprintf(at, sizeof at, "%.4s%.2s%.2s", zreports[i].date + 4, zreports[i].date + 2, zreports[i].date);
                in_range = strlen(text(2)) == 8 && strlen(text(3)) == 8 && strcmp(at, from) >= 0 && strcmp(at, to) <= 0;
            }
            if (in_range) { if (i < range_first) range_first = i; range_last = i; }
        }
        block = range_first;
        journal("InformeCierreZ %s desde=%s hasta=%s reportes=%d", command == 0x01 ? "fechas" : "numeros", text(2), text(3),
                range_last >= range_first ? range_last - range_first + 1 : 0);
        start_reply(0, 0);
        return;
    }
    if (family == 0x09 && command == ' ') { /* next block of the report; field 1 says whether more follow */
        start_reply(0, 0);
        if (block <= range_last) {
            journal("InformeCierreZ bloque %d", zreports[block].number);
            put_zreport(block++);
        } else {
            put_text("");
        }
        put_text(block <= range_last ? "S" : "N");
        return;
    }
    if (family == 0x09 && command == '!') { /* end of the report */
        journal("InformeCierreZ fin");
        start_reply(0, 0);
        return;
    }
    if (family == 0x09 && (command == 'Q' || command == 'R')) {
        journal("InformeTransacciones %s desde=%s hasta=%s", command == 'Q' ? "fechas" : "numeros", text(2), text(3));
        start_reply(0, 0);
        return;
    }
    if (family == 0x09 && (command == '"' || command == 'r')) { /* cancel steps */
        start_reply(0, 0);
        return;
    }
    fail(2, 2);
}

static void process(void)
{
    unsigned char family = sent_count && sent[0].len > 0 ? sent[0].data[0] : 0xFF;
    unsigned char command = sent_count && sent[0].len > 1 ? sent[0].data[1] : 0xFF;
    char date[16], hour[16];

    switch (family) {
    case 0x00: /* status: printer, fiscal, answer, answer code */
        start_reply(0, 0);
        put_number(0);
        put_number(document);
        put_number(0);
        put_number(0);
        return;
    case 0x02: /* characteristics: version, country, firmware high/low, -, mechanism id and name, MF, SD, MT */
        start_reply(0, 0);
        put_text("EPSON FP STAND-IN");
        put_text("DO");
        put_number(1);
        put_number(0);
        put_text("");
        put_number(1);
        put_text("TERMICA");
        put_number(0);
        put_number(0);
        put_number(0);
        return;
    case 0x04: /* serial and inventory numbers */
        start_reply(0, 0);
        put_text("STANDIN00001");
        put_text("0");
        return;
    case 0x05:
        if (command == 0x02) { /* date ddMMyyyy and time HHmm:ss */
            today(date, "%d%m%Y");
            today(hour, "%H%M:%S");
            start_reply(0, 0);
            put_text(date);
            put_text(hour);
            return;
        }
        if (command == 0x07) { /* registration: name, RNC, resolution, line limits, retail flag, ten ITBIS rates x100, legal %, date */
            start_reply(0, 0);
            put_text("COMERCIO DE PRUEBA");
            put_text("000000000");
            put_text("RESOLUCION 00-0000");
            put_number(100);
            put_number(40);
            put_text("S");
            put_text("1800");
            put_text("1600");
            for (int i = 3; i < 10; i++) put_text("");
            put_number(0);
            today(date, "%d%m%Y");
            put_text(date);
            return;
        }
        if (command == 0x09) { /* header line 1..10 */
            static const char *header[] = { "COMERCIO DE PRUEBA", "RNC 000000000", "SANTO DOMINGO, R.D." };
            long line = number(2);
            start_reply(0, 0);
            put_text(line >= 1 && line <= 3 ? header[line - 1] : "");
            return;
        }
        break;
    case 0x07:
        if (command == 0x01) {
            journal("AvanzarPapel lineas=%s", text(2));
            start_reply(0, 0);
            return;
        }
        if (command == 0x07) { /* drawer 1 (00) or 2 (01) */
            journal("AbrirGaveta gaveta=%d", sent_count > 1 && sent[1].len > 1 ? sent[1].data[1] + 1 : 1);
            start_reply(0, 0);
            return;
        }
        break;
    case 0x08:
    case 0x09:
        reports(family, command);
        return;
    case 0x0A:
        fiscal(command);
        return;
    case 0x0E:
        nonfiscal(command);
        return;
    }
    fail(2, 2);
}

int OpenSerialPort(short port, int baud)
{
    if (port < 1 || port > 99) return 4;
    if (baud != 2400 && baud != 4800 && baud != 9600 && baud != 19200 && baud != 38400 && baud != 57600 && baud != 115200) return 5;
    port_open = 1;
    sent_count = reply_count = 0;
    journal("OpenSerialPort COM%d %d", port, baud);
    return 0;
}

int CloseSerialPort(void)
{
    port_open = 0;
    journal("CloseSerialPort");
    return 0;
}

/* The caller's text arrives as UTF-8; each of its length characters is one byte of the field. */
int AddMessageField(const char *field, int length)
{
    const unsigned char *p = (const unsigned char *)field;
    field_t *f;
    if (sent_count >= MAX_FIELDS) return 8;
    if (length < 0 || length > MAX_FIELD) return 9;
    f = &sent[sent_count++];
    f->len = 0;
    for (int i = 0; i < length; i++) {
        unsigned int c = *p++;
        if (c >= 0xC0 && (*p & 0xC0) == 0x80) {
            c = ((c & 0x1F) << 6) | (*p++ & 0x3F);
            while ((*p & 0xC0) == 0x80) p++;
        }
        f->data[f->len++] = (unsigned char)c;
    }
    return 0;
}

int SendSerialMessage(void)
{
    comm_state = 1;
    if (!port_open) {
        last_error = 2;
        sent_count = reply_count = 0;
        return 2;
    }
    last_error = 0;
    process();
    sent_count = 0;
    return 0;
}

int GetCommunicationState(void) { return comm_state; }

int GetLastCommError(void) { return last_error; }

int GetFieldCounter(void) { return reply_count; }

/* Copies reply field index into the caller's buffer: *length is its size going in (at most
   36 bytes are copied) and the bytes copied coming out; NUL-ended when room. */
int GetMessageField(unsigned char *buffer, int *length, int index)
{
    int n, size = *length < REPLY_BUFFER ? (*length < 0 ? 0 : *length) : REPLY_BUFFER;
    if (index < 0 || index >= reply_count) return 11;
    n = reply[index].len < size ? reply[index].len : size;
    memcpy(buffer, reply[index].data, n);
    if (n < size) buffer[n] = 0;
    *length = n;
    return 0;
}
