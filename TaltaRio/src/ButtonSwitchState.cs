/*
 * Holds one on/off value that stays unknown (null) until the first SetState. While it is unknown,
 * GetState reports 0, ToggleState does nothing and IsInitialized is false.
 */
using System;
using Crestron.SimplSharp;
using CCI_Library;

namespace TaltaRio
{
  public class ButtonSwitchState : IInitialized
  {
  #region Variables

    IDebugger debugger;
    bool? state;

  #endregion
  #region Construction

    /// <summary>
    /// Leaves the debugger unset, so Debug messages are dropped.
    /// </summary>
    public ButtonSwitchState()
    {
    }

    public ButtonSwitchState(IDebugger debugger)
    {
      try
      {
        this.debugger = debugger;
        this.state = null;
      }
      catch (Exception e)
      {
        CrestronConsole.PrintLine(
          String.Format("ButtonSwitchState.Constructor.Exception.{0}",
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
      // Unknown reads as 0, so callers that must tell unknown apart from a known value check
      // IsInitialized.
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

    public bool IsInitialized()
    {
      return state != null;
    }

  #endregion
  }
}
