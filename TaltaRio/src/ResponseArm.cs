/*
 * A parsed arm reply that holds the entry StateMap.Find returns; an unmatched state reads as
 * false.
 */
using CCI_Library;

namespace TaltaRio
{
    public class ResponseArm : Response
    {
        private StateMap state;
        public ResponseArm(ByteBuffer data, ushort state) : base(data)
        {
            this.state = StateMap.Find(state);
        }
        public bool GetState()
        {
            return (state != null) ? state.value : false;
        }
    }
}
