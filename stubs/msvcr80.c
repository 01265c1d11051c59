/* Stand-in for msvcr80.dll, the C runtime the library was built against: the members Module1
   calls, built by gcc into libstubs.so, which Program.dll.config maps msvcr80.dll to.

   Module1 keeps the addresses of the blocks it gets in 32-bit fields, so new and AllocMemory hand
   out blocks of one region mapped at a fixed address below 2 GiB; malloc's addresses do not fit. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>

#define REGION_ADDRESS ((void *)0x10000000)
#define REGION_SIZE ((size_t)64 << 20)

/* Each block starts with this header; a free block is linked into free_blocks by next. */
typedef struct block
{
    size_t size;
    struct block *next;
} block;

static pthread_mutex_t region_lock = PTHREAD_MUTEX_INITIALIZER;
static char *region;
static char *region_top;
static block *free_blocks;

/* A block of at least size bytes from the low region, or NULL when the region is full or cannot
   be mapped. Freed blocks are reused first, the most recently freed first. */
static void *low_alloc(size_t size)
{
    size_t needed = (size + sizeof(block) + 15) & ~(size_t)15;
    block *found = NULL;
    if (needed < size)
    {
        return NULL;
    }
    pthread_mutex_lock(&region_lock);
    if (region == NULL)
    {
        void *mapped = mmap(REGION_ADDRESS, REGION_SIZE, PROT_READ | PROT_WRITE,
                            MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (mapped != MAP_FAILED)
        {
            region = region_top = mapped;
        }
    }
    for (block **link = &free_blocks; region != NULL && *link != NULL; link = &(*link)->next)
    {
        if ((*link)->size >= needed)
        {
            found = *link;
            *link = found->next;
            break;
        }
    }
    if (found == NULL && region != NULL && (size_t)(region + REGION_SIZE - region_top) >= needed)
    {
        found = (block *)region_top;
        found->size = needed;
        region_top += needed;
    }
    pthread_mutex_unlock(&region_lock);
    return found == NULL ? NULL : found + 1;
}

void *new(unsigned int size)
{
    return low_alloc(size);
}

void *AllocMemory(unsigned int size)
{
    return low_alloc(size);
}

/* Gives a block from new or AllocMemory back; NULL is allowed and does nothing. */
void delete(void *pointer)
{
    if (pointer == NULL)
    {
        return;
    }
    block *freed = (block *)pointer - 1;
    pthread_mutex_lock(&region_lock);
    freed->next = free_blocks;
    free_blocks = freed;
    pthread_mutex_unlock(&region_lock);
}

/* Copies count bytes, which may overlap, and returns 0; copies nothing and returns EINVAL when a
   pointer is null, ERANGE when count exceeds destSize. */
int memmove_s(void *dest, unsigned int destSize, const void *src, unsigned int count)
{
    if (dest == NULL || src == NULL)
    {
        return EINVAL;
    }
    if (count > destSize)
    {
        return ERANGE;
    }
    memmove(dest, src, count);
    return 0;
}

/* The first place where the UTF-16 string find occurs in text, or NULL. */
uint16_t *StrStrW(uint16_t *text, const uint16_t *find)
{
    for (; ; text++)
    {
        size_t index = 0;
        while (find[index] != 0 && text[index] == find[index])
        {
            index++;
        }
        if (find[index] == 0)
        {
            return text;
        }
        if (*text == 0)
        {
            return NULL;
        }
    }
}

/* Ends the C runtime's use by the module: flushes C's output streams. */
void _cexit(void)
{
    fflush(NULL);
}
