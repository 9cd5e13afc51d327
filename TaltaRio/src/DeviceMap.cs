/*
 * The supported device models, numbered 0 to 4, with UNKNOWN as the catch-all entry.
 */
using System.Collections.Generic;

namespace TaltaRio
{
    public sealed class DeviceMap
    {
        /// <summary>
        /// This list must stay above the entries, which add themselves to it as they are built.
        /// </summary>
        private static List<DeviceMap> myList = new List<DeviceMap>();
        public static readonly DeviceMap CDT100_MKI = new DeviceMap(0);
        public static readonly DeviceMap CDT100_MKII = new DeviceMap(1);
        public static readonly DeviceMap C303D = new DeviceMap(2);
        public static readonly DeviceMap TIM_1000 = new DeviceMap(3);
        public static readonly DeviceMap UNKNOWN = new DeviceMap(4);
        public ushort value { get; set; }
        private DeviceMap(ushort value)
        {
            this.value = value;
            myList.Add(this);
        }
        public static DeviceMap Find(ushort value)
        {
            DeviceMap item = myList.Find(x => x.value == value);
            // An unmatched value falls back to UNKNOWN instead of null, so Find(9) and Find(4)
            // both return UNKNOWN.
            if (item != null)
                return item;
            return UNKNOWN;
        }
    }
}
