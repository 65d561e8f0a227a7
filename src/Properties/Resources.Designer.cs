namespace ZalvoRio.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx (images, icon and strings).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ZalvoRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Back
        {
            get
            {
                object obj = ResourceManager.GetObject("Back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Back_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Back_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Bg_Wireless
        {
            get
            {
                object obj = ResourceManager.GetObject("Bg_Wireless", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Btn
        {
            get
            {
                object obj = ResourceManager.GetObject("Btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close
        {
            get
            {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Close_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Enter
        {
            get
            {
                object obj = ResourceManager.GetObject("Enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Esc
        {
            get
            {
                object obj = ResourceManager.GetObject("Esc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Esc_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Esc_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_audio
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_audio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_audio_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_audio_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_audio_icon02
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_audio_icon02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_audio_icon02_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_audio_icon02_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_audio_icon_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_audio_icon_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_aux
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_aux", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_LCDbtn01
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_LCDbtn01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_LCDbtn01_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_LCDbtn01_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_LCDbtn02
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_LCDbtn02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_LCDbtn02_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_LCDbtn02_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_mouse01
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_mouse01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_nas
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_nas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_nas_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_nas_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_nas_icon02
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_nas_icon02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_nas_icon02_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_nas_icon02_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_typeC_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_typeC_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_usb
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_usb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_usb_disable
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_usb_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_usbDevice
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_usbDevice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_wifi_btn
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_wifi_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home_wifi_btn_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Home_wifi_btn_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LCD00
        {
            get
            {
                object obj = ResourceManager.GetObject("LCD00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LCD02
        {
            get
            {
                object obj = ResourceManager.GetObject("LCD02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LCD03
        {
            get
            {
                object obj = ResourceManager.GetObject("LCD03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Menu
        {
            get
            {
                object obj = ResourceManager.GetObject("Menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Menu_focus
        {
            get
            {
                object obj = ResourceManager.GetObject("Menu_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Minimize
        {
            get
            {
                object obj = ResourceManager.GetObject("Minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Minimize_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Minimize_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh_press
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WiFI_But
        {
            get
            {
                object obj = ResourceManager.GetObject("WiFI_But", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WiFI_But_press
        {
            get
            {
                object obj = ResourceManager.GetObject("WiFI_But_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wifi_checkbox_off
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_checkbox_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wifi_checkbox_on
        {
            get
            {
                object obj = ResourceManager.GetObject("wifi_checkbox_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong00
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong01
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong02
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong03
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong04
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong_lock00
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong_lock00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong_lock01
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong_lock01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong_lock02
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong_lock02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong_lock03
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong_lock03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Wifi_strong_lock04
        {
            get
            {
                object obj = ResourceManager.GetObject("Wifi_strong_lock04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon icon_64x64
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_64x64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string DOCK_HOST_NAME
        {
            get
            {
                return ResourceManager.GetString("DOCK_HOST_NAME", resourceCulture);
            }
        }

        internal static string AUDIO_DEVICE_NAME
        {
            get
            {
                return ResourceManager.GetString("AUDIO_DEVICE_NAME", resourceCulture);
            }
        }

        internal static string DISPLAYLINK_NAME
        {
            get
            {
                return ResourceManager.GetString("DISPLAYLINK_NAME", resourceCulture);
            }
        }

        internal static string DEVICE_NAS
        {
            get
            {
                return ResourceManager.GetString("DEVICE_NAS", resourceCulture);
            }
        }

        internal static string DEVICE_USB
        {
            get
            {
                return ResourceManager.GetString("DEVICE_USB", resourceCulture);
            }
        }

        internal static string DEVICE_USB_STORAGE
        {
            get
            {
                return ResourceManager.GetString("DEVICE_USB_STORAGE", resourceCulture);
            }
        }

        internal static string DEVICE_USB_KM
        {
            get
            {
                return ResourceManager.GetString("DEVICE_USB_KM", resourceCulture);
            }
        }

        internal static string DEVICE_USB_OTHERS
        {
            get
            {
                return ResourceManager.GetString("DEVICE_USB_OTHERS", resourceCulture);
            }
        }

        internal static string MENU_WIFI_CONNECT
        {
            get
            {
                return ResourceManager.GetString("MENU_WIFI_CONNECT", resourceCulture);
            }
        }

        internal static string MENU_SYS_CONFIG
        {
            get
            {
                return ResourceManager.GetString("MENU_SYS_CONFIG", resourceCulture);
            }
        }

        internal static string MENU_PHY_RATE
        {
            get
            {
                return ResourceManager.GetString("MENU_PHY_RATE", resourceCulture);
            }
        }

        internal static string MENU_WIFI_PROFILE
        {
            get
            {
                return ResourceManager.GetString("MENU_WIFI_PROFILE", resourceCulture);
            }
        }

        internal static string MENU_ABOUT
        {
            get
            {
                return ResourceManager.GetString("MENU_ABOUT", resourceCulture);
            }
        }

        internal static string MENU_SYS_CONFIG_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_SYS_CONFIG_NAME", resourceCulture);
            }
        }

        internal static string MENU_PHY_RATE_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_PHY_RATE_NAME", resourceCulture);
            }
        }

        internal static string MENU_WIFI_PROFILE_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_WIFI_PROFILE_NAME", resourceCulture);
            }
        }

        internal static string MENU_ABOUT_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_ABOUT_NAME", resourceCulture);
            }
        }

        internal static string MENU_ROUTER_CONFIG_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_ROUTER_CONFIG_NAME", resourceCulture);
            }
        }

        internal static string MENU_SAMBA_ACCOUNT_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_SAMBA_ACCOUNT_NAME", resourceCulture);
            }
        }

        internal static string MENU_WIFI_CONNECT_NAME
        {
            get
            {
                return ResourceManager.GetString("MENU_WIFI_CONNECT_NAME", resourceCulture);
            }
        }
    }
}
