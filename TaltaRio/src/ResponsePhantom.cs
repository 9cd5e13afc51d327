/*
 * A parsed phantom reply holding a channel number and its StateMap; a null state reads as false.
 */
using CCI_Library;

namespace TaltaRio
{
    public class ResponsePhantom : Response
    {
        private ushort channel;
        private StateMap state;
        public ResponsePhantom(ByteBuffer data, ushort channel, StateMap state) : base(data)
        {
            this.channel = channel;
            this.state = state;
        }
        public ushort GetChannel()
        {
            return channel;
        }
        public bool GetState()
        {
            return (state != null) ? state.value : false;
        }
    }
}
