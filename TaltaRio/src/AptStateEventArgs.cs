/*
 * Event arguments carrying an AptState payload, with an empty and a payload constructor.
 */
namespace TaltaRio
{
    public class AptStateEventArgs : CustomEventArgs<AptState>
    {
        public AptStateEventArgs()
            : base()
        {}

        public AptStateEventArgs(AptState payload)
            : base(payload)
        {}
    }
}
