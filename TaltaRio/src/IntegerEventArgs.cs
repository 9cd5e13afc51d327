/*
 * Event arguments whose payload is a single ushort value.
 */
namespace TaltaRio
{
  public class IntegerEventArgs : CustomEventArgs<ushort>
  {
  #region Construction

    public IntegerEventArgs()
    {
    }

    public IntegerEventArgs(ushort payload)
      : base(payload)
    {
    }

  #endregion
  }
}
