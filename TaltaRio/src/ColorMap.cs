/*
 * A fixed set of three colours, each with a 1-based index, a one-letter value and a name, which
 * can be looked up by any of the three.
 */
using System.Collections.Generic;

namespace TaltaRio
{
    public sealed class ColorMap
    {
        /// <summary>
        /// Declared before RED, GREEN and BLUE because static fields initialise in text order. If
        /// it were moved below them, the list would be null when their constructors add themselves,
        /// and type initialisation would throw.
        /// </summary>
        private static List<ColorMap> myList = new List<ColorMap>();
        public static readonly ColorMap RED = new ColorMap(1, "R", "red");
        public static readonly ColorMap GREEN = new ColorMap(2, "G", "green");
        public static readonly ColorMap BLUE = new ColorMap(3, "B", "blue");
        public int index { get; set; }
        public string value { get; set; }
        public string name { get; set; }
        private ColorMap(int index, string value, string name)
        {
            this.index = index;
            this.value = value;
            this.name = name;
            myList.Add(this);
        }
        public static ColorMap Find(int index)
        {
            // Returns null when nothing matches, for example Find(0) or Find(4), so callers have
            // to check the result.
            return myList.Find(x => x.index == index);
        }
        public static ColorMap FindByValue(string value)
        {
            return myList.Find(x => x.value == value);
        }
        public static ColorMap FindByName(string name)
        {
            return myList.Find(x => x.name == name);
        }
    }
}
