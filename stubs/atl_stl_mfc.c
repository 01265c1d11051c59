/* Stand-in for the library's ???.dll imports: the ATL, STL and MFC members Module1 calls, built
   into libstubs.so. Each object keeps its addresses in 32-bit fields, as Module1 reads them. */
#include <stdint.h>

void delete(void *pointer);

/* A CString holds the address of its UTF-16 characters. Compares them with other: less than,
   equal to or greater than zero. */
int StrCompare(const uint32_t *string, const uint16_t *other)
{
    const uint16_t *characters = (const uint16_t *)(uintptr_t)*string;
    while (*characters != 0 && *characters == *other)
    {
        characters++;
        other++;
    }
    return (int)*characters - (int)*other;
}

/* A std::string holds the address of its characters. */
const char *GetStdStringData(const uint32_t *string)
{
    return (const char *)(uintptr_t)*string;
}

/* Destroys a CObArray, which holds its element block's address at offset 4 and its count at
   offset 8: the block is given back and both fields are zeroed. */
void DisposeCObArray(uint32_t *array)
{
    delete((void *)(uintptr_t)array[1]);
    array[1] = 0;
    array[2] = 0;
}
