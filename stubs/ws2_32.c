/* Stand-in for ws2_32.dll, Windows sockets: the members Module1 calls, built into libstubs.so.
   A socket handle is the socket's descriptor. */
#include <sys/syscall.h>
#include <unistd.h>

/* how takes Windows' values, which are this machine's too: SD_BOTH, 2, is SHUT_RDWR. */
int shutdown(unsigned int socket, int how)
{
    return (int)syscall(SYS_shutdown, (int)socket, how);
}

int closesocket(unsigned int socket)
{
    return close((int)socket);
}
