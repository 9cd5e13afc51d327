/*
 * Event arguments whose payload is a LedsState object.
 */
namespace TaltaRio
{
  public class LedStateEventArgs : CustomEventArgs<LedsState>
  {
  #region Construction

    public LedStateEventArgs()
    {
    }

    public LedStateEventArgs(LedsState payload)
      : base(payload)
    {
    }

  #endregion
  }
}
