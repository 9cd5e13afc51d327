/*
 * A parsed LED state response holding one StateMap per colour for a channel, read back by colour
 * index counted from 1. The two-argument constructor sets the channel to 0.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CCI_Library;

namespace TaltaRio
{
  public class ResponseLedState : Response
  {
  #region Variables

    ushort channel;

    List<StateMap> list;

  #endregion
  #region Construction

    public ResponseLedState(ByteBuffer data, List<StateMap> list)
      : base(data)
    {
      this.channel = 0;

      this.list = list;
    }

    public ResponseLedState(ByteBuffer data, ushort channel, List<StateMap> list)
      : base(data)
    {
      this.channel = channel;

      this.list = list;
    }

  #endregion
  #region Response High Level Methods

    public ushort GetChannel()
    {
      return channel;
    }

    public bool GetState(ColorMap color)
    {
      // Colour index 2 reads list[1]; an index outside the list or a null entry gives false.
      if (color.index > 0 && color.index <= list.Count)

        return list[color.index - 1] != null ? list[color.index - 1].value : false;
      else
        return false;
    }

  #endregion
  #region Response High Level Parsers

    /// <summary>
    /// Groups are read as red, green, blue, so colour indexes 1, 2 and 3 map to those positions; a
    /// missing or non-numeric group makes UInt16.Parse throw.
    /// </summary>
    public static ResponseLedState ParseGTSResponse(ByteBuffer data, ushort channel, Match match)
    {
      List<StateMap> list = new List<StateMap>();
      
      list.Add(StateMap.Find(UInt16.Parse(match.Groups["red"].Value)));
      list.Add(StateMap.Find(UInt16.Parse(match.Groups["green"].Value)));
      list.Add(StateMap.Find(UInt16.Parse(match.Groups["blue"].Value)));

      return new ResponseLedState(data, channel, list);
    }

  #endregion
  }
}
