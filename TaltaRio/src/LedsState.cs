/*
 * Holds one LedState per LED, each built with the same colour count, and forwards reads and writes
 * to it by 1-based LED index. Reads take a numeric colour index and map it through ColorMap.Find,
 * while writes take a ColorMap directly. An LED index of 0 or above the count is ignored on writes
 * and reads back as 0. The set is initialized only when every LED is.
 */
using CCI_Library;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;

namespace TaltaRio
{
    public class LedsState : IInitialized
    {
        private IDebugger debugger;
        private List<LedState> list;
        /// <summary>
        /// Creates no list; use the constructor that takes the LED and colour counts.
        /// </summary>
        public LedsState()
        {
        }
        public LedsState(IDebugger debugger, ushort ledCount, ushort colorCount)
        {
            try
            {
                this.debugger = debugger;
                list = new List<LedState>();
                // With ledCount 0 the list stays empty, GetLedCount returns 0 and IsInitialized
                // returns true.
                for (ushort i = 0; i < ledCount; i++)
                    list.Add(new LedState(this.debugger, colorCount));
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("LedsState.Constructor.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }
        public ushort GetLedCount()
        {
            return (ushort)list.Count;
        }
        /// <summary>
        /// The colour index goes through ColorMap.Find; a colour with no match, like an LED index out
        /// of range, returns 0.
        /// </summary>
        public ushort GetState(ushort index, ushort color)
        {
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetState(ColorMap.Find(color));

            return 0;
        }
        public ushort GetBrightness(ushort index, ushort color)
        {
            // Uses the same bounds rule as GetState. Example: with 4 LEDs, GetBrightness(5, 1)
            // returns 0 without looking up a colour.
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetBrightness(ColorMap.Find(color));

            return 0;
        }
        public void SetState(ushort index, ColorMap color, Boolean state)
        {
            // Out-of-range indexes are dropped without notice, so the caller gets no sign that
            // nothing was stored.
            if ((index > 0) && (index <= list.Count))
                list[index - 1].SetState(color, state);
        }
        public void ToggleState(ushort index, ColorMap color)
        {
            if ((index > 0) && (index <= list.Count))
                list[index - 1].ToggleState(color);
        }
        public void SetBrightness(ushort index, ColorMap color, ushort value)
        {
            if ((index > 0) && (index <= list.Count))
                list[index - 1].SetBrightness(color, value);
        }
        public bool IsInitialized()
        {
            // One uninitialized LED is enough to make the whole set report false.
            foreach (LedState led in list)
            {
                if (!led.IsInitialized())
                    return false;
            }
            return true;
        }
    }
}
