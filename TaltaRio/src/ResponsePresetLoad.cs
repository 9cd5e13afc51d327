/*
 * A preset load reply holding the preset number as received, alongside the raw data.
 */
using CCI_Library;

namespace TaltaRio
{
  public class ResponsePresetLoad : Response
  {
  #region Variables

    ushort preset;

  #endregion
  #region Construction

    public ResponsePresetLoad(ByteBuffer data, ushort preset)
      : base(data)
    {
      this.preset = preset;
    }

  #endregion
  #region Response Methods

    public ushort GetPreset()
    {
      return preset;
    }

  #endregion
  }
}
