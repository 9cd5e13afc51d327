/*
 * Two fixed states, OFF and ON, each pairing a numeric index, a bool and a name, found by index or
 * by name.
 */
namespace TaltaRio
{
    using System.Collections.Generic;

    public sealed class StateMap
    {
        #region Fields

        /// <summary>
        /// Must stay above the constants, because the constructor appends to it while they are
        /// being initialized.
        /// </summary>
        private static List<StateMap> myList = new List<StateMap>();

        #endregion
        #region Constants

        public static readonly StateMap OFF = new StateMap(0, false, "OFF");
        public static readonly StateMap ON = new StateMap(1, true, "ON");

        #endregion
        #region Properties

        public ushort index { get; set; }
        public bool value { get; set; }
        public string name { get; set; }

        #endregion
        #region Constructors

        private StateMap(ushort index, bool value, string name)
        {
            this.index = index;
            this.value = value;
            this.name = name;

            myList.Add(this);
        }

        #endregion
        #region Methods

        public static StateMap Find(ushort index)
        {
            // Unlike EQMap there is no fallback, so an unknown index such as 2 returns null.
            return myList.Find(x => x.index == index);
        }

        public static StateMap Find(string name)
        {
            // Matching is exact, so "off" returns null.
            return myList.Find(x => x.name == name);
        }

        #endregion
    }
}
