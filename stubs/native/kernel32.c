/* Stand-in for the Windows kernel32.dll: only the calls that the program makes.
   GetPrivateProfileString reads the INI file; LoadLibrary, GetProcAddress and FreeLibrary
   use dlopen, dlsym and dlclose. Paths arrive with backslashes and are turned into slashes. */
#include <ctype.h>
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *unix_path(const char *path)
{
    char *copy = strdup(path), *p;
    for (p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

static int copy_out(const char *value, char *buffer, int size)
{
    int n = (int)strlen(value);
    if (size <= 0)
        return 0;
    if (n > size - 1)
        n = size - 1;
    memcpy(buffer, value, n);
    buffer[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char line[4096], *path = unix_path(file);
    FILE *f = fopen(path, "r");
    int in_section = 0, n = -1;
    free(path);
    if (f) {
        while (n < 0 && fgets(line, sizeof line, f)) {
            char *s = trim(line), *eq;
            if (*s == '[') {
                char *close = strchr(s, ']');
                if (close)
                    *close = '\0';
                in_section = strcasecmp(trim(s + 1), section) == 0;
            } else if (in_section && *s != ';' && (eq = strchr(s, '=')) != NULL) {
                char *value;
                *eq = '\0';
                if (strcasecmp(trim(s), key) != 0)
                    continue;
                value = trim(eq + 1);
                if (strlen(value) >= 2 && value[0] == '"' && value[strlen(value) - 1] == '"') {
                    value[strlen(value) - 1] = '\0';
                    value++;
                }
                n = copy_out(value, buffer, size);
            }
        }
        fclose(f);
    }
    return n >= 0 ? n : copy_out(def ? def : "", buffer, size);
}

void *LoadLibrary(const char *file)
{
    char *path = unix_path(file);
    void *handle = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    free(path);
    return handle;
}

void *GetProcAddress(void *module, const char *name)
{
    return module ? dlsym(module, name) : NULL;
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}
