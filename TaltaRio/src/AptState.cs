/*
 * Caches one AptMap entry for a device; it starts at AptMap.UNKNOWN and counts as initialized once
 * any other entry has been set.
 */
using CCI_Library;
using Crestron.SimplSharp;
using System;

namespace TaltaRio
{
    public class AptState : IInitialized
    {
        private IDebugger debugger;
        private AptMap state;
        public AptState()
        {
        }
        public AptState(IDebugger debugger)
        {
            try
            {
                this.debugger = debugger;
                state = AptMap.UNKNOWN;
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("AptState.Constructor.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }
        /// <summary>
        /// Returns the stored entry's value field cast to ushort, while SetState looks entries up
        /// by index.
        /// </summary>
        public ushort GetState()
        {
            return (ushort)state.value;
        }
        public void SetState(ushort state)
        {
            // Whatever FindByIndex yields is stored as it is; IsInitialized stays false while that
            // entry is UNKNOWN.
            this.state = AptMap.FindByIndex(state);
        }
        public bool IsInitialized()
        {
            return state != AptMap.UNKNOWN;
        }
    }
}
