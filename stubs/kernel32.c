/*
 * Stand-in for the Windows API kernel32 (LoadLibrary, GetProcAddress, FreeLibrary),
 * which configForm calls through DllImport("kernel32") to load the model's checker
 * library. Mono loads this file as libkernel32.so; it hands each call on to dlopen,
 * dlsym and dlclose.
 */
#include <dlfcn.h>
#include <iconv.h>
#include <stdint.h>
#include <stdlib.h>

/* lpFileName comes as UTF-16 (CharSet.Unicode); dlopen wants UTF-8. */
void *LoadLibrary(const uint16_t *lpFileName)
{
    size_t n = 0;
    while (lpFileName[n] != 0)
        n++;

    size_t inleft = n * 2, outleft = n * 3 + 1;
    char *in = (char *)lpFileName, *path = malloc(outleft), *out = path;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    void *handle = NULL;
    if (path != NULL && cd != (iconv_t)-1 && iconv(cd, &in, &inleft, &out, &outleft) != (size_t)-1) {
        *out = '\0';
        handle = dlopen(path, RTLD_NOW);
    }
    if (cd != (iconv_t)-1)
        iconv_close(cd);
    free(path);
    return handle;
}

void *GetProcAddress(void *hModule, const char *lpProcName)
{
    return dlsym(hModule, lpProcName);
}

/* Windows BOOL: non-zero on success. */
int FreeLibrary(void *hModule)
{
    return dlclose(hModule) == 0;
}
