/*
 * Wraps the raw response bytes passed to the Response base together with a channel, color and
 * value supplied by the caller, exposed only through getters.
 */
namespace TaltaRio
{
    using CCI_Library;

    public class ResponseLedColorBrightness : Response
    {
        #region Fields & Properties

        ushort channel;
        ColorMap color;
        ushort value;

        #endregion

        #region Constructors

        /// <summary>
        /// The extra values are stored as given, and nothing here checks them against data.
        /// </summary>
        public ResponseLedColorBrightness(ByteBuffer data, ushort channel, ColorMap color, ushort value) : base(data)
        {
            this.channel = channel;
            this.color = color;
            this.value = value;
        }

        #endregion

        #region Methods

        public ushort GetChannel()
        {
            return channel;
        }

        public ColorMap GetColor()
        {
            return color;
        }

        public ushort GetValue()
        {
            return value;
        }

        #endregion
    }
}
