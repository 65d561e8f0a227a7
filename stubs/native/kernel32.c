/* Stand-in for the Windows kernel32 INI-file calls the app P/Invokes (GetPrivateProfileString,
   WritePrivateProfileString). Built with gcc as libkernel32.so, which Mono loads for "kernel32". */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file into a NUL-terminated buffer; NULL when it cannot be opened. */
static char *load(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *data;

    *len = 0;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(*len + 1);
    *len = fread(data, 1, *len, f);
    data[*len] = 0;
    fclose(f);
    return data;
}

/* Trims blanks (and the CR of CRLF files) from both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

/* Section and key names compare case-insensitively, as on Windows. */
static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/* Finds key in section. Returns 1 with the key's line [*ls, *le) and its value [*vs, *ve).
   *sec_end is the end of the section's last non-blank line, NULL when there is no such section. */
static int find(const char *data, const char *section, const char *key, const char **ls,
                const char **le, const char **vs, const char **ve, const char **sec_end)
{
    const char *p = data;
    int in_section = 0;

    *sec_end = NULL;
    while (*p)
    {
        const char *s = p;
        const char *e = strchr(p, '\n');
        const char *ts, *te, *eq, *ks, *ke;

        if (!e)
            e = p + strlen(p);
        p = *e ? e + 1 : e;
        ts = s;
        te = e;
        trim(&ts, &te);

        if (ts < te && *ts == '[')
        {
            const char *ns = ts + 1;
            const char *ne = memchr(ns, ']', te - ns);
            if (!ne)
                ne = te;
            trim(&ns, &ne);
            in_section = same(ns, ne, section);
            if (in_section)
                *sec_end = e;
            continue;
        }
        if (!in_section || ts == te)
            continue;
        *sec_end = e;

        eq = memchr(ts, '=', te - ts);
        if (!eq)
            continue;
        ks = ts;
        ke = eq;
        trim(&ks, &ke);
        if (same(ks, ke, key))
        {
            *ls = s;
            *le = e;
            *vs = eq + 1;
            *ve = te;
            trim(vs, ve);
            return 1;
        }
    }
    return 0;
}

/* Copies the value (or def when the file, section or key is missing) into ret, cut to size-1
   characters; returns the number of characters copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret,
                            int size, const char *path)
{
    long len;
    char *data = load(path, &len);
    const char *ls, *le, *vs, *ve, *sec_end;
    const char *value = def ? def : "";
    size_t n = strlen(value);

    if (data && find(data, section, key, &ls, &le, &vs, &ve, &sec_end))
    {
        value = vs;
        n = ve - vs;
    }
    if (size <= 0)
        n = 0;
    else
    {
        if (n > (size_t)size - 1)
            n = size - 1;
        memcpy(ret, value, n);
        ret[n] = 0;
    }
    free(data);
    return (int)n;
}

/* Replaces the key's line, or adds the key at the end of its section, or adds the section at the
   end of the file; the rest of the file is kept. Returns nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *path)
{
    long len;
    char *data = load(path, &len);
    const char *ls, *le, *vs, *ve, *sec_end;
    const char *from, *to;
    FILE *f;

    if (!data)
        data = calloc(1, 1);

    f = fopen(path, "wb");
    if (!f)
    {
        free(data);
        return 0;
    }
    if (find(data, section, key, &ls, &le, &vs, &ve, &sec_end))
    {
        from = ls;
        to = le;
        fwrite(data, 1, from - data, f);
        fprintf(f, "%s=%s", key, val);
    }
    else if (sec_end)
    {
        from = to = sec_end;
        fwrite(data, 1, from - data, f);
        fprintf(f, "\n%s=%s", key, val);
    }
    else
    {
        from = to = data + len;
        fwrite(data, 1, len, f);
        fprintf(f, "%s[%s]\n%s=%s\n", len > 0 && data[len - 1] != '\n' ? "\n" : "", section, key, val);
    }
    fwrite(to, 1, data + len - to, f);
    fclose(f);
    free(data);
    return 1;
}
