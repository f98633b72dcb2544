/*
 * Stand-in for the SIP phone's configuration library (the model's checker DLL named by
 * settings/configurationList.xml), which cannot be had. configForm loads it through
 * LoadLibrary and calls cfg_initialize, cfg_open, cfg_import_file and cfg_close.
 * It checks each .cfg file it is given against a small table of a SIP phone's
 * parameters and writes every fault as a line "[LINE]KIND:DATA" into the error file,
 * the form that checkResult reads; it writes no error file when there is no fault.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Largest .cfg file the library takes */
#define CFG_MAX_FILE_SIZE (64 * 1024)

enum value_kind { TEXT, NUMBER, YES_NO };

/* One parameter: a text of min..max characters, a number from min to max, or Y/N */
struct param {
    const char *name;
    enum value_kind kind;
    long min, max;
};

static const struct param params[] = {
    { "SIP_SERVER_ADDR", TEXT, 1, 64 },
    { "SIP_SERVER_PORT", NUMBER, 1, 65535 },
    { "SIP_USER_ID", TEXT, 1, 32 },
    { "SIP_PASSWORD", TEXT, 1, 32 },
    { "REGISTER_EXPIRES", NUMBER, 60, 86400 },
    { "AUTO_ANSWER", YES_NO, 0, 0 },
};
#define PARAM_COUNT (sizeof params / sizeof params[0])

/* configForm.fileData */
struct file_data {
    int type;
    const char *cfg_file_path;
    const char *err_file_path;
};

/* The error file, opened at the first fault */
struct error_file {
    const char *path;
    FILE *fp;
    int failed;
};

static void fault(struct error_file *err, int line, const char *kind, const char *data, size_t len)
{
    if (err->fp == NULL && !err->failed) {
        err->fp = fopen(err->path, "w");
        err->failed = err->fp == NULL;
    }
    if (err->fp != NULL)
        fprintf(err->fp, "[%d]%s:%.*s\n", line, kind, (int)len, data);
}

static int value_ok(const struct param *p, const char *value, size_t len)
{
    switch (p->kind) {
    case TEXT:
        return (long)len >= p->min && (long)len <= p->max;
    case NUMBER:
        if (len == 0 || len > 9 || strspn(value, "0123456789") < len)
            return 0;
        long n = strtol(value, NULL, 10);
        return n >= p->min && n <= p->max;
    default:
        return len == 1 && (value[0] == 'Y' || value[0] == 'N');
    }
}

static void check_line(struct error_file *err, int line_no, const char *line, size_t len, int *seen)
{
    const char *eq = memchr(line, '=', len);
    if (eq == NULL || eq == line) {
        fault(err, line_no, "format error", line, len);
        return;
    }
    size_t name_len = (size_t)(eq - line);
    const char *value = eq + 1;
    size_t value_len = len - name_len - 1;
    if (value_len > 0 && value[0] == '"') {
        if (value_len < 2 || value[value_len - 1] != '"') {
            fault(err, line_no, "format error", line, len);
            return;
        }
        value++;
        value_len -= 2;
    }
    for (size_t i = 0; i < PARAM_COUNT; i++) {
        if (strlen(params[i].name) != name_len || memcmp(params[i].name, line, name_len) != 0)
            continue;
        if (seen[i])
            fault(err, line_no, "multi error", line, len);
        else if (!value_ok(&params[i], value, value_len))
            fault(err, line_no, "value error", line, len);
        seen[i] = 1;
        return;
    }
    fault(err, line_no, "param error", line, len);
}

static void check_file(struct error_file *err, const char *path)
{
    FILE *fp = fopen(path, "rb");
    if (fp == NULL) {
        fault(err, 0, "pre-saved file not exists", path, strlen(path));
        return;
    }
    fseek(fp, 0, SEEK_END);
    long size = ftell(fp);
    if (size > CFG_MAX_FILE_SIZE) {
        fclose(fp);
        fault(err, 0, "file size too large", path, strlen(path));
        return;
    }
    char *text = malloc((size_t)size + 1);
    rewind(fp);
    size = (long)fread(text, 1, (size_t)size, fp);
    fclose(fp);
    text[size] = '\0';

    int seen[PARAM_COUNT] = { 0 };
    int line_no = 0;
    for (char *line = text; line <= text + size; line++) {
        char *end = strchr(line, '\n');
        if (end == NULL)
            end = text + size;
        size_t len = (size_t)(end - line);
        if (len > 0 && line[len - 1] == '\r')
            len--;
        *end = '\0';
        line_no++;
        if (len > 0 && line[0] != '#' && strspn(line, " \t") < len)
            check_line(err, line_no, line, len, seen);
        line = end;
    }
    free(text);
}

int cfg_initialize(void)
{
    return 0;
}

void *cfg_open(void)
{
    return calloc(1, sizeof(int));
}

int cfg_import_file(void *cfg, struct file_data *files, int count, int read_only, int chg_notify,
                    int *need_reboot)
{
    (void)read_only;
    (void)chg_notify;
    if (cfg == NULL || files == NULL)
        return -1;
    for (int i = 0; i < count; i++) {
        struct error_file err = { files[i].err_file_path, NULL, 0 };
        check_file(&err, files[i].cfg_file_path);
        if (err.fp != NULL)
            fclose(err.fp);
        if (err.failed)
            return -1;
    }
    if (need_reboot != NULL)
        *need_reboot = 0;
    return 0;
}

int cfg_close(void *cfg)
{
    free(cfg);
    return 0;
}
