/* Stand-in for msvcr80.dll, the C runtime the library was built against: the members Module1
   calls, built by gcc into libstubs.so, which Program.dll.config maps msvcr80.dll to. */
#include <stdio.h>

/* Ends the C runtime's use by the module: flushes C's output streams. */
void _cexit(void)
{
    fflush(NULL);
}
