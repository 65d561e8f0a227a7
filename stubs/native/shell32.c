/* Stand-in for the Windows shell32 call SHGetSpecialFolderPath that the app P/Invokes to find the
   common Startup folder. Built with gcc as libshell32.so, which Mono loads for "shell32.dll". */
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

#define CSIDL_COMMON_STARTUP 0x18
#define MAX_PATH 260

/* Gives $ZALVORIO_STARTUP_DIR, else $HOME/.config/autostart, for CSIDL_COMMON_STARTUP and creates
   it (mkdir -p); returns 1. Other folders are not known: returns 0. */
int SHGetSpecialFolderPath(void *hwnd_owner, char *path, int folder, int create)
{
    const char *dir = getenv("ZALVORIO_STARTUP_DIR");
    char *p;

    if (folder != CSIDL_COMMON_STARTUP)
        return 0;
    if (dir && *dir)
        snprintf(path, MAX_PATH, "%s", dir);
    else
        snprintf(path, MAX_PATH, "%s/.config/autostart", getenv("HOME"));

    for (p = path + 1; *p; p++)
    {
        if (*p == '/')
        {
            *p = 0;
            mkdir(path, 0755);
            *p = '/';
        }
    }
    mkdir(path, 0755);
    return 1;
}
