/* Stand-in for kernel32.dll: the handle and timing members Module1 calls, built into libstubs.so.
   A handle is a descriptor of this machine: an event or a thread handle is an eventfd, signalled
   while its counter is nonzero, so that it can be waited on. */
#include <poll.h>
#include <stdint.h>
#include <time.h>
#include <unistd.h>

#define WAIT_OBJECT_0 0u
#define WAIT_TIMEOUT 258u
#define WAIT_FAILED 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu

static int descriptor(void *handle)
{
    return (int)(intptr_t)handle;
}

/* Makes the event signalled; nonzero on success. */
int SetEvent(void *handle)
{
    uint64_t one = 1;
    return write(descriptor(handle), &one, sizeof one) == sizeof one;
}

/* Makes the event unsignalled by reading its counter back to 0; nonzero on success. */
int ResetEvent(void *handle)
{
    struct pollfd waiter = { descriptor(handle), POLLIN, 0 };
    uint64_t count;
    int ready = poll(&waiter, 1, 0);
    if (ready < 0 || (waiter.revents & POLLNVAL) != 0)
    {
        return 0;
    }
    return ready == 0 || read(waiter.fd, &count, sizeof count) == sizeof count;
}

/* WAIT_OBJECT_0 once the handle is signalled within milliseconds, WAIT_TIMEOUT after that. */
unsigned int WaitForSingleObject(void *handle, unsigned int milliseconds)
{
    struct pollfd waiter = { descriptor(handle), POLLIN, 0 };
    int ready = poll(&waiter, 1, milliseconds == INFINITE ? -1 : (int)milliseconds);
    if (ready < 0 || (waiter.revents & POLLNVAL) != 0)
    {
        return WAIT_FAILED;
    }
    return ready == 0 ? WAIT_TIMEOUT : WAIT_OBJECT_0;
}

/* Marks the thread handle ended, so that waiting on it returns at once. */
int TerminateThread(void *handle, unsigned int exitCode)
{
    (void)exitCode;
    return SetEvent(handle);
}

/* Closes the handle; nonzero on success. */
int CloseHandle(void *handle)
{
    return close(descriptor(handle)) == 0;
}

void Sleep(unsigned int milliseconds)
{
    struct timespec pause = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
    while (nanosleep(&pause, &pause) != 0)
    {
    }
}
