// Stand-in for the control processor's module runtime (Crestron.Logos.SplusLibrary), which no
// registry serves: the helper functions that generated modules call.
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        /// <summary>
        /// The 1-based position, in its array, of the input that raised the event.
        /// </summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (int)(args.Signal.Number - args.Signal.ArrayBase) + 1;
        }

        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// Sleeps for time hundredths of a second.
        /// </summary>
        public static void Delay(int time)
        {
            Thread.Sleep(time * 10);
        }

        /// <summary>
        /// Drives the output high for time hundredths of a second, then low.
        /// </summary>
        public static void Pulse(int time, DigitalOutput output)
        {
            output.Value = 1;
            Thread.Sleep(time * 10);
            output.Value = 0;
        }
    }
}
