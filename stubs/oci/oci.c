/*
 * Stand-in for Oracle's client library (libclntsh.so, the "oci" that Mono's System.Data.OracleClient
 * loads): only the OCI calls that Mono makes for 005's Database jobs. It hands every statement on to
 * MariaDB (Connector/C), each session in sql_mode ORACLE, where MariaDB takes ROWNUM and Oracle's
 * syntax itself. The session connects in OCISessionBegin with the user and password given, to the
 * database named by the Data Source ("db" or "host[:port]/db", default host 127.0.0.1:3306), in
 * utf8mb4 and READ COMMITTED, autocommit on; OCITransStart starts a transaction.
 * A ":name" bind outside quotes and comments goes into the statement as a quoted, escaped literal
 * (text and numbers as text, dates as TIMESTAMP'...', a zero-length value or indicator -1 as NULL).
 * Columns describe as NUMBER, DATE (MariaDB's DATE, DATETIME, TIMESTAMP; fractions of a second dropped)
 * or VARCHAR2 (everything else, up to 32767 bytes); MariaDB's errors come back as "ORA-nnnnn: <MariaDB's
 * message>", common ones under Oracle's number. No LOBs, ROWIDs, intervals, OUT binds or procedures.
 * Build: cc -shared -fPIC -O2 -o libclntsh.so oci.c $(pkg-config --cflags --libs libmariadb)
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <mysql.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned char ub1;
typedef signed char sb1;
typedef unsigned short ub2;
typedef short sb2;
typedef unsigned int ub4;
typedef int sb4;
typedef int sword;

#define OCI_SUCCESS 0
#define OCI_ERROR -1
#define OCI_NO_DATA 100
#define SQLT_NUM 2
#define SQLT_CHR 1
#define SQLT_DAT 12

typedef struct { sb4 code; char text[600]; } Err;
typedef struct { char *link; } Server;
typedef struct { char *user, *pass; MYSQL *db; } Session;
typedef struct { Server *srv; Session *ses; } Svc;
typedef struct { ub2 type, size; sb1 scale; char *name; ub4 namelen; } Param;
typedef struct { void *val; sb4 size; ub2 dty; sb2 *ind; ub2 *rlen; } Define;
typedef struct Bind { struct Bind *next; char *name, *val; size_t len; ub2 dty; } Bind;
typedef struct { char *sql; Bind *binds; MYSQL_RES *res; ub4 nf, rows; Param *params; Define *defs; } Stmt;

__attribute__((constructor)) static void init(void)
{
    mysql_library_init(0, NULL, NULL);
}

static sword fail(Err *e, sb4 code, const char *fmt, ...)
{
    va_list ap;
    int n = snprintf(e->text, sizeof e->text, "ORA-%05d: ", code);
    va_start(ap, fmt);
    vsnprintf(e->text + n, sizeof e->text - n, fmt, ap);
    va_end(ap);
    e->code = code;
    return OCI_ERROR;
}

/* MariaDB's error under the Oracle number a caller would look for, else under its own number. */
static sword db_fail(Err *e, MYSQL *db)
{
    static const int map[][2] = { { 1062, 1 }, { 1146, 942 }, { 1054, 904 }, { 1064, 900 }, { 1045, 1017 },
                                  { 1048, 1400 }, { 1406, 12899 }, { 1366, 1722 }, { 1292, 1861 } };
    int code = mysql_errno(db);
    for (size_t i = 0; i < sizeof map / sizeof map[0]; i++)
        if (map[i][0] == code)
            code = map[i][1];
    return fail(e, code, "%s", mysql_error(db));
}

static sword run(Svc *s, Err *e, const char *sql)
{
    return mysql_query(s->ses->db, sql) ? db_fail(e, s->ses->db) : OCI_SUCCESS;
}

sword OCIEnvCreate(void **env, ub4 mode, void *ctx, void *m, void *r, void *f, size_t xtra, void **usrmem)
{
    *env = calloc(1, 1);
    return OCI_SUCCESS;
}

sword OCIHandleAlloc(void *parent, void **h, ub4 type, size_t xtra, void **usrmem)
{
    size_t size[] = { [2] = sizeof(Err), [3] = sizeof(Svc), [4] = sizeof(Stmt), [8] = sizeof(Server),
                      [9] = sizeof(Session), [10] = 1 };
    *h = type < 11 && size[type] ? calloc(1, size[type]) : NULL;
    return *h ? OCI_SUCCESS : OCI_ERROR;
}

static void close_result(Stmt *st)
{
    if (st->res)
        mysql_free_result(st->res);
    free(st->params);
    free(st->defs);
    st->res = NULL, st->params = NULL, st->defs = NULL, st->nf = st->rows = 0;
}

/* Binds (5) and defines (6) belong to their statement and go with it. */
sword OCIHandleFree(void *h, ub4 type)
{
    Stmt *st = h;
    Session *ses = h;
    if (type == 5 || type == 6)
        return OCI_SUCCESS;
    if (type == 4)
    {
        close_result(st);
        for (Bind *b = st->binds, *next; b; b = next)
        {
            next = b->next;
            free(b->name), free(b->val), free(b);
        }
        free(st->sql);
    }
    else if (type == 8)
        free(((Server *)h)->link);
    else if (type == 9)
    {
        if (ses->db)
            mysql_close(ses->db);
        free(ses->user), free(ses->pass);
    }
    free(h);
    return OCI_SUCCESS;
}

/* Column descriptors belong to their statement. */
sword OCIDescriptorFree(void *d, ub4 type)
{
    return OCI_SUCCESS;
}

sword OCIAttrSet(void *h, ub4 htype, void *val, ub4 size, ub4 attr, Err *e)
{
    Svc *s = h;
    Session *ses = h;
    if (htype == 3 && attr == 6)
        s->srv = val;
    else if (htype == 3 && attr == 7)
        s->ses = val;
    else if (htype == 9 && (attr == 22 || attr == 23))
    {
        char **p = attr == 22 ? &ses->user : &ses->pass;
        free(*p);
        *p = strdup(val);
    }
    return OCI_SUCCESS;
}

/* Statement type from the first word: 1 SELECT, 2 UPDATE, 3 DELETE, 4 INSERT, 5 CREATE, ... */
static ub2 stmt_type(const char *sql)
{
    static const char *words[] = { "SELECT", "UPDATE", "DELETE", "INSERT", "CREATE", "DROP", "ALTER", "BEGIN", "DECLARE", "WITH" };
    while (isspace((ub1)*sql) || *sql == '(')
        sql++;
    for (ub2 i = 0; i < 10; i++)
    {
        size_t n = strlen(words[i]);
        if (!strncasecmp(sql, words[i], n) && !isalnum((ub1)sql[n]) && sql[n] != '_')
            return i == 9 ? 1 : i + 1;
    }
    return 0;
}

sword OCIAttrGet(void *h, ub4 htype, void *out, ub4 *sizep, ub4 attr, Err *e)
{
    Stmt *st = h;
    Param *p = h;
    if (htype == 4 && attr == 24)
        *(ub2 *)out = stmt_type(st->sql ? st->sql : "");
    else if (htype == 4 && attr == 18)
        *(ub4 *)out = st->nf;
    else if (htype == 4 && attr == 9)
        *(ub4 *)out = st->rows;
    else if (htype == 53 && attr == 2)
        *(ub2 *)out = p->type;
    else if (htype == 53 && attr == 1)
        *(ub2 *)out = p->size;
    else if (htype == 53 && attr == 4)
    {
        *(char **)out = p->name;
        *sizep = p->namelen;
    }
    else if (htype == 53 && attr == 6)
        *(sb1 *)out = p->scale;
    else
        return fail(e, 24315, "attribute %u of handle type %u not supported", attr, htype);
    return OCI_SUCCESS;
}

sword OCIErrorGet(Err *e, ub4 recno, char *sqlstate, sb4 *code, char *buf, ub4 bufsz, ub4 type)
{
    if (recno != 1 || !e->code)
        return OCI_NO_DATA;
    *code = e->code;
    snprintf(buf, bufsz, "%s", e->text);
    return OCI_SUCCESS;
}

sword OCIServerAttach(Server *srv, Err *e, const char *link, sb4 len, ub4 mode)
{
    free(srv->link);
    srv->link = len > 0 ? strndup(link, len) : strdup(link ? link : "");
    return OCI_SUCCESS;
}

sword OCIServerDetach(Server *srv, Err *e, ub4 mode)
{
    return OCI_SUCCESS;
}

/* Connects: Data Source "db" or "host[:port]/db". */
sword OCISessionBegin(Svc *s, Err *e, Session *ses, ub4 credt, ub4 mode)
{
    char host[256] = "127.0.0.1";
    const char *link = s->srv && s->srv->link ? s->srv->link : "", *slash = strchr(link, '/'), *colon;
    unsigned int port = 3306;
    if (slash)
    {
        snprintf(host, sizeof host, "%.*s", (int)(slash - link), link);
        if ((colon = strchr(host, ':')))
            port = atoi(colon + 1), host[colon - host] = 0;
    }
    ses->db = mysql_init(NULL);
    mysql_options(ses->db, MYSQL_SET_CHARSET_NAME, "utf8mb4");
    mysql_options(ses->db, MYSQL_INIT_COMMAND, "SET sql_mode='ORACLE,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,"
                                               "NO_ENGINE_SUBSTITUTION', tx_isolation='READ-COMMITTED'");
    if (!mysql_real_connect(ses->db, host, ses->user, ses->pass, slash ? slash + 1 : link, port, NULL, CLIENT_FOUND_ROWS))
    {
        sword r = db_fail(e, ses->db);
        mysql_close(ses->db);
        ses->db = NULL;
        return r;
    }
    s->ses = ses;
    return OCI_SUCCESS;
}

sword OCISessionEnd(Svc *s, Err *e, Session *ses, ub4 mode)
{
    if (ses && ses->db)
        mysql_close(ses->db), ses->db = NULL;
    return OCI_SUCCESS;
}

sword OCIServerVersion(Svc *s, Err *e, char *buf, ub4 bufsz, ub1 htype)
{
    snprintf(buf, bufsz, "MariaDB %s (Oracle stand-in)", mysql_get_server_info(s->ses->db));
    return OCI_SUCCESS;
}

/* The number separators Mono asks for: 45 decimal, 46 group, 87 currency decimal, 88 currency group. */
sword OCINlsGetInfo(void *h, Err *e, char *buf, ub4 buflen, ub2 item)
{
    snprintf(buf, buflen, "%s", item == 45 || item == 87 ? "." : item == 46 || item == 88 ? "," : "");
    return OCI_SUCCESS;
}

/* UTF-8 to UTF-16 up to srclen bytes or the first NUL; without dst only the length in units. */
sword OCICharSetToUnicode(void *env, ub2 *dst, ub4 dstlen, const char *src, ub4 srclen, size_t *rsize)
{
    const ub1 *p = (const ub1 *)src, *end = p + srclen;
    size_t n = 0;
    while (p < end && *p)
    {
        unsigned int c = *p++, units;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- && p < end && (*p & 0xC0) == 0x80)
            c = (c << 6) | (*p++ & 0x3F);
        units = c >= 0x10000 ? 2 : 1;
        if (dst && n + units > dstlen)
            break;
        if (dst && units == 2)
            dst[n] = 0xD800 + ((c - 0x10000) >> 10), dst[n + 1] = 0xDC00 + ((c - 0x10000) & 0x3FF);
        else if (dst)
            dst[n] = c;
        n += units;
    }
    if (dst)
        dst[n] = 0;
    *rsize = n;
    return OCI_SUCCESS;
}

/* UTF-16 (srclen units) to UTF-8; without dst only the length in bytes. */
sword OCIUnicodeToCharSet(void *env, char *dst, ub4 dstlen, const ub2 *src, ub4 srclen, size_t *rsize)
{
    size_t n = 0;
    for (ub4 i = 0; i < srclen; i++)
    {
        unsigned int c = src[i];
        ub1 b[4];
        int len;
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < srclen && src[i + 1] >= 0xDC00 && src[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (src[++i] - 0xDC00);
        if (c < 0x80)
            b[0] = c, len = 1;
        else if (c < 0x800)
            b[0] = 0xC0 | c >> 6, b[1] = 0x80 | (c & 0x3F), len = 2;
        else if (c < 0x10000)
            b[0] = 0xE0 | c >> 12, b[1] = 0x80 | (c >> 6 & 0x3F), b[2] = 0x80 | (c & 0x3F), len = 3;
        else
            b[0] = 0xF0 | c >> 18, b[1] = 0x80 | (c >> 12 & 0x3F), b[2] = 0x80 | (c >> 6 & 0x3F), b[3] = 0x80 | (c & 0x3F), len = 4;
        if (dst && n + len > dstlen)
            break;
        if (dst)
            memcpy(dst + n, b, len);
        n += len;
    }
    *rsize = n;
    return OCI_SUCCESS;
}

sword OCIStmtPrepare(Stmt *st, Err *e, const char *sql, ub4 len, ub4 lang, ub4 mode)
{
    free(st->sql);
    st->sql = strndup(sql, len);
    return OCI_SUCCESS;
}

static Bind *find_bind(Stmt *st, const char *name, size_t len)
{
    Bind *b = st->binds;
    while (b && (strlen(b->name) != len || strncasecmp(b->name, name, len)))
        b = b->next;
    return b;
}

/* Keeps a copy of the value (the caller's buffer lives only during the call); none for NULL. */
sword OCIBindByName(Stmt *st, Bind **bnd, Err *e, const char *name, sb4 namelen, void *val, sb4 valsz, ub2 dty,
                    sb2 *ind, ub2 *alen, ub2 *rcode, ub4 maxarr, ub4 *curel, ub4 mode)
{
    Bind *b;
    if (namelen > 0 && *name == ':')
        name++, namelen--;
    if (!(b = find_bind(st, name, namelen)))
    {
        b = calloc(1, sizeof *b);
        b->name = strndup(name, namelen);
        b->next = st->binds;
        st->binds = b;
    }
    free(b->val);
    b->val = NULL;
    b->dty = dty;
    if (val && valsz > 0 && !(ind && *ind == -1))
    {
        b->len = dty == SQLT_DAT ? 7 : strnlen(val, valsz);
        b->val = memcpy(malloc(b->len + 1), val, b->len);
    }
    *bnd = b;
    return OCI_SUCCESS;
}

/* Writes the bind as a literal: NULL, TIMESTAMP'...' for a 7-byte date, else quoted escaped text. */
static void put_literal(FILE *q, MYSQL *db, Bind *b)
{
    const ub1 *d = (const ub1 *)b->val;
    if (!d)
        fputs("NULL", q);
    else if (b->dty == SQLT_DAT)
        fprintf(q, "TIMESTAMP'%04d-%02d-%02d %02d:%02d:%02d'", (d[0] - 100) * 100 + d[1] - 100, d[2], d[3], d[4] - 1, d[5] - 1, d[6] - 1);
    else
    {
        char *s = malloc(b->len * 2 + 1);
        mysql_real_escape_string(db, s, b->val, b->len);
        fprintf(q, "'%s'", s);
        free(s);
    }
}

static void describe(Stmt *st)
{
    MYSQL_FIELD *f = mysql_fetch_fields(st->res);
    st->nf = mysql_num_fields(st->res);
    st->params = calloc(st->nf, sizeof(Param));
    st->defs = calloc(st->nf, sizeof(Define));
    for (ub4 i = 0; i < st->nf; i++)
    {
        Param *p = &st->params[i];
        p->name = f[i].name, p->namelen = f[i].name_length;
        switch (f[i].type)
        {
        case MYSQL_TYPE_DECIMAL: case MYSQL_TYPE_NEWDECIMAL: case MYSQL_TYPE_TINY: case MYSQL_TYPE_SHORT:
        case MYSQL_TYPE_LONG: case MYSQL_TYPE_INT24: case MYSQL_TYPE_LONGLONG: case MYSQL_TYPE_FLOAT:
        case MYSQL_TYPE_DOUBLE: case MYSQL_TYPE_YEAR:
            p->type = SQLT_NUM, p->size = f[i].length + 2 < 40 ? 40 : f[i].length + 2;
            p->scale = f[i].decimals < 31 ? (sb1)f[i].decimals : -127;
            break;
        case MYSQL_TYPE_DATE: case MYSQL_TYPE_NEWDATE: case MYSQL_TYPE_DATETIME: case MYSQL_TYPE_TIMESTAMP:
            p->type = SQLT_DAT, p->size = 7;
            break;
        default:
            p->type = SQLT_CHR, p->size = f[i].length < 32767 ? f[i].length : 32767;
        }
    }
}

/* Runs the statement with its binds written in; a query's rows are kept for OCIStmtFetch. */
sword OCIStmtExecute(Svc *s, Stmt *st, Err *e, ub4 iters, ub4 rowoff, void *snap_in, void *snap_out, ub4 mode)
{
    MYSQL *db = s->ses->db;
    char *sql, *p = st->sql;
    size_t len;
    FILE *q = open_memstream(&sql, &len);
    sword r = OCI_SUCCESS;
    while (*p && r == OCI_SUCCESS)
    {
        if (*p == '\'' || *p == '"')
        {
            char quote = *p;
            fputc(*p++, q);
            while (*p && *p != quote)
            {
                if (*p == '\\' && p[1])
                    fputc(*p++, q);
                fputc(*p++, q);
            }
            if (*p)
                fputc(*p++, q);
        }
        else if (p[0] == '-' && p[1] == '-')
            while (*p && *p != '\n')
                fputc(*p++, q);
        else if (p[0] == '/' && p[1] == '*')
        {
            char *end = strstr(p + 2, "*/");
            size_t n = end ? (size_t)(end + 2 - p) : strlen(p);
            fwrite(p, 1, n, q);
            p += n;
        }
        else if (*p == ':' && (isalnum((ub1)p[1]) || p[1] == '_' || (ub1)p[1] >= 0x80))
        {
            char *name = ++p;
            Bind *b;
            while (isalnum((ub1)*p) || *p == '_' || *p == '$' || *p == '#' || (ub1)*p >= 0x80)
                p++;
            if ((b = find_bind(st, name, p - name)))
                put_literal(q, db, b);
            else
                r = fail(e, 1008, "not all variables bound (:%.*s)", (int)(p - name), name);
        }
        else
            fputc(*p++, q);
    }
    fclose(q);
    close_result(st);
    if (r == OCI_SUCCESS && mysql_real_query(db, sql, len))
        r = db_fail(e, db);
    if (r == OCI_SUCCESS)
    {
        if ((st->res = mysql_store_result(db)))
            describe(st);
        else if (mysql_field_count(db))
            r = db_fail(e, db);
        else
            st->rows = (ub4)mysql_affected_rows(db);
    }
    free(sql);
    return r;
}

sword OCIParamGet(Stmt *st, ub4 htype, Err *e, Param **parm, ub4 pos)
{
    if (pos < 1 || pos > st->nf)
        return fail(e, 24334, "no descriptor for this position");
    *parm = &st->params[pos - 1];
    return OCI_SUCCESS;
}

sword OCIDefineByPos(Stmt *st, Define **def, Err *e, ub4 pos, void *val, sb4 size, ub2 dty, sb2 *ind, ub2 *rlen,
                     ub2 *rcode, ub4 mode)
{
    Define *d;
    if (pos < 1 || pos > st->nf)
        return fail(e, 24334, "no descriptor for this position");
    d = &st->defs[pos - 1];
    d->val = val, d->size = size, d->dty = dty, d->ind = ind, d->rlen = rlen;
    *def = d;
    return OCI_SUCCESS;
}

/* Writes one column value into its define: 7 date bytes, or the text (numbers without an exponent). */
static void put_value(Define *d, ub2 type, const char *v, size_t n)
{
    char num[64];
    const char *exp = type == SQLT_NUM ? memchr(v, 'e', n) : NULL;
    if (d->dty == SQLT_DAT)
    {
        int y = 0, mo = 1, dd = 1, h = 0, mi = 0, s = 0;
        ub1 *b = d->val;
        sscanf(v, "%d-%d-%d %d:%d:%d", &y, &mo, &dd, &h, &mi, &s);
        b[0] = y / 100 + 100, b[1] = y % 100 + 100, b[2] = mo, b[3] = dd, b[4] = h + 1, b[5] = mi + 1, b[6] = s + 1;
        n = 7;
    }
    else
    {
        if (exp)
        {
            /* digits after the point: the mantissa's, less the exponent */
            const char *dot = memchr(v, '.', exp - v);
            int frac = (dot ? (int)(exp - dot - 1) : 0) - atoi(exp + 1);
            n = snprintf(num, sizeof num, "%.*f", frac < 0 ? 0 : frac > 28 ? 28 : frac, strtod(v, NULL));
            v = num;
        }
        if (n > (size_t)d->size)
            n = d->size;
        if (n > 32767)
            n = 32767;
        memcpy(d->val, v, n);
    }
    if (d->rlen)
        *d->rlen = n;
}

/* The next row into the defines; OCI_NO_DATA after the last. */
sword OCIStmtFetch(Stmt *st, Err *e, ub4 nrows, ub2 orient, ub4 mode)
{
    MYSQL_ROW row = st->res ? mysql_fetch_row(st->res) : NULL;
    unsigned long *len;
    if (!row)
        return OCI_NO_DATA;
    len = mysql_fetch_lengths(st->res);
    st->rows++;
    for (ub4 i = 0; i < st->nf; i++)
    {
        Define *d = &st->defs[i];
        if (!d->val)
            continue;
        if (d->ind)
            *d->ind = row[i] ? 0 : -1;
        if (row[i])
            put_value(d, st->params[i].type, row[i], len[i]);
        else if (d->rlen)
            *d->rlen = 0;
    }
    return OCI_SUCCESS;
}

sword OCITransStart(Svc *s, Err *e, ub4 timeout, ub4 flags)
{
    return run(s, e, "START TRANSACTION");
}

sword OCITransCommit(Svc *s, Err *e, ub4 flags)
{
    return run(s, e, "COMMIT");
}

sword OCITransRollback(Svc *s, Err *e, ub4 flags)
{
    return run(s, e, "ROLLBACK");
}
