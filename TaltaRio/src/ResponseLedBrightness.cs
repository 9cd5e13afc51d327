/*
 * A parsed LED brightness reply made of a channel number and a list of levels read by ColorMap
 * index. ParseGTSBResponse fills the list in order, so position 1 is red, 2 is green and 3 is
 * blue.
 */
using CCI_Library;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TaltaRio
{
    public class ResponseLedBrightness : Response
    {
        private ushort channel;
        private List<ushort> list;
        public ResponseLedBrightness(ByteBuffer data, List<ushort> list) : base(data)
        {
            // The constructor without a channel leaves the channel at 0.
            this.channel = 0;
            this.list = list;
        }
        public ResponseLedBrightness(ByteBuffer data, ushort channel, List<ushort> list) : base(data)
        {
            this.channel = channel;
            this.list = list;
        }
        public ushort GetChannel()
        {
            return channel;
        }
        public ushort GetBrightness(ColorMap color)
        {
            // Example: GREEN has index 2, so it reads list[1]; an index beyond the list count
            // returns 0.
            if ((color.index > 0) && (color.index <= list.Count))
                return list[color.index - 1];

            return 0;
        }
        public static ResponseLedBrightness ParseGTSBResponse(ByteBuffer data, Match match, ushort channel)
        {
            List<ushort> list = new List<ushort>();
            // ushort.Parse throws on a non-numeric group or on a number above 65535; each parsed
            // level is then scaled with ScaleToCrestronTSB.
            list.Add(LevelConverter.ScaleToCrestronTSB(ushort.Parse(match.Groups["red"].Value)));
            list.Add(LevelConverter.ScaleToCrestronTSB(ushort.Parse(match.Groups["green"].Value)));
            list.Add(LevelConverter.ScaleToCrestronTSB(ushort.Parse(match.Groups["blue"].Value)));
            return new ResponseLedBrightness(data, channel, list);
        }
    }
}
