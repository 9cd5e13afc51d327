/*
 * Tracks one LED's per-colour state and brightness as a list of LedColorState entries, one per
 * colour. Each entry is addressed through a ColorMap whose index counts from 1, so colour index 2
 * reads and writes list[1].
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace TaltaRio
{
  public class LedState : IInitialized
  {
  #region Variables
    
    IDebugger debugger;
    /// <summary>
    /// The constructor's colorCount fixes the size; nothing adds or removes entries afterwards.
    /// </summary>
    List<LedColorState> list;

  #endregion
  #region Construction

    /// <summary>
    /// Leaves the list unset; only the two-argument constructor prepares an object whose methods
    /// can be called.
    /// </summary>
    public LedState()
    {
    }

    public LedState(IDebugger debugger, UInt16 colorCount)
    {
      try
      {
        this.debugger = debugger;
        this.list = new List<LedColorState>();

        // With colorCount 3 this creates three entries, reached by colour indexes 1, 2 and 3; with
        // 0 the list is empty and every lookup falls outside the range.
        for (ushort index = 0; index < colorCount; index++)
          this.list.Add(new LedColorState(this.debugger));

      }
      catch (Exception e)
      {
        CrestronConsole.PrintLine(
          String.Format("LedState.Constructor.Exception.{0}",
            e.Message));
      }
    }

    private void Debug(String message)
    {
      if (debugger != null) debugger.Debug(message);
    }

  #endregion
  #region Input High Level Methods

    public ushort GetColorCount()
    {
      return (ushort)list.Count;
    }

    public ushort GetState(ColorMap color)
    {
      // A colour with no map entry (null) or an index outside 1..count reads as 0, and writes to
      // an index outside 1..count are ignored.
      if (color == null || color.index < 1 || color.index > list.Count) 
        return 0;
      
      return list[color.index - 1].GetState();
    }

    public ushort GetBrightness(ColorMap color)
    {
      if (color == null || color.index < 1 || color.index > list.Count)
        return 0;

      return list[color.index - 1].GetBrightness();
    }

    public void SetState(ColorMap color, bool state)
    {
      if (color.index < 1 || color.index > list.Count) 
        return;
      
      list[color.index - 1].SetState(state);
    }

    public void ToggleState(ColorMap color)
    {
      if (color.index < 1 || color.index > list.Count) 
        return;
      
      list[color.index - 1].ToggleState();
    }

    public void SetBrightness(ColorMap color, ushort value)
    {
      if (color.index < 1 || color.index > list.Count) 
        return;
      
      list[color.index - 1].SetBrightness(value);
    }


    /// <summary>
    /// True only when every colour has been initialized; an empty list counts as initialized.
    /// </summary>
    public bool IsInitialized()
    {
      foreach (LedColorState color in list)
        if (!color.IsInitialized())
          return false;

      return true;
    }

  #endregion
  }
}
