/*
 * A parsed reply holding one StateMap per switch, read by 1-based index. Null entries and
 * out-of-range indexes read as false.
 */
using CCI_Library;
using System.Collections.Generic;

namespace TaltaRio
{
    public class ResponseButtonState : Response
    {
        private List<StateMap> list;
        public ResponseButtonState(ByteBuffer data, List<StateMap> list) : base(data)
        {
            // Stores the caller's list itself, so later changes to that list show up here.
            this.list = list;
        }
        public ushort GetSwitchCount()
        {
            return (ushort)list.Count;
        }
        public bool GetState(ushort index)
        {
            if ((index > 0) && (index <= list.Count))
                return (list[index - 1] != null) ? list[index - 1].value : false;

            return false;
        }
    }
}
