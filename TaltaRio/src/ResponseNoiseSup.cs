/*
 * A noise suppression reply that converts the raw numeric state through StateMap.Find once, at
 * construction.
 */
using CCI_Library;

namespace TaltaRio
{
  public class ResponseNoiseSup : Response
  {
  #region Variables

    StateMap state;

  #endregion
  #region Construction

    public ResponseNoiseSup(ByteBuffer data, ushort state)
      : base(data)
    {
      this.state = StateMap.Find(state);
    }

  #endregion
  #region Response High Level Methods

    /// <summary>
    /// A null lookup result reads as false.
    /// </summary>
    public bool GetState()
    {
      return state != null ? state.value : false;
    }

  #endregion
  }
}
