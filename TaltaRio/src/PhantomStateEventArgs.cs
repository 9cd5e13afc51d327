/*
 * Event arguments whose payload is a PhantomsState, the plural holder, not a single PhantomState.
 */
using CCI_Library;

namespace TaltaRio
{
    public class PhantomStateEventArgs : CustomEventArgs<PhantomsState>
    {
        public PhantomStateEventArgs()
        { }
        public PhantomStateEventArgs(PhantomsState payload) : base(payload)
        { }
    }
}
