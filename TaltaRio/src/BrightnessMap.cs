/*
 * Brightness modes as three shared instances, each added to a static list by its constructor, so
 * Find can return the instance with a given index, or UNKNOWN when none matches.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace TaltaRio
{
  /// <see cref="http://msdn.microsoft.com/en-us/library/ms229024.aspx"/>
  public sealed class BrightnessMap
  {
    /// <summary>
    /// Declared above the instances so it is created first; moved below them, each constructor
    /// would add to a list that is still null.
    /// </summary>
    private static List<BrightnessMap> myList = new List<BrightnessMap>();

    public static readonly BrightnessMap STANDARD   = new BrightnessMap(0);
    public static readonly BrightnessMap DUTY_CYCLE = new BrightnessMap(1);
    public static readonly BrightnessMap UNKNOWN    = new BrightnessMap(2);

    private int i;
    public int index
    {
      get { return i; }
      set { this.i = value; }
    }

    private BrightnessMap(int index)
    {
      this.index = index;
      myList.Add(this);
    }

    public static BrightnessMap Find(int index)
    {
      BrightnessMap brightness = myList.Find(x => x.index == index);

      if (brightness != null)
        return brightness;
      else
        return UNKNOWN;
    }
  }
}
