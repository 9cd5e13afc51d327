/*
 * Two device modes, with values 1 and 2, looked up by value; Find returns null for any other
 * value.
 */
using System.Collections.Generic;

namespace TaltaRio
{
    public sealed class ModeMap
    {
        /// <summary>
        /// This list is kept above the entries, which add themselves to it during static
        /// initialisation.
        /// </summary>
        private static List<ModeMap> myList = new List<ModeMap>();
        public static readonly ModeMap CDT100_MKI = new ModeMap(1);
        public static readonly ModeMap CDT100_MKII = new ModeMap(2);
        public ushort value { get; set; }
        private ModeMap(ushort value)
        {
            this.value = value;
            myList.Add(this);
        }
        public static ModeMap Find(ushort value)
        {
            return myList.Find(x => x.value == value);
        }
    }
}
