// Replacement of the control-system runtime, which cannot be had here: the Crestron.SimplSharp
// members that the five modules call, as thin wrappers over System.Threading.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>A critical section; the modules only create one each.</summary>
    public class CCriticalSection
    {
    }

    /// <summary>An auto-reset event that starts unsignalled.</summary>
    public class CEvent
    {
        readonly AutoResetEvent handle = new AutoResetEvent(false);

        public void Close() => handle.Dispose();
        public bool Reset() => handle.Reset();
        public bool Set() => handle.Set();
        public bool Wait(int timeOutInMs) => handle.WaitOne(timeOutInMs);
    }

    /// <summary>A mutex owned by the thread that waited for it.</summary>
    public class CMutex
    {
        readonly Mutex handle = new Mutex();

        public void Close() => handle.Dispose();
        public void ReleaseMutex() => handle.ReleaseMutex();
        public bool WaitForMutex() => handle.WaitOne();
    }

    /// <summary>Settings the program hands to its modules.</summary>
    public static class InitialParametersClass
    {
        /// <summary>Turns a host name into an address, as text.</summary>
        public static Func<string, string> ResolveHostName { get; set; }
    }
}

namespace Crestron.SimplSharp.CrestronIO
{
    // The IN_VIDEO module imports this namespace but uses nothing from it.
    internal static class NamespaceMarker
    {
    }
}

namespace Amib.Threading.Internal
{
    // IN_VIDEO and PROC import Amib.Threading and Amib.Threading.Internal but use nothing from them.
    internal static class NamespaceMarker
    {
    }
}
