/*
 * Holds the on/off state of a set of buttons, each with a number of switches, as ButtonState
 * objects. Callers address buttons by a 1-based index, and every accessor ignores an out-of-range
 * index, with GetState returning 0. IsInitialized reports true only when every button reports
 * itself initialized.
 */
namespace TaltaRio
{
    using System;
    using System.Collections.Generic;
    using Crestron.SimplSharp;
    using CCI_Library;

    public class ButtonsState : IInitialized
    {
        #region Fields & Properties

        IDebugger debugger;

        /// <summary>
        /// One entry per button, so button n lives at list[n - 1].
        /// </summary>
        List<ButtonState> list;

        #endregion

        #region Constructors
        
        public ButtonsState() { }

        /// <summary>
        /// Builds buttonCount buttons, each created with the same switchCount, and a count of zero
        /// gives an empty list.
        /// </summary>
        public ButtonsState(IDebugger debugger, ushort buttonCount, ushort switchCount)
        {
            try
            {
                this.debugger = debugger;
                this.list = new List<ButtonState>();
                for (ushort i = 0; i < buttonCount; i++)
                    this.list.Add(new ButtonState(this.debugger, switchCount));
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("ButtonsState.Constructor.Exception.{0}", e.Message));
            }
        }

        #endregion

        #region Methods

        void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }

        public ushort GetButtonCount()
        {
            return (ushort)this.list.Count;
        }

        public ushort GetState(ushort index, ushort sw)
        {
            // Index 0 and anything above the count fall through to 0. For three buttons, index 3
            // reads list[2] and index 4 returns 0.
            if (index > 0 && index <= this.list.Count)
                return this.list[index - 1].GetState(sw);
            else
                return 0;
        }

        public void SetState(ushort index, ushort sw, bool state)
        {
            if (index > 0 && index <= this.list.Count)
                this.list[index - 1].SetState(sw, state);
        }

        public void ToggleState(ushort index, ushort sw)
        {
            if (index > 0 && index <= this.list.Count)
                this.list[index - 1].ToggleState(sw);
        }
        
        public bool IsInitialized()
        {
            // An empty list has nothing that can fail the check, so it reports initialized.
            foreach(ButtonState state in this.list)
				if (!state.IsInitialized())
					return false;
			
			return true;
        }
        
        #endregion
    }
}
