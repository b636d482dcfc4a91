/*
 * Stand-in for kernel32's INI calls, GetPrivateProfileString and WritePrivateProfileString, a
 * Windows API. The build compiles it into libkernel32.so beside MakeConfirmation.exe, where Mono
 * finds it for DllImport("kernel32"). Strings arrive as UTF-8 and the file is read and written as
 * bytes. A "\" in the file name is read as "/".
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* The whole file as an array of lines, each without its line ending. */
typedef struct {
    char **lines;
    int count;
    const char *eol;
} IniFile;

static char *unix_path(const char *name)
{
    char *path = strdup(name);
    for (char *c = path; *c; c++)
        if (*c == '\\') *c = '/';
    return path;
}

static void load(const char *name, IniFile *ini)
{
    char *path = unix_path(name);
    FILE *f = fopen(path, "rb");
    free(path);
    ini->lines = NULL;
    ini->count = 0;
    ini->eol = "\r\n";
    if (!f) return;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(size + 1);
    size = (long)fread(data, 1, size, f);
    data[size] = '\0';
    fclose(f);
    if (size > 0 && !strstr(data, "\r\n") && strchr(data, '\n')) ini->eol = "\n";
    char *start = data;
    while (*start) {
        char *end = strchr(start, '\n');
        size_t len = end ? (size_t)(end - start) : strlen(start);
        char *line = strndup(start, len);
        if (len > 0 && line[len - 1] == '\r') line[len - 1] = '\0';
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = line;
        start = end ? end + 1 : start + len;
    }
    free(data);
}

static void release(IniFile *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Length of s once trailing blanks are left off. */
static size_t trimmed_length(const char *s, size_t len)
{
    while (len > 0 && isspace((unsigned char)s[len - 1])) len--;
    return len;
}

static const char *skip_blanks(const char *s)
{
    while (isspace((unsigned char)*s)) s++;
    return s;
}

/* Whether the line is "[section]", the name matched without case. */
static int is_section(const char *line, const char *section)
{
    line = skip_blanks(line);
    if (*line != '[') return 0;
    const char *name = skip_blanks(line + 1);
    const char *close = strchr(name, ']');
    if (!close) return 0;
    size_t len = trimmed_length(name, (size_t)(close - name));
    return section && strlen(section) == len && strncasecmp(name, section, len) == 0;
}

static int is_any_section(const char *line)
{
    return *skip_blanks(line) == '[';
}

/* The value of a "key=value" line when its key matches without case, else NULL. */
static const char *key_value(const char *line, const char *key)
{
    line = skip_blanks(line);
    const char *equals = strchr(line, '=');
    if (!equals) return NULL;
    size_t len = trimmed_length(line, (size_t)(equals - line));
    if (strlen(key) != len || strncasecmp(line, key, len) != 0) return NULL;
    return skip_blanks(equals + 1);
}

/* Index of the key's line in the section, -1 when missing; *section_end gets the index after the
   section's last line that is not blank (-1 when the section is missing). */
static int find_key(const IniFile *ini, const char *section, const char *key, int *section_end)
{
    int in_section = 0;
    *section_end = -1;
    for (int i = 0; i < ini->count; i++) {
        if (is_any_section(ini->lines[i])) {
            in_section = is_section(ini->lines[i], section);
            if (in_section) *section_end = i + 1;
            continue;
        }
        if (!in_section) continue;
        if (*skip_blanks(ini->lines[i])) *section_end = i + 1;
        if (key_value(ini->lines[i], key)) return i;
    }
    return -1;
}

int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                            char *lpReturnedString, int nSize, const char *lpFileName)
{
    IniFile ini;
    int section_end;
    load(lpFileName, &ini);
    int line = find_key(&ini, lpAppName, lpKeyName, &section_end);
    const char *value = lpDefault ? lpDefault : "";
    size_t len = strlen(value);
    if (line >= 0) {
        value = key_value(ini.lines[line], lpKeyName);
        len = trimmed_length(value, strlen(value));
    }
    if (len > (size_t)(nSize - 1)) len = (size_t)(nSize - 1);
    memcpy(lpReturnedString, value, len);
    lpReturnedString[len] = '\0';
    release(&ini);
    return (int)len;
}

int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
                              const char *lpFileName)
{
    IniFile ini;
    int section_end;
    load(lpFileName, &ini);
    int line = find_key(&ini, lpAppName, lpKeyName, &section_end);
    char *entry = malloc(strlen(lpKeyName) + strlen(lpString) + 2);
    sprintf(entry, "%s=%s", lpKeyName, lpString);

    char *path = unix_path(lpFileName);
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) {
        free(entry);
        release(&ini);
        return 0;
    }
    for (int i = 0; i < ini.count; i++) {
        if (i == section_end && line < 0) fprintf(f, "%s%s", entry, ini.eol);
        fprintf(f, "%s%s", i == line ? entry : ini.lines[i], ini.eol);
    }
    if (section_end == ini.count && line < 0) fprintf(f, "%s%s", entry, ini.eol);
    if (section_end < 0) fprintf(f, "[%s]%s%s%s", lpAppName, ini.eol, entry, ini.eol);
    fclose(f);
    free(entry);
    release(&ini);
    return 1;
}
