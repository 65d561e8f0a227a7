// Stand-in for the Windows WLAN API as the Managed Wifi API (NativeWifi) wraps it: the one
// 802.11ad adapter of HostStandIn.Host.State, read live on every access.
using System;
using System.Text;
using HostStandIn;

namespace NativeWifi
{
    public static class Wlan
    {
        public enum WlanInterfaceState
        {
            NotReady = 0,
            Connected = 1,
            AdHocNetworkFormed = 2,
            Disconnecting = 3,
            Disconnected = 4,
            Associating = 5,
            Discovering = 6,
            Authenticating = 7
        }

        public enum Dot11RadioState
        {
            Unknown = 0,
            On = 1,
            Off = 2
        }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        /// <summary>
        /// Only the SSID, signal quality and the two rates are carried; other native association
        /// fields, such as the BSSID, do not exist in this stub.
        /// </summary>
        public struct WlanAssociationAttributes
        {
            public Dot11Ssid dot11Ssid;
            public uint wlanSignalQuality;
            public uint rxRate;
            public uint txRate;
        }

        public struct WlanConnectionAttributes
        {
            public WlanAssociationAttributes wlanAssociationAttributes;
        }

        public struct WlanPhyRadioState
        {
            public Dot11RadioState dot11SoftwareRadioState;
            public Dot11RadioState dot11HardwareRadioState;
        }

        public class WlanRadioState
        {
            public WlanPhyRadioState[] PhyRadioState;
        }
    }

    public class WlanClient
    {
        // One interface while the adapter is present, none otherwise.
        public WlanInterface[] Interfaces
        {
            get
            {
                lock (Host.Sync)
                {
                    return Host.State.Adapter.Present ? new[] { new WlanInterface() } : new WlanInterface[0];
                }
            }
        }

        public class WlanInterface
        {
            public string InterfaceDescription
            {
                get
                {
                    lock (Host.Sync)
                    {
                        return Host.State.Adapter.Description;
                    }
                }
            }

            /// <summary>
            /// Only Connected or Disconnected is ever reported here; the other states of the enum
            /// never occur in this stub.
            /// </summary>
            public Wlan.WlanInterfaceState InterfaceState
            {
                get
                {
                    lock (Host.Sync)
                    {
                        HostState state = Host.State;
                        return state.IsLinked(state.LinkedSsid) ? Wlan.WlanInterfaceState.Connected : Wlan.WlanInterfaceState.Disconnected;
                    }
                }
            }

            public Wlan.WlanConnectionAttributes CurrentConnection
            {
                get
                {
                    lock (Host.Sync)
                    {
                        HostState state = Host.State;
                        if (!state.IsLinked(state.LinkedSsid))
                        {
                            throw new InvalidOperationException("The interface is not connected.");
                        }
                        byte[] ssid = Encoding.ASCII.GetBytes(state.LinkedSsid);
                        return new Wlan.WlanConnectionAttributes
                        {
                            wlanAssociationAttributes = new Wlan.WlanAssociationAttributes
                            {
                                dot11Ssid = new Wlan.Dot11Ssid { SSIDLength = (uint)ssid.Length, SSID = ssid },
                                wlanSignalQuality = state.Adapter.SignalQuality,
                                rxRate = state.Adapter.RxRate,
                                txRate = state.Adapter.TxRate
                            }
                        };
                    }
                }
            }

            /// <summary>
            /// A single PHY, with its software and hardware states both taken from the one RadioOn
            /// flag, so they can never differ as they can on a real adapter.
            /// </summary>
            public Wlan.WlanRadioState RadioState
            {
                get
                {
                    lock (Host.Sync)
                    {
                        Wlan.Dot11RadioState radio = Host.State.Adapter.RadioOn ? Wlan.Dot11RadioState.On : Wlan.Dot11RadioState.Off;
                        return new Wlan.WlanRadioState
                        {
                            PhyRadioState = new[] { new Wlan.WlanPhyRadioState { dot11SoftwareRadioState = radio, dot11HardwareRadioState = radio } }
                        };
                    }
                }
            }
        }
    }
}
