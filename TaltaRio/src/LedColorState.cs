/*
 * Tracks one LED color's on/off state and brightness, and both stay unknown until they are first
 * set. The getters report 0 for an unknown value, so IsInitialized is what separates an unset
 * value from a real zero, and it needs both values set.
 */
namespace TaltaRio
{
    using System;
    using Crestron.SimplSharp;
    using CCI_Library;

    public class LedColorState : IInitialized
    {
        #region Fields & Properties

        IDebugger debugger;

        bool? state;

        ushort? brightness;

        #endregion

        #region Constructors
        
        public LedColorState() { }

        public LedColorState(IDebugger debugger)
        {
            try
            {
                this.debugger = debugger;
                this.state = null;
                this.brightness = null;
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("LedColorState.Constructor.Exception.{0}", e.Message));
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
            // A set value goes out through CrestronSimplPlusHelper.ToCrestronBool, and an unset
            // state reads as 0.
            return this.state == null ? (ushort)0 : CrestronSimplPlusHelper.ToCrestronBool(this.state.Value);
        }

        public ushort GetBrightness()
        {
            return this.brightness == null ? (ushort)0 : (ushort)this.brightness;
        }

        public void SetState(bool state)
        {
            this.state = state;
        }

        public void ToggleState()
        {
            // Toggling an unset state leaves it unset rather than picking a value, so SetState
            // must come first.
            if (this.state != null)
                this.state = !this.state;
        }
        
        public void SetBrightness(ushort value)
        {
            this.brightness = value;
        }

        public bool IsInitialized()
        {
            // A brightness of 0 that was actually set still counts.
            return this.state != null && this.brightness != null;
        }
        
        #endregion
    }
}
