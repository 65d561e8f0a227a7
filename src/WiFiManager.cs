using System;
using System.Text;
using NativeWifi;

namespace ZalvoRio
{
    /// <summary>
    /// Reads the 802.11ad adapter through the WLAN API: its connection state, the SSID it is
    /// linked to, its radio and the current link's signal and rates.
    /// </summary>
    public static class WiFiManager
    {
        /// <summary>
        /// The 802.11ad interface found by Get11adInterface, or null when there is none.
        /// </summary>
        public static WlanClient.WlanInterface Wlan11adIface = null;

        /// <summary>
        /// The SSID last read; the callers set it from GetCurrentConnectedSSID.
        /// </summary>
        public static string CurrentLinkSsid = string.Empty;

        /// <summary>
        /// Returns the first interface whose description contains "11ad" in any case; a new
        /// WlanClient is made on every call.
        /// </summary>
        private static WlanClient.WlanInterface Find11adInterface()
        {
            // The 802.11ad card is told apart by its description, as GetDhcpServerIp does.
            foreach (WlanClient.WlanInterface wlanIface in new WlanClient().Interfaces)
            {
                if (wlanIface.InterfaceDescription.ToLower().Contains("11ad"))
                {
                    return wlanIface;
                }
            }
            return null;
        }

        public static WlanClient.WlanInterface Get11adInterface()
        {
            // Stores the result, null included. The refresh loop skips its work while this field
            // is null.
            Wlan11adIface = Find11adInterface();
            return Wlan11adIface;
        }

        public static Wlan.WlanInterfaceState Get11adConnectionStatus()
        {
            // A fresh lookup is used without being stored, so the cached field stays as it was.
            WlanClient.WlanInterface wlanIface = Wlan11adIface ?? Find11adInterface();
            if (wlanIface == null)
            {
                // No interface is reported as NotReady rather than null.
                return Wlan.WlanInterfaceState.NotReady;
            }
            return wlanIface.InterfaceState;
        }

        private static bool GetCurrentConnection(out Wlan.WlanAssociationAttributes attributes)
        {
            attributes = new Wlan.WlanAssociationAttributes();
            WlanClient.WlanInterface wlanIface = Wlan11adIface ?? Find11adInterface();
            // Any state but Connected returns false with default attributes, so the callers give
            // an empty SSID or 0.
            if (wlanIface == null || wlanIface.InterfaceState != Wlan.WlanInterfaceState.Connected)
            {
                return false;
            }
            attributes = wlanIface.CurrentConnection.wlanAssociationAttributes;
            return true;
        }

        public static string GetCurrentConnectedSSID()
        {
            Wlan.WlanAssociationAttributes attributes;
            if (!GetCurrentConnection(out attributes))
            {
                return string.Empty;
            }
            Wlan.Dot11Ssid ssid = attributes.dot11Ssid;
            // Only SSIDLength bytes of the fixed buffer are decoded; under ASCII any byte above
            // 127 becomes '?'.
            return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }

        public static bool IsWireless11adEnable()
        {
            // Always looks the interface up afresh instead of using the cached field, so a removed
            // adapter is noticed.
            return Find11adInterface() != null;
        }

        public static bool IsWireless11adRadioOn()
        {
            WlanClient.WlanInterface wlanIface = Find11adInterface();
            if (wlanIface == null)
            {
                return false;
            }
            foreach (Wlan.WlanPhyRadioState phyRadio in wlanIface.RadioState.PhyRadioState)
            {
                // True only when one PHY has both software and hardware radio on; an interface
                // with no PHY entries counts as off.
                if (phyRadio.dot11SoftwareRadioState == Wlan.Dot11RadioState.On && phyRadio.dot11HardwareRadioState == Wlan.Dot11RadioState.On)
                {
                    return true;
                }
            }
            return false;
        }

        public static uint GetSignalQuality()
        {
            Wlan.WlanAssociationAttributes attributes;
            // 0 when not connected, which a caller cannot tell apart from a reading of 0.
            return GetCurrentConnection(out attributes) ? attributes.wlanSignalQuality : 0;
        }

        public static uint GetRxRate()
        {
            Wlan.WlanAssociationAttributes attributes;
            // Same rule as GetSignalQuality: 0 when not connected.
            return GetCurrentConnection(out attributes) ? attributes.rxRate : 0;
        }

        public static uint GetTxRate()
        {
            Wlan.WlanAssociationAttributes attributes;
            return GetCurrentConnection(out attributes) ? attributes.txRate : 0;
        }
    }
}
