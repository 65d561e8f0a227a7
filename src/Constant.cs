/*
 * Holds shared status codes, dock and connection-state enums, a wireless type list, a per-SSID
 * auto-connect record, and a sequential-layout structure for passing WLAN connection settings to
 * native code.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalvoRio
{
    public enum ERROR_MESSAGE
    {
        /// <summary>
        /// Values are implicit from 0 upward, so inserting a member shifts the codes after it;
        /// STATUS_UNKNOWN_FAIL is pinned at 255.
        /// </summary>
        STATUS_OK,
        STATUS_INCORRECT_PARAMETER,
        STATUS_NOT_SUPPORT,
        STATUS_OUT_MeMORY,
        STATUS_FAIL_LOAD_BIN,
        STATUS_ADD_FAIL,
        STATUS_DELETE_FAIL,
        STATUS_UNKNOWN_FAIL = 255
    };

    public enum LOGIN_OUT
    {
        DOCK_LOGIN,
        DOCK_LOGOUT
    };

    public enum POPUP_MSG
    {
        MSG_NONE,
        MSG_DOCK,
        MSG_UNMOUNT,
        MSG_REMOUNT,
    };

    /// <summary>
    /// The uint base lets STATUS_NETWORK_ERROR take uint.MaxValue, outside the 1–4 USB states.
    /// </summary>
    public enum SILEX_STATUS : uint
    {
        STATUS_USB_CONNECTABLE = 1,
        STATUS_USB_CONNECTED = 2,
        STATUS_USB_IN_USED = 3,
        STATUS_USB_NOT_DETECTED = 4,
        STATUS_NETWORK_ERROR = uint.MaxValue
    };

    public enum WIRELESS_TYPE
    {
        WIRELESS_AC,
        WIRELESS_AD,
        WIRELESS_NG,
    };

    /// <summary>
    /// Sequential layout keeps fields in declared order for marshaling, so reordering them changes
    /// the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_CONNECTION_PARAMETERS
    {
        public uint wlanConnectionMode;
        [MarshalAs(UnmanagedType.LPTStr)]
        public string strProfile;
        /// <summary>
        /// Raw pointers are passed through as-is, not marshaled automatically.
        /// </summary>
        public IntPtr pDot11Ssid;
        public IntPtr pDesiredBssidList;
        public uint dot11BssType;
        public uint dwFlags;
    }

    public enum DEVICE_CONNECT_STATUS
    {
        REFRESH,
        CONNECTING,
        DISCONNECTING
    };

    public enum CONNECTION_TYPE
    {
        DOCK_CONNECT,
        DOCK_DISCONNECT
    };

    /// <summary>
    /// Auto-connect choice kept per dock SSID.
    /// </summary>
    public struct AUTO_CONNECT
    {
        public string SSID;
        public bool AutoConnect;
    }

}
