/*
 * Event arguments that carry a single string as their payload.
 */
using CCI_Library;
using Crestron.SimplSharp;

namespace TaltaRio
{
    public class StringEventArgs : CustomEventArgs<string>
    {
        public StringEventArgs()
        { }
        public StringEventArgs(string payload) : base(payload)
        { }
    }
}
