/*
 * Event argument wrapper carrying one read-write payload of any type; the parameterless
 * constructor sets it to the type's default, such as null or 0.
 */
using System;

namespace TaltaRio
{
  public class CustomEventArgs<T> : EventArgs
  {
  #region Variables

    T payloadValue;

    /// <summary>
    /// Input/Output payload.
    /// </summary>
    public T payload
    {
      get { return payloadValue; }
      set { payloadValue = value; }
    }

  #endregion
  #region Construction

    public CustomEventArgs()
    {
      this.payload = default(T);
    }

    public CustomEventArgs(T payload)
    {
      this.payload = payload;
    }

  #endregion
  }
}
