using System;
using System.Collections.Generic;

namespace CrtImplementationDetails
{
    /// <summary>
    /// Thrown when a load stage of the module fails: the message is the stage's, the cause is the
    /// inner exception.
    /// </summary>
    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        internal static void Throw(string message, Exception innerException)
        {
            throw new ModuleLoadException(message, innerException);
        }
    }

    /// <summary>
    /// Thrown when giving back a reference fails after a load failure. InnerException is the load
    /// failure, NestedException the failure of the release.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(Exception innerException, Exception nestedException)
            : base("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException)
        {
            NestedException = nestedException;
        }

        internal Exception NestedException { get; }

        internal static void Throw(Exception innerException, Exception nestedException)
        {
            throw new ModuleLoadExceptionHandlerException(innerException, nestedException);
        }
    }

    /// <summary>
    /// The handlers the module registers for its unload. The app domain's DomainUnload and the
    /// process's ProcessExit are handed to each of them, the newest first.
    /// </summary>
    internal static class UnloadHandlerList
    {
        private static readonly List<EventHandler> handlers = new List<EventHandler>();

        internal static void Add(EventHandler handler)
        {
            lock (handlers)
            {
                if (handlers.Count == 0)
                {
                    AppDomain.CurrentDomain.DomainUnload += OnUnload;
                    AppDomain.CurrentDomain.ProcessExit += OnUnload;
                }
                handlers.Add(handler);
            }
        }

        private static void OnUnload(object source, EventArgs arguments)
        {
            EventHandler[] registered;
            lock (handlers)
            {
                registered = handlers.ToArray();
            }
            for (int index = registered.Length - 1; index >= 0; index--)
            {
                registered[index](source, arguments);
            }
        }
    }
}
