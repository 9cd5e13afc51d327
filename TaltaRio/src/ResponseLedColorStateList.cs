/*
 * Expands one colour-and-state reply into an entry for each LED, numbered from 1, all with the
 * same colour and state.
 */
using CCI_Library;
using System.Collections.Generic;

namespace TaltaRio
{
    public class ResponseLedColorStateList : Response
    {
        private List<ResponseLedColorState> list;
        public ResponseLedColorStateList(ByteBuffer data, ColorMap color, StateMap state, DeviceMap type) : base(data)
        {
            list = new List<ResponseLedColorState>();
            // Four entries by default, or fifteen when the device type is TIM_1000.
            ushort count = 4;
            if (type.Equals(DeviceMap.TIM_1000))
                count = 15;
            for (ushort i = 1; i <= count; i++)
                list.Add(new ResponseLedColorState(data, i, color, state));
        }
        public ushort GetCount()
        {
            return (ushort)list.Count;
        }
        public ColorMap GetColor(ushort index)
        {
            // Index 0 or an index past the count returns null here and false from GetState.
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetColor();

            return null;
        }
        public bool GetState(ushort index)
        {
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetState();

            return false;
        }
    }
}
