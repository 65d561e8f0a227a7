/*
 * Plain data classes that Newtonsoft.Json fills from, or writes to, JSON bodies. They hold no
 * logic. Most JSON_* classes wrap a single property named after the top-level key of a reply,
 * which holds a result code, a message and sometimes a payload. A few flat types, such as
 * JSON_INTERNET_POST, ACCOUNT_FORMAT, POST_CHANGE_PASSWORD and USER_FORMAT, carry only data
 * fields. Property names are the JSON keys themselves, so renaming a property changes what is read
 * or written.
 */
using ZalvoRio.Properties;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace ZalvoRio
{
    /// <summary>
    /// The wrappers from here down to JSON_ADD_USER_RESPONSE all share RESPONSE_FORMAT and differ
    /// only in the key they read. If a reply lacks that key, the property stays null, so callers
    /// must check it before reading result.
    /// </summary>
    public class JSON_INTERNET_RESPONSE
    {
        public RESPONSE_FORMAT internet { get; set; }
    }

    public class JSON_WIFI_RESPONSE
    {
        public RESPONSE_FORMAT wifi { get; set; }
    }

    public class JSON_ACCOUNT_RESPONSE
    {
        public RESPONSE_FORMAT account { get; set; }
    }

    public class JSON_APPLICATION_RESPONSE
    {
        public RESPONSE_FORMAT application { get; set; }
    }

    public class JSON_LOGIN_RESPONSE
    {
        public RESPONSE_FORMAT login { get; set; }
    }

    public class JSON_LOGOUT_RESPONSE
    {
        public RESPONSE_FORMAT logout { get; set; }
    }

    public class JSON_CAPABILITY_RESPONSE
    {
        public RESPONSE_FORMAT capability { get; set; }
    }

    public class JSON_DISCONNECT_RESPONSE
    {
        /// <summary>
        /// The key spellings vary: disconnectdl here, connect_dl below. Each property must keep the
        /// reply's spelling, because an unmatched key leaves the property null.
        /// </summary>
        public RESPONSE_FORMAT disconnectdl { get; set; }
    }

    public class JSON_CONNECT_RESPONSE
    {
        public RESPONSE_FORMAT connect_dl { get; set; }
    }

    public class JSON_CHANGE_PWD_RESPONSE
    {
        public RESPONSE_FORMAT changepwd { get; set; }
    }

    public class JSON_ADD_USER_RESPONSE
    {
        public RESPONSE_FORMAT adduser { get; set; }
    }

    /// <summary>
    /// A reply that omits result leaves it at 0, the int default, and a missing message leaves
    /// null. So 0 cannot be told apart from an absent field.
    /// </summary>
    public class RESPONSE_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }
    }

    public class JSON_INTERNET_POST
    {
        public string hostname { get; set; }
    }

    /// <summary>
    /// JSON_INTERNET, JSON_INTERNET_WAN, JSON_INTERNET_LAN, JSON_INTERNET_DHCP and
    /// JSON_INTERNET_HOST all read the same top-level key, internet, with different payloads. The
    /// caller picks the wrapper to match the request it sent, since the key alone does not tell
    /// them apart.
    /// </summary>
    public class JSON_INTERNET
    {
        public JSON_INTERNET_FORMAT internet { get; set; }
    }

    public class JSON_INTERNET_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public string port { get; set; }

        public string hostname { get; set; }
    }

    public class JSON_INTERNET_WAN
    {
        public JSON_WAN_FORMAT internet { get; set; }
    }

    public class JSON_WAN_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        /// <summary>
        /// If the reply has no wan object, this stays null while result and message are still
        /// filled.
        /// </summary>
        public WAN_FORMAT wan { get; set; }
    }

    public class WAN_FORMAT
    {
        public string protocol { get; set; }

        public string ipaddr { get; set; }

        public string netmask { get; set; }

        public string gateway { get; set; }

        public int dns_server { get; set; }

        public string dns_1 { get; set; }

        public string dns_2 { get; set; }

        public string username { get; set; }

        public string password { get; set; }
    }

    public class JSON_INTERNET_LAN
    {
        public JSON_LAN_FORMAT internet { get; set; }
    }

    public class JSON_LAN_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public LAN_FORMAT lan { get; set; }
    }

    public class LAN_FORMAT
    {
        public string ipaddr { get; set; }

        public string netmask { get; set; }
    }

    public class JSON_INTERNET_DHCP
    {
        public JSON_DHCP_FORMAT internet { get; set; }
    }

    public class JSON_DHCP_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public DHCP_FORMAT dhcp { get; set; }
    }

    /// <summary>
    /// Unlike the non-nullable dhcp_server, which falls back to 0, these two stay null when the
    /// reply omits them or sends null. Code reading them must handle null.
    /// </summary>
    public class DHCP_FORMAT
    {
        public int dhcp_server { get; set; }

        public int? start_ip { get; set; }

        public int? end_ip { get; set; }
    }

    public class JSON_INTERNET_HOST
    {
        public JSON_DHCP_HOST_FORMAT internet { get; set; }
    }

    public class JSON_DHCP_HOST_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public DHCP_HOST_FORMAT dhcp { get; set; }
    }

    public class DHCP_HOST_FORMAT
    {
        /// <summary>
        /// The list is null when host is missing and empty when the reply sends []. Both cases need
        /// handling before iterating, and the same holds for every other List property here.
        /// </summary>
        public List<HOST_FORMAT> host { get; set; }
    }

    public class HOST_FORMAT
    {
        public string ip { get; set; }

        public string mac { get; set; }

        public string name { get; set; }
    }

    /// <summary>
    /// JSON_SYSTEM_INFO, JSON_SYSTEM_DEVICE and JSON_SYSTEM_FW_UPDATE share the key system. Which
    /// one applies depends on the call, and their payload properties are sysinfo, devices and
    /// fwupdate.
    /// </summary>
    public class JSON_SYSTEM_INFO
    {
        public JSON_SYSTEM_INFO_FORMAT system { get; set; }
    }

    public class JSON_SYSTEM_INFO_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public DOCK_VERSION_FORMAT sysinfo { get; set; }
    }

    public class DOCK_VERSION_FORMAT
    {
        public string version { get; set; }
    }

    public class JSON_SYSTEM_DEVICE
    {
        public SYSTEM_DEVICE_FORMAT system { get; set; }
    }

    public class SYSTEM_DEVICE_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public List<SYSTEM_FORMAT> devices { get; set; }
    }

    public class SYSTEM_FORMAT
    {
        public string ip { get; set; }

        public string name { get; set; }

        public string mac { get; set; }
    }

    /// <summary>
    /// There is no result or message here, only values to send. Each key is written exactly as the
    /// property is spelled, comfirm_password included, so changing the spelling changes the key
    /// sent.
    /// </summary>
    public class ACCOUNT_FORMAT
    {
        public string account { get; set; }

        public string password { get; set; }

        public string comfirm_password { get; set; }
    }

    public class JSON_SYSTEM_FW_UPDATE
    {
        public SYSTEM_FW_UPDATE_FORMAT system { get; set; }
    }

    public class SYSTEM_FW_UPDATE_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public FW_UPDATE_FORMAT fwupdate { get; set; }
    }

    /// <summary>
    /// newfw is an int, so a missing value reads as 0.
    /// </summary>
    public class FW_UPDATE_FORMAT
    {
        public int newfw { get; set; }
    }

    /// <summary>
    /// PORT_FORMAT is shared with JSON_APP_USB_FORMAT.port. It holds one int per port, while
    /// USB_FORMAT uses the same four names with string values.
    /// </summary>
    public class USB_PORT_FORMAT
    {
        public PORT_FORMAT port { get; set; }
    }

    public class PORT_FORMAT
    {
        public int usb1 { get; set; }

        public int usb2 { get; set; }

        public int usb3 { get; set; }

        public int usb4 { get; set; }
    }

    public class JSON_APP_USB
    {
        public JSON_APP_USB_FORMAT application { get; set; }
    }

    /// <summary>
    /// usb and port are separate objects in the same reply, and either can be null if the reply
    /// omits it.
    /// </summary>
    public class JSON_APP_USB_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public USB_FORMAT usb { get; set; }

        public PORT_FORMAT port { get; set; }
    }

    public class USB_FORMAT
    {
        public string usb1 { get; set; }

        public string usb2 { get; set; }

        public string usb3 { get; set; }

        public string usb4 { get; set; }
    }

    public class JSON_APP_USBINFO
    {
        public APP_USBINFO_FORMAT application { get; set; }
    }

    public class APP_USBINFO_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public List<USBINFO_FORMAT> usbinfo { get; set; }
    }

    /// <summary>
    /// usbport is numeric, while the sizes in available and used stay strings exactly as the reply
    /// gives them.
    /// </summary>
    public class USBINFO_FORMAT
    {
        public int usbport { get; set; }

        public string filesystem { get; set; }

        public string mount { get; set; }

        public string available { get; set; }

        public string used { get; set; }
    }

    /// <summary>
    /// This wrapper reads usb_mount and has no result or message. Its payload has the same four
    /// string fields as USBINFO_FORMAT, without usbport.
    /// </summary>
    public class JSON_APP_USB_MOUNT
    {
        public APP_MOUNT_FORMAT usb_mount { get; set; }
    }

    public class APP_MOUNT_FORMAT
    {
        public string filesystem { get; set; }

        public string mount { get; set; }

        public string available { get; set; }

        public string used { get; set; }
    }

    public class JSON_APP_SAMBA
    {
        public APP_SAMBA_FORMAT application { get; set; }
    }

    public class APP_SAMBA_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public SAMBA_FORMAT samba { get; set; }
    }

    /// <summary>
    /// read_only and guest_ok are strings rather than bools, so callers compare the text the reply
    /// sends.
    /// </summary>
    public class SAMBA_FORMAT
    {
        public string entry_name { get; set; }

        public string workgroup { get; set; }

        public string read_only { get; set; }

        public string guest_ok { get; set; }

        public string users { get; set; }
    }

    /// <summary>
    /// JSON_WIRELESS_AC, JSON_WIRELESS_AD and JSON_WIRELESS_NG all read the key wifi. They differ
    /// only in the inner key ac, ad or ng, and all three share WIRELESS_FORMAT.
    /// </summary>
    public class JSON_WIRELESS_AC
    {
        public JSON_WIRELESS_AC_FORMAT wifi { get; set; }
    }

    public class JSON_WIRELESS_AC_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public WIRELESS_FORMAT ac { get; set; }
    }

    public class JSON_WIRELESS_AD
    {
        public JSON_WIRELESS_AD_FORMAT wifi { get; set; }
    }

    public class JSON_WIRELESS_AD_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public WIRELESS_FORMAT ad { get; set; }
    }

    public class JSON_WIRELESS_NG
    {
        public JSON_WIRELESS_NG_FORMAT wifi { get; set; }
    }

    public class JSON_WIRELESS_NG_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public WIRELESS_FORMAT ng { get; set; }
    }

    /// <summary>
    /// disabled and channel are ints and read as 0 when missing. That means a missing disabled
    /// looks the same as an explicit 0.
    /// </summary>
    public class WIRELESS_FORMAT
    {
        public int disabled { get; set; }

        public string ssid { get; set; }

        public int channel { get; set; }

        public string encryption { get; set; }

        public string key { get; set; }

        public string hwmode { get; set; }
    }

    public class JSON_DEVICE_CAPABILITY
    {
        public DEVICE_CAPABILITY_FORMAT capability { get; set; }
    }

    /// <summary>
    /// isconnectable is an int rather than a bool, so callers compare it against a number.
    /// </summary>
    public class DEVICE_CAPABILITY_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public string user_id { get; set; }

        public string mac { get; set; }

        public int isconnectable { get; set; }
    }

    public class JSON_ALL_DEVICE_CAPABILITY
    {
        public ALL_DEVICE_CAPABILITY_FORMAT capability { get; set; }
    }

    /// <summary>
    /// device_list holds only user_id and mac per entry, which is a subset of the fields in
    /// DEVICE_CAPABILITY_FORMAT.
    /// </summary>
    public class ALL_DEVICE_CAPABILITY_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public List<DEVICE_CONNECTION_FORMAT> device_list { get; set; }
    }

    public class DEVICE_CONNECTION_FORMAT
    {
        public string user_id { get; set; }

        public string mac { get; set; }
    }
    /// <summary>
    /// This reads the same changepwd key as JSON_CHANGE_PWD_RESPONSE and adds user_list. A reply
    /// can be read with either one, and only this class keeps the list.
    /// </summary>
    public class JSON_CHANGE_PASSWORD
    {
        public CHANGE_PASSWORD_FORMAT changepwd { get; set; }
    }
    public class CHANGE_PASSWORD_FORMAT
    {
        public int result { get; set; }

        public string message { get; set; }

        public List<USER_GROUP> user_list { get; set; }
    }
    public class USER_GROUP
    {
        public string usergroup { get; set; }
    }
    /// <summary>
    /// POST_CHANGE_PASSWORD serializes to exactly two keys, usergroup and password.
    /// </summary>
    public class POST_CHANGE_PASSWORD
    {
        public string usergroup { get; set; }

        public string password { get; set; }
    }
    /// <summary>
    /// USER_FORMAT repeats usergroup, user_id and mac from the types above and adds password, so
    /// its keys must stay in step with those.
    /// </summary>
    public class USER_FORMAT
    {
        public string usergroup { get; set; }

        public string user_id { get; set; }

        public string mac { get; set; }

        public string password { get; set; }
    }
}
