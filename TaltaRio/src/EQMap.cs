/*
 * A fixed set of four EQ levels, each pairing an index with a value one higher, with lookups that
 * fall back to UNKNOWN.
 */
namespace TaltaRio
{
    using System.Collections.Generic;

    public sealed class EQMap
    {
        #region Fields

        /// <summary>
        /// Declared before the constants so it already exists when their constructors add
        /// themselves, because static initializers run in textual order.
        /// </summary>
        static List<EQMap> myList = new List<EQMap>();

        #endregion
        #region Constants

        public static readonly EQMap LOW = new EQMap(0, 1);
        public static readonly EQMap MEDIUM = new EQMap(1, 2);
        public static readonly EQMap HIGH = new EQMap(2, 3);
        public static readonly EQMap UNKNOWN = new EQMap(3, 4);

        #endregion
        #region Properties

        public int index { get; set; }
        public int value { get; set; }

        #endregion
        #region Constructors

        EQMap(int index, int value)
        {
            this.index = index;
            this.value = value;

            myList.Add(this);
        }

        #endregion
        #region Methods

        public static EQMap FindByIndex(int index)
        {
            EQMap item = myList.Find(x => x.index == index);
            // Any miss returns UNKNOWN, so FindByIndex(7) gives index 3, value 4, while
            // FindByValue(2) gives MEDIUM.
            return item != null ? item : UNKNOWN;
        }

        public static EQMap FindByValue(int value)
        {
            EQMap item = myList.Find(x => x.value == value);
            return item != null ? item : UNKNOWN;
        }
        
        #endregion
    }
}
