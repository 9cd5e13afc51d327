/*
 * Cached tracking on/off value, unknown (null) until SetState is first called. While it is
 * unknown, it reads as 0, cannot be toggled and reports not initialized.
 */
using System;
using Crestron.SimplSharp;
using CCI_Library;

namespace TaltaRio
{
  public class TrackingState : IInitialized
  {
  #region Variables

    IDebugger debugger;
    bool? state;

  #endregion
  #region Construction

    /// <summary>
    /// Leaves the debugger unset, so Debug messages are dropped.
    /// </summary>
    public TrackingState()
    {
    }

    public TrackingState(IDebugger debugger)
    {
      try
      {
        this.debugger = debugger;
        this.state = null;
      }
      catch (Exception e)
      {
        CrestronConsole.PrintLine(
          String.Format("TrackingState.Constructor.Exception.{0}",
            e.Message));
      }
    }

    private void Debug(String message)
    {
      if (debugger != null) debugger.Debug(message);
    }

  #endregion
  #region Input High Level Methods

    public ushort GetState()
    {
      // Callers that need to know whether 0 means unknown check IsInitialized.
      return state == null ? (ushort)0 : CrestronSimplPlusHelper.ToCrestronBool((bool)state);
    }

    public void SetState(bool state)
    {
      this.state = state;
    }

    public void ToggleState()
    {
      if (state != null) state = !state;
    }

    /// <summary>
    /// TIM1000.IsInitialized depends on this turning true.
    /// </summary>
    public bool IsInitialized()
    {
      return state != null;
    }

  #endregion
  }
}
