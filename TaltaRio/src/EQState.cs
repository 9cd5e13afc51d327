/*
 * Caches one level per EQ band, with null marking a band that has not been set yet. Indexes are
 * 1-based, and unset or out-of-range levels read as 0.
 */
using CCI_Library;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;

namespace TaltaRio
{
    public class EQState : IInitialized
    {
        private IDebugger debugger;
        private List<ushort?> list;
        /// <summary>
        /// Creates no list; the count, lookup and IsInitialized methods need the constructor that
        /// takes eqCount.
        /// </summary>
        public EQState()
        {
        }
        public EQState(IDebugger debugger, ushort eqCount)
        {
            try
            {
                this.debugger = debugger;
                list = new List<ushort?>();
                if (eqCount > 0)
                {
                    // Every band starts null, so none counts as set until SetLevel writes it.
                    for (ushort i = 0; i < eqCount; i++)
                        list.Add(null);
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("EQState.Constructor.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }
        public ushort GetEQCount()
        {
            return (ushort)list.Count;
        }
        public ushort GetLevel(ushort index)
        {
            // Example: with three bands, GetLevel(0) and GetLevel(4) return 0 without reading the
            // list, and an unset band 2 also returns 0.
            if ((index > 0) && (index <= list.Count))
                return (ushort)(list[index - 1] ?? 0);

            return 0;
        }
        public void SetLevel(ushort index, ushort value)
        {
            // Out-of-range indexes are ignored, so they can never mark a band as set.
            if ((index > 0) && (index <= list.Count))
                list[index - 1] = value;
        }
        public bool IsInitialized()
        {
            // Any null slot keeps this false. With eqCount 0 the list is empty, so this returns
            // true at once.
            foreach (ushort? level in list)
            {
                if (level == null)
                    return false;
            }
            return true;
        }
    }
}
