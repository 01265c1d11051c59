/* Stand-in for user32.dll: MessageBoxW. There is no desktop here, so the box is written to
   standard error and answered as a box with one OK button is. Built into libstubs.so. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>

#define IDOK 1

/* Writes a UTF-16 string to standard error as UTF-8. */
static void write_utf16(const uint16_t *text)
{
    char buffer[256];
    size_t left = 0;
    iconv_t converter = iconv_open("UTF-8", "UTF-16LE");
    while (text != NULL && text[left] != 0)
    {
        left++;
    }
    left *= 2;
    char *input = (char *)text;
    while (converter != (iconv_t)-1 && left > 0)
    {
        char *output = buffer;
        size_t room = sizeof buffer;
        size_t result = iconv(converter, &input, &left, &output, &room);
        fwrite(buffer, 1, sizeof buffer - room, stderr);
        if (result == (size_t)-1 && output == buffer)
        {
            break;
        }
    }
    if (converter != (iconv_t)-1)
    {
        iconv_close(converter);
    }
}

int MessageBoxW(void *window, const uint16_t *text, const uint16_t *caption, unsigned int type)
{
    (void)window;
    (void)type;
    write_utf16(caption);
    fputs(": ", stderr);
    write_utf16(text);
    fputc('\n', stderr);
    fflush(stderr);
    return IDOK;
}
