/*
 * Event arguments whose payload is an AddressState, handed to the base class.
 */
using CCI_Library;
using Crestron.SimplSharp;

namespace TaltaRio
{
    public class AddressStateEventArgs : CustomEventArgs<AddressState>
    {
        public AddressStateEventArgs()
        { }
        public AddressStateEventArgs(AddressState payload) : base(payload)
        { }
    }
}
