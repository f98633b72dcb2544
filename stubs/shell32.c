/*
 * Stand-in for the Windows shell's shell32.dll SHGetFileInfo, which versionInfo calls
 * to get the program's icon. There is no Windows shell here: it finds no icon and
 * returns 0, so versionInfo shows SystemIcons.Application instead.
 */
#include <stdint.h>

intptr_t SHGetFileInfo(const char *pszPath, uint32_t dwFileAttributes, void *psfi,
                       uint32_t cbSizeFileInfo, uint32_t uFlags)
{
    (void)pszPath;
    (void)dwFileAttributes;
    (void)psfi;
    (void)cbSizeFileInfo;
    (void)uFlags;
    return 0;
}
