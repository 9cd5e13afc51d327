/*
 * The reply to a defaults request; it carries only the raw data.
 */
using CCI_Library;

namespace TaltaRio
{
    public class ResponseDefaults : Response
    {
        public ResponseDefaults(ByteBuffer data) : base(data)
        {
        }
    }
}
