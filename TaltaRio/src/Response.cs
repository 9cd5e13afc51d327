using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CCI_Library;

namespace TaltaRio
{
  /// <summary>
  /// Base for every parsed device reply; keeps the raw bytes the reply was parsed from.
  /// </summary>
  public class Response
  {
  #region Variables

    ByteBuffer data;

  #endregion
  #region Construction

    public Response()
    {
      this.data = new ByteBuffer();
    }

    public Response(ByteBuffer data)
    {
      this.data = data;
    }

  #endregion
  #region Response High Level Methods

    public ByteBuffer GetData()
    {
      return this.data;
    }

    public override string ToString()
    {
      return this.data.ToString();
    }

  #endregion
  }

  /// <summary>
  /// Per-channel LED brightness reply, one entry per channel in channel order.
  /// </summary>
  public class ResponseLedBrightnessList : Response
  {
  #region Variables

    List<ResponseLedBrightness> list;

  #endregion
  #region Construction

    public ResponseLedBrightnessList(ByteBuffer data, List<ResponseLedBrightness> list)
      : base(data)
    {
      this.list = list;
    }

  #endregion
  #region ResponseLedBrightnessList High Level Methods

    /// <summary>
    /// Get the number of LEDs.
    /// </summary>
    /// <returns>Number of LEDs in list.</returns>
    public ushort GetLedCount()
    {
      return (ushort)list.Count;
    }

    /// <summary>
    /// Get the brightness of the specified LED channel.
    /// </summary>
    /// <param name="index">The channel index beginning with 1.  Index of 0 for all is currently unsupported.</param>
    /// <returns>The brightness for the channel. Zero if the index is invalid.</returns>
    public ushort GetLedBrightness(ushort index, ColorMap color)
    {
      // Channels are 1-based, so index 0 (all channels) and anything past the list read as 0.
      if (index > 0 && index <= list.Count)
        return list[index - 1].GetBrightness(color);
      else
        return 0;
    }

  #endregion
  #region ResponseLedBrightnessList High Level Parsers

    /// <summary>
    /// Attempts to parse the passed in data as a GRGB LED Brightness response.
    /// </summary>
    /// <param name="data">The original data that contains the response.</param>
    /// <param name="match">The regex Match.</param>
    /// <param name="channelCount">Maximum number of LED channels on the device.</param>
    /// <returns>The parsed list of LED brightness responses.</returns>
    public static ResponseLedBrightnessList ParseGRGBResponse(ByteBuffer data, Match match, ushort channelCount)
    {
      List<ResponseLedBrightness> list = new List<ResponseLedBrightness>();
      
      for (UInt16 channel = 1; channel <= channelCount; channel++)
      {
        List<ushort> levels = new List<ushort>();

        levels.Add(LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups[String.Format("red{0}", channel)].Value)));
        levels.Add(LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups[String.Format("green{0}", channel)].Value)));
        levels.Add(LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups[String.Format("blue{0}", channel)].Value)));

        list.Add(new ResponseLedBrightness(data, levels));
      }
      
      return new ResponseLedBrightnessList(data, list);
    }

    /// <summary>
    /// Same layout as the GRGB parser but reads only red and green per channel, so each entry holds
    /// two levels instead of three.
    /// </summary>
    public static ResponseLedBrightnessList ParseGCH32BResponse(ByteBuffer data, Match match, ushort channelCount)
    {
      List<ResponseLedBrightness> list = new List<ResponseLedBrightness>();

      for (UInt16 channel = 1; channel <= channelCount; channel++)
      {
        List<ushort> levels = new List<ushort>();

        levels.Add(LevelConverter.ScaleToCrestronCH32(UInt16.Parse(match.Groups[String.Format("red{0}", channel)].Value)));
        levels.Add(LevelConverter.ScaleToCrestronCH32(UInt16.Parse(match.Groups[String.Format("green{0}", channel)].Value)));

        list.Add(new ResponseLedBrightness(data, levels));
      }

      return new ResponseLedBrightnessList(data, list);
    }

    /// <summary>
    /// Same three-colour layout as the GRGB parser, but levels are scaled with the TSB conversion
    /// instead of the RGB one.
    /// </summary>
    public static ResponseLedBrightnessList ParseGTSBResponse(ByteBuffer data, Match match, ushort channelCount)
    {
      List<ResponseLedBrightness> list = new List<ResponseLedBrightness>();
      
      for (UInt16 channel = 1; channel <= channelCount; channel++)
      {
        List<ushort> levels = new List<ushort>();

        levels.Add(LevelConverter.ScaleToCrestronTSB(UInt16.Parse(match.Groups[String.Format("red{0}", channel)].Value)));
        levels.Add(LevelConverter.ScaleToCrestronTSB(UInt16.Parse(match.Groups[String.Format("green{0}", channel)].Value)));
        levels.Add(LevelConverter.ScaleToCrestronTSB(UInt16.Parse(match.Groups[String.Format("blue{0}", channel)].Value)));

        list.Add(new ResponseLedBrightness(data, levels));
      }
      
      return new ResponseLedBrightnessList(data, list);
    }

  #endregion
  }
}
