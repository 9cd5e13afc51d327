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
