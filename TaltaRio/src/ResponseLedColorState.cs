/*
 * A parsed response naming one channel, one colour and that colour's on/off state, kept together
 * with the raw data.
 */
using CCI_Library;

namespace TaltaRio
{
  public class ResponseLedColorState : Response
  {
  #region Variables

    ushort channel;

    ColorMap color;

    StateMap state;

  #endregion
  #region Construction

    public ResponseLedColorState(ByteBuffer data, ushort channel, ColorMap color, StateMap state)
      : base(data)
    {
      this.channel = channel;
      this.color = color;
      this.state = state;
    }

  #endregion
  #region Response High Level Methods

    public ushort GetChannel()
    {
      return channel;
    }

    public ColorMap GetColor()
    {
      return color;
    }

    /// <summary>
    /// A missing StateMap reads as false.
    /// </summary>
    public bool GetState()
    {
      return state != null ? state.value : false;
    }

  #endregion
  }
}
