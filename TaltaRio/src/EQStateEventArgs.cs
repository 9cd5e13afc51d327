/*
 * Event arguments whose payload is an EQState passed to the base class.
 */
namespace TaltaRio
{
    public class EQStateEventArgs : CustomEventArgs<EQState>
    {
        public EQStateEventArgs()
        { }
        public EQStateEventArgs(EQState payload) : base(payload)
        { }
    }
}
