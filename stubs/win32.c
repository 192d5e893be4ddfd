/*
 * Stand-in for the Windows API on Linux (not Microsoft's code). ZalbeVio.dll.config maps KERNEL32.dll,
 * OLEAUT32.dll and msvcrt.dll here; this file holds only the functions that ZalbeVio's jobs call and libc
 * lacks, each doing the real work. memmove, malloc and free are found in libc through this library.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar16;

static uintptr_t pointer_cookie(void)
{
    static uintptr_t cookie;
    if (cookie == 0)
        cookie = ((uintptr_t)&cookie * 0x9E3779B97F4A7C15ull) | 1;
    return cookie;
}

void *EncodePointer(void *p) { return (void *)((uintptr_t)p ^ pointer_cookie()); }
void *DecodePointer(void *p) { return (void *)((uintptr_t)p ^ pointer_cookie()); }

int *_errno(void) { return &errno; }

/* As an installed invalid-parameter handler that returns: the caller goes on to report the error. */
void _invalid_parameter_noinfo(void) { }

void _cexit(void) { fflush(NULL); }

/* Each byte becomes one UTF-16 code unit; a null output asks for the count. */
int MultiByteToWideChar(unsigned code_page, unsigned flags, const char *src, int src_count, wchar16 *dst, int dst_count)
{
    int count = src_count < 0 ? (int)strlen(src) + 1 : src_count;
    if (dst == NULL || dst_count == 0)
        return count;
    for (int i = 0; i < count && i < dst_count; i++)
        dst[i] = (unsigned char)src[i];
    return count > dst_count ? 0 : count;
}

/* Resources of the PE image that a module handle points at, laid out as Windows loads it (offsets are RVAs). */
static const uint8_t *resource_root(const uint8_t *base)
{
    const uint8_t *optional = base + *(const uint32_t *)(base + 0x3C) + 24;
    uint32_t rva = *(const uint32_t *)(optional + (*(const uint16_t *)optional == 0x20B ? 112 : 96) + 2 * 8);
    return rva ? base + rva : NULL;
}

static int same_name(const uint8_t *stored, const wchar16 *key)
{
    uint16_t length = *(const uint16_t *)stored;
    const wchar16 *chars = (const wchar16 *)(stored + 2);
    for (uint16_t i = 0; i < length; i++) {
        wchar16 c = key[i] >= 'a' && key[i] <= 'z' ? key[i] - 32 : key[i];
        if (c == 0 || c != chars[i])
            return 0;
    }
    return key[length] == 0;
}

/* The entry of a resource directory that key names (an id, a name, or NULL for the first entry). */
static const uint8_t *find_entry(const uint8_t *root, const uint8_t *dir, const wchar16 *key)
{
    int count = *(const uint16_t *)(dir + 12) + *(const uint16_t *)(dir + 14);
    const uint32_t *entry = (const uint32_t *)(dir + 16);
    for (int i = 0; i < count; i++, entry += 2) {
        int named = (entry[0] & 0x80000000u) != 0;
        int match = key == NULL
            || ((uintptr_t)key >> 16 == 0 ? !named && entry[0] == (uintptr_t)key
                                          : named && same_name(root + (entry[0] & 0x7FFFFFFFu), key));
        if (match)
            return root + (entry[1] & 0x7FFFFFFFu);
    }
    return NULL;
}

void *FindResourceW(void *module, const wchar16 *name, const wchar16 *type)
{
    const uint8_t *root = resource_root(module);
    const uint8_t *dir = root ? find_entry(root, root, type) : NULL;
    dir = dir ? find_entry(root, dir, name) : NULL;
    return dir ? (void *)find_entry(root, dir, NULL) : NULL;
}

void *LoadResource(void *module, void *resource) { return (uint8_t *)module + *(uint32_t *)resource; }
void *LockResource(void *data) { return data; }
uint32_t SizeofResource(void *module, void *resource) { return ((uint32_t *)resource)[1]; }

/* VARIANT: vt at 0, value at 8. A BSTR points past its 4-byte byte count and ends in a null char. */
enum { VT_BSTR = 8 };

int VariantClear(uint16_t *variant)
{
    char *bstr = *(char **)(variant + 4);
    if (variant[0] == VT_BSTR && bstr != NULL)
        free(bstr - 4);
    variant[0] = 0;
    return 0;
}

/* A copy onto itself keeps the value, as Windows does. */
int VariantCopy(uint16_t *dest, const uint16_t *src)
{
    if (dest == src)
        return 0;
    VariantClear(dest);
    memcpy(dest, src, 24);
    const char *bstr = *(char *const *)(src + 4);
    if (src[0] == VT_BSTR && bstr != NULL) {
        uint32_t bytes = *(const uint32_t *)(bstr - 4);
        char *copy = malloc(bytes + 6);
        memcpy(copy, bstr - 4, bytes + 6);
        *(char **)(dest + 4) = copy + 4;
    }
    return 0;
}
