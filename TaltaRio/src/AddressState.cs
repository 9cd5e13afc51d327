/*
 * Holds the two addresses a device reports, a switch address and an IP address, as strings. The
 * setters store null as an empty string, and the getters return an empty string for a field that
 * was never set. The holder counts as initialized only once both addresses are non-empty.
 */
using CCI_Library;
using Crestron.SimplSharp;
using System;

namespace TaltaRio
{
    public class AddressState : IInitialized
    {
        private IDebugger debugger;
        private String switchAddress;
        private String ipAddress;
        /// <summary>
        /// Leaves both fields null; the getters still return empty strings and IsInitialized is
        /// false.
        /// </summary>
        public AddressState()
        {
        }
        public AddressState(IDebugger debugger)
        {
            try
            {
                this.debugger = debugger;
                switchAddress = null;
                ipAddress = null;
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine(string.Format("AddressState.Constructor.Exception.{0}", e.Message));
            }
        }
        private void Debug(string message)
        {
            if (debugger != null)
                debugger.Debug(message);
        }
        public string GetSwitchAddress()
        {
            return string.IsNullOrEmpty(switchAddress) ? string.Empty : switchAddress;
        }
        public string GetIpAddress()
        {
            return string.IsNullOrEmpty(ipAddress) ? string.Empty : ipAddress;
        }
        public void SetSwitchAddress(string value)
        {
            switchAddress = string.IsNullOrEmpty(value) ? string.Empty : value;
        }
        public void SetIpAddress(string value)
        {
            ipAddress = string.IsNullOrEmpty(value) ? string.Empty : value;
        }
        public bool IsInitialized()
        {
            // Setting either address to null or empty makes this false again. Example: after
            // SetIpAddress(null), ipAddress is empty and this returns false even if the switch
            // address is set.
            return (!string.IsNullOrEmpty(switchAddress) && !string.IsNullOrEmpty(ipAddress));
        }
    }
}
