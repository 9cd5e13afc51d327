// Stand-in for the control processor's SDK (Crestron.SimplSharp), which no registry serves.
// Only the members this project calls, doing their work with plain .NET timers, locks and the
// console. This stand-in processor has one network adapter: the loopback.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public delegate void CTimerCallbackFunction(object userSpecific);

    /// <summary>
    /// One-shot timer: the callback runs once, dueTime milliseconds after construction, on a pool
    /// thread.
    /// </summary>
    public class CTimer : IDisposable
    {
        private Timer timer;

        public CTimer(CTimerCallbackFunction callback, long dueTime)
        {
            this.timer = new Timer(state => callback(null), null, dueTime, Timeout.Infinite);
        }

        public void Stop()
        {
            this.timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }
    }

    /// <summary>
    /// A lock the same thread may enter again. Leave by a thread that does not hold it does
    /// nothing.
    /// </summary>
    public class CCriticalSection
    {
        private readonly object sync = new object();

        public void Enter()
        {
            Monitor.Enter(this.sync);
        }

        public void Leave()
        {
            if (Monitor.IsEntered(this.sync))
                Monitor.Exit(this.sync);
        }
    }

    /// <summary>
    /// An event that lets one waiting thread through each time it is set.
    /// </summary>
    public class CEvent
    {
        private AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            this.handle.Dispose();
        }

        public bool Reset()
        {
            return this.handle.Reset();
        }

        public bool Set()
        {
            return this.handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return this.handle.WaitOne(timeOutInMs);
        }
    }

    /// <summary>
    /// A mutual exclusion that any thread may release.
    /// </summary>
    public class CMutex
    {
        private SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);

        public void Close()
        {
            this.semaphore.Dispose();
        }

        public void ReleaseMutex()
        {
            this.semaphore.Release();
        }

        public bool WaitForMutex()
        {
            this.semaphore.Wait();
            return true;
        }
    }

    public static class CrestronConsole
    {
        public static void PrintLine(string message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The adapter kinds of the processor. This stand-in has a single adapter, so every value
    /// selects it.
    /// </summary>
    public enum EthernetAdapterType
    {
    }

    public static class CrestronEthernetHelper
    {
        public enum ETHERNET_PARAMETER_TO_GET
        {
            GET_CURRENT_IP_ADDRESS
        }

        public static short GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType adapterType)
        {
            return 0;
        }

        /// <summary>
        /// The loopback adapter's current address.
        /// </summary>
        public static string GetEthernetParameter(ETHERNET_PARAMETER_TO_GET parameter, short adapterId)
        {
            return System.Net.IPAddress.Loopback.ToString();
        }
    }
}
