/*
 * Expands one colour-and-level reply into an entry for each LED, numbered from 1, all with the
 * same colour and level.
 */
using CCI_Library;
using System.Collections.Generic;

namespace TaltaRio
{
    public class ResponseLedColorBrightnessList : Response
    {
        private List<ResponseLedColorBrightness> list;
        public ResponseLedColorBrightnessList(ByteBuffer data, ColorMap color, ushort value, DeviceMap type) : base(data)
        {
            list = new List<ResponseLedColorBrightness>();
            // Four entries by default, or fifteen when the device type is TIM_1000.
            ushort count = 4;
            if (type.Equals(DeviceMap.TIM_1000))
                count = 15;
            for (ushort i = 1; i <= count; i++)
                list.Add(new ResponseLedColorBrightness(data, i, color, value));
        }
        public ushort GetCount()
        {
            return (ushort)list.Count;
        }
        public ColorMap GetColor(ushort index)
        {
            // Index 0 or an index past the count returns null here and 0 from GetValue.
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetColor();

            return null;
        }
        public ushort GetValue(ushort index)
        {
            if ((index > 0) && (index <= list.Count))
                return list[index - 1].GetValue();

            return 0;
        }
    }
}
