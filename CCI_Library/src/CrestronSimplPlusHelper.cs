namespace CCI_Library
{
    /// <summary>
    /// Conversions between .NET booleans and the 1/0 integers of the control program.
    /// </summary>
    public class CrestronSimplPlusHelper
    {
        public static ushort ToCrestronBool(bool value)
        {
            return value ? (ushort)1 : (ushort)0;
        }

        /// <summary>
        /// Any nonzero value is true.
        /// </summary>
        public static bool FromCrestronBool(ushort value)
        {
            return value != 0;
        }
    }
}
