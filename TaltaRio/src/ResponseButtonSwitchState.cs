/*
 * A parsed reply for one button, holding its number and StateMap. GetState returns that entry's
 * value.
 */
using CCI_Library;
namespace TaltaRio
{
    public class ResponseButtonSwitchState : Response
    {
        private ushort button;
        private StateMap state;
        public ResponseButtonSwitchState(ByteBuffer data, ushort button, StateMap state) : base(data)
        {
            this.button = button;
            this.state = state;
        }
        public ushort GetButton()
        {
            return button;
        }
        public bool GetState()
        {
            return state.value;
        }
    }
}
