/*
 * Exercises Module1's event, message-box and connection-closing routines with Linux descriptors.
 * eventfd serves for events and thread handles, and a duplicated loopback socket for the
 * connection. The test then checks that each descriptor is closed, each field reset, and that a
 * second close changes nothing.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

public class ConnectionTests
{
    [Fact]
    public unsafe void SetCEventAndResetCEventSignalTheEvent()
    {
        int handle = LibC.eventfd(0, 0);
        int* cevent = stackalloc int[] { 0, handle };
        // WaitForSingleObject returns 258 while the handle stays unsignaled for the timeout, and 0
        // once SetCEvent has signaled it.
        Assert.Equal(258u, Module1.WaitForSingleObject((void*)handle, 0));
        Assert.NotEqual(0, Module1.SetCEvent((CEvent*)cevent));
        Assert.Equal(0u, Module1.WaitForSingleObject((void*)handle, 0));
        Assert.NotEqual(0, Module1.ResetCEvent((CEvent*)cevent));
        Assert.Equal(258u, Module1.WaitForSingleObject((void*)handle, 10));
        Module1.CloseHandle((void*)handle);
    }

    [Fact]
    public unsafe void MessageBoxAnswersOk()
    {
        fixed (char* text = "Probe deflected", caption = "Controller")
        {
            Assert.Equal(1, Module1.MessageBox(null, text, caption, 0));
        }
    }

    /// <summary>
    /// A connection with a loopback socket at 4, an ended worker's thread handle at 8, a list of two
    /// entries at 16 and an event handle at 28: closing releases each once.
    /// </summary>
    [Fact]
    public unsafe void CloseSocketCommReleasesSocketThreadListAndEvent()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using var client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        client.Connect(listener.LocalEndpoint);
        using Socket peer = listener.AcceptSocket();
        listener.Stop();
        peer.ReceiveTimeout = 5000;
        int socket = LibC.dup((int)client.Handle);
        // An eventfd created with count 1 is already signaled, so this thread handle reads as
        // ended.
        int thread = LibC.eventfd(1, 0);
        int handle = LibC.eventfd(0, 0);
        int head = ContainerTests.NewNodeList().Head;
        // The word 0x00010000 puts 1 in byte 14 on a little-endian host, and the close must clear
        // that byte. The head at 20 and the count of 2 at 24 form the container at 16.
        int* comm = stackalloc int[] { 0, socket, thread, 0x00010000, 0, head, 2, handle };

        Module1.CloseSocketComm((CSocketComm*)comm);

        // A receive of 0 bytes on the peer shows the connection was shut down from the client end.
        Assert.Equal(0, peer.Receive(new byte[1]));
        Assert.Equal(new[] { -1, 0, 0, 0, 0 }, new[] { comm[1], ((byte*)comm)[14], comm[2], comm[6], comm[7] });
        Assert.False(LibC.IsOpen(socket) || LibC.IsOpen(thread) || LibC.IsOpen(handle));
        Assert.Equal(new[] { head, head }, new[] { *(int*)head, *(int*)(head + 4) });

        // The second close meets a socket of -1 and zeroed handles and keeps the head at 20, so
        // the test frees the head itself.
        Module1.CloseSocketComm((CSocketComm*)comm);
        Assert.Equal(new[] { -1, 0, 0, 0, head }, new[] { comm[1], comm[2], comm[6], comm[7], comm[5] });
        Module1.delete((void*)head);
    }
}
