/* Stand-in for the Windows shell32.dll: SHGetSpecialFolderPath answers every folder with the
   one named by the environment variable PELVITIA_COMMON_PROGRAMS (the settings dialog asks for
   the common programs folder), so a run can point the Programs list at a folder of its own. */
#include <stdlib.h>
#include <string.h>

#define MAX_PATH 260

int SHGetSpecialFolderPath(void *owner, char *path, int folder, int create)
{
    const char *dir = getenv("PELVITIA_COMMON_PROGRAMS");
    path[0] = '\0';
    if (dir == NULL)
        return 0;
    strncat(path, dir, MAX_PATH - 1);
    return 1;
}
