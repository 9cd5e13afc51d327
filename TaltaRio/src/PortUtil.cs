namespace TaltaRio
{
    using System.Threading;
    using Crestron.SimplSharp;

    /// <summary>
    ///     Port utility class.
    /// </summary>
    public class PortUtil
    {
        #region Fields

        /// <summary>
        /// Each call returns one more than the last, so the first port handed out is 60001.
        /// </summary>
        private static int _ipPort = 60000;

        #endregion Fields

        #region Methods

        /// <summary>
        ///     Gets the next local port.
        /// </summary>
        /// <returns>Local port number.</returns>
        public static int GetNextLocalPort()
        {
            // Atomic operation.
            return Interlocked.Increment(ref _ipPort);
        }

        #endregion Methods
    }
}
