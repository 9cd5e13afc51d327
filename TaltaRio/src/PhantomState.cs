/*
 * Caches one phantom setting as a nullable bool, where null means no value has arrived yet. Reads
 * convert it with CrestronSimplPlusHelper.ToCrestronBool.
 */
using CCI_Library;
using Crestron.SimplSharp;
using System;

namespace TaltaRio
{
    public class PhantomState : IInitialized
    {
        private IDebugger debugger;
        private Boolean? state;
        public PhantomState()
        {
        }
        public PhantomState(IDebugger debugger)
        {
            try
            {
                this.debugger = debugger;
                state = null;
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("PhantomState.Constructor.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }
        public ushort GetState()
        {
            // An unset state reads as 0; only IsInitialized tells an unset state apart from a
            // received one.
            return state == null ? (ushort)0 : CrestronSimplPlusHelper.ToCrestronBool(state.Value);
        }
        public void SetState(Boolean state)
        {
            this.state = state;
        }
        public void ToggleState()
        {
            // Toggling does nothing while the state is unset, so a toggle never creates a value.
            if (state != null)
                state = !state;
        }
        public bool IsInitialized()
        {
            return state != null;
        }
    }
}
