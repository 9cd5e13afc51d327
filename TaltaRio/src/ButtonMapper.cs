/*
 * Translates a button number into a channel and a switch position. Only CDT100_MKII has a table;
 * any other device keeps the button number as the channel and always uses switch 1.
 */
using System;
using Crestron.SimplSharp;

namespace TaltaRio
{
  public class ButtonMapper
  {
  #region Map Methods

    public static ushort MapButtonChannel(DeviceMap device, ushort button)
    {
      // Buttons 1 to 4 are the channels themselves and 5 to 12 come in pairs, so button 7 gives
      // channel 2; unlisted buttons give 0.
      if (device.Equals(DeviceMap.CDT100_MKII))
      {
        switch (button)
        {
          case 1:
          case 5:
          case 6:
            return 1;
          case 2:
          case 7:
          case 8:
            return 2;
          case 3:
          case 9:
          case 10:
            return 3;
          case 4:
          case 11:
          case 12:
            return 4;
          default:
            return 0;
        }
      }
      else
        return button;
    }

    /// <summary>
    /// With the same pairing, button 7 gives switch 2 and button 8 gives switch 3.
    /// </summary>
    public static ushort MapButtonSwitch(DeviceMap device, ushort button)
    {
      if (device.Equals(DeviceMap.CDT100_MKII))
      {
        switch (button)
        {
          case 1:
          case 2:
          case 3:
          case 4:
            return 1;
          case 5:
          case 7:
          case 9:
          case 11:
            return 2;
          case 6:
          case 8:
          case 10:
          case 12:
            return 3;
          default:
            return 0;
        }
      }
      else
        return 1;
    }

  #endregion
  }
}
