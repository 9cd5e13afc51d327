/*
 * A response that carries only its raw data, with no parsed fields.
 */
using CCI_Library;

namespace TaltaRio
{
  public class ResponseHeartbeat : Response
  {
  #region Construction

    public ResponseHeartbeat(ByteBuffer data)
      : base(data)
    {
    }

  #endregion
  }
}
