/* Stand-in for Windows' kernel32, which can't be had here: only GetPrivateProfileString,
   as WebRefManager declares it, reading an INI file the way Windows does. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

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

int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                            char *lpReturnedString, int nSize, const char *lpFileName)
{
    char path[4096], line[4096], *name, *eq;
    const char *value = lpDefault ? lpDefault : "";
    int inSection = 0, n;
    FILE *file;

    snprintf(path, sizeof path, "%s", lpFileName);
    for (name = path; *name; name++)
        if (*name == '\\')
            *name = '/';
    file = fopen(path, "r");
    while (file && fgets(line, sizeof line, file)) {
        name = trim(line);
        if (*name == '[') {
            eq = strchr(name, ']');
            if (eq)
                *eq = '\0';
            inSection = strcasecmp(trim(name + 1), lpAppName) == 0;
        } else if (inSection && (eq = strchr(name, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(name), lpKeyName) == 0) {
                value = trim(eq + 1);
                break;
            }
        }
    }
    n = 0;
    if (nSize > 0) {
        n = (int)strlen(value);
        if (n > nSize - 1)
            n = nSize - 1;
        memcpy(lpReturnedString, value, n);
        lpReturnedString[n] = '\0';
    }
    if (file)
        fclose(file);
    return n;
}
