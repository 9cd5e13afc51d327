/*
 * Tracks one on/off flag that stays null until SetState is first called. GetState returns 0 for
 * both an unset flag and false, so IsInitialized is what tells them apart.
 */
namespace TaltaRio
{
    using System;
    using Crestron.SimplSharp;
    using CCI_Library;

    public class NoiseSupState : IInitialized
    {
        #region Fields & Properties

        IDebugger debugger;

        bool? state;

        #endregion

        #region Constructors
        
        /// <summary>
        /// The parameterless constructor leaves debugger null, which Debug tolerates.
        /// </summary>
        public NoiseSupState() { }

        public NoiseSupState(IDebugger debugger)
        {
            try
            {
                this.debugger = debugger;
                this.state = null;
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("NoiseSupState.Constructor.Exception.{0}", e.Message));
            }
        }

        #endregion

        #region Methods

        void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }

        public ushort GetState()
        {
            // A set value is converted by CrestronSimplPlusHelper.ToCrestronBool.
            return this.state == null ? (ushort)0 : CrestronSimplPlusHelper.ToCrestronBool(this.state.Value);
        }

        public void SetState(bool state)
        {
            this.state = state;
        }

        public void ToggleState()
        {
            // A null state stays null, so ToggleState has no effect before the first SetState.
            if (this.state != null)
                this.state = !this.state;
        }

        public bool IsInitialized()
        {
            return this.state != null;
        }
        
        #endregion
    }
}
