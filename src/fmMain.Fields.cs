/*
 * Holds the main form's shared static state and a text box that keeps custom colours when
 * disabled. The six boolean setting flags each have a string key whose text equals the flag's
 * name, and the log level has its own key. Scan results, device slots, dialogs, a lock and
 * MethodInvoker fields sit beside them as static members, so every fmMain instance sees the same
 * values. DisTextBox saves the user's colours the first time it becomes visible. From then on,
 * SetColors switches between the saved colours and the disabled pair whenever Enabled or a colour
 * changes, and the box swallows WM_ENABLE so Windows does not repaint it grey.
 */
using System;
using System.Management;
using System.Windows.Forms;
using DockingManager;
using System.Threading;
using log4net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Drawing;

namespace ZalvoRio
{
    public partial class fmMain : Form
    {
        #region --Static Variables-- 静态字段

        public static fmMain fmMainForm = null;
        public static bool LaunchProgramWhenStart = false;
        public static bool NotShowDockClientWhenStart = false;
        public static bool HideProgramWhenClose = true;
        public static bool EnableFilter = false;
        public static bool AutoConnect = true; //默认开机自动连接
        public static bool NotForce80211ad = false;
        //记录自动连接相关保存的信息
        public static Dictionary<string, AUTO_CONNECT> WiFiAutoConnectDictionary = new Dictionary<string, AUTO_CONNECT>();
        public static Color Green = Color.FromArgb(140, 195, 24); //140 195 24
        public static readonly ILog fmMainLog = LogManager.GetLogger(typeof(fmMain));
        //--NAS相关参数定义:
        public static bool UnmountNas = false;
        public static bool RemountNas = false;
        public static string AppVersion = null;
        public static bool IsDialogExist = false;
        public static bool Switch_windows = false;
        public static int DebugLogLevel = 0;

        #region --INI相关参数-- --安装程序--

        private static string IniSection = "ALRIRIO_PRO_DOCK";
        public static string IniLaunchProgramWhenStart = "LaunchProgramWhenStart";
        public static string IniNotShowDockClientWhenStart = "NotShowDockClientWhenStart";
        public static string IniHideProgramWhenClose = "HideProgramWhenClose";
        public static string IniEnableFilter = "EnableFilter";
        public static string IniAutoConnect = "AutoConnect";
        public static string IniNotForce11ad = "NotForce80211ad";
        public static string IniLogLevel = "LogLevel";

        #endregion
        #endregion

        #region --Instance Variables-- 实例变量

        /// <summary>
        /// A shared zero-length array that can stand for an empty station list, unlike
        /// DockStationScanResult, which starts null.
        /// </summary>
        private static DockStation[] ZeroDockStation = new DockStation[0];
        public static int MonitorDisplayCount = 0;
        public static bool FirstDisplayExist = false;
        public static string FirstScreenName = "none";
        public static fmWifiConnect WifiConnect = null;
        public static fmSetting setting = null;
        public static Point MainFormPosition = new Point();
        public static DockingManager.DockingManager DockManager = new DockingManager.DockingManager();
        public static DockStation[] DockStationScanResult = null;
        public static List<Profile> AllDockProfiles = new List<Profile>();
        /// <summary>
        /// Five fixed slots; each entry stays null until assigned, so readers must check every
        /// element.
        /// </summary>
        public static UsbDevice[] DisplayPortDevices = new UsbDevice[5];
        /// <summary>
        //客户端Usb数据扫描的字段
        /// </summary>

        public static UsbDevice UsbDevice1 = null;
        public static UsbDevice UsbDevice2 = null;
        public static UsbDevice UsbDevice3 = null;
        public static UsbDevice UsbDevice4 = null;
        public static DockStation CurrentConnectStation = null;
        /// <summary>
        /// A plain object used only as a monitor; because the field is static, all instances lock
        /// the same object.
        /// </summary>
        public static object DockScanResultLock = new object();

        /// <summary>
        //客户端多Dock自动选择连接Dock
        /// </summary>
        //当前选择的Dock
        public static bool Dock2Station = false;

        #endregion

        #region --UI Control-- -- 界面控件

        private static TaskScheduler UIThreadContext = null;
        public static fmConnect dlgConnect = null;

        private static int CurrentVolumeValue = 0;
        public static Thread RefreshThread = null;
        /// <summary>
        /// MethodInvoker is a parameterless void delegate, so each of these fields, null until
        /// assigned, can hold one UI action to run later.
        /// </summary>
        private static MethodInvoker MiRefreshWiFiList = null;
        private static MethodInvoker MiInitialComponent = null;
        private static MethodInvoker MiSetAudioValue = null;
        private static MethodInvoker MiDisableWiFiButton = null;
        private static MethodInvoker MiEnableWiFiButton = null;
        private static MethodInvoker MiUpdateDisplayPortMethod = null;
        private static MethodInvoker MiUpdateUsbNasMethod = null;
        private static MethodInvoker MiUpdateAllUsbDevice = null;
        private static bool Usb1Exist = false;
        private static bool Usb2Exist = false;
        private static bool Usb3Exist = false;
        private static bool Usb4Exist = false;
        /// <summary>
        /// A WMI query for Plug and Play entities whose service is "monitor", returning only the
        /// Name column; one searcher is built once and shared, and the query runs only when Get is
        /// called.
        /// </summary>
        private static ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select Name from Win32_PnPEntity where service=\"monitor\"");
        private static bool isConnectBtnClicked = false;
        private static bool isAudioChanging = false;
        private static bool isInBackGround = false;


        #endregion

        #region --控件背景色设定（去除用户禁用控件背景色)--

        /// <summary>
        /// A TextBox that shows ForeColorDisabled and BackColorDisabled when disabled, instead of
        /// the system grey, and restores the user's own colours when enabled again.
        /// </summary>
        public class DisTextBox : TextBox
        {
            private Color _ForeColorBackup;
            private Color _BackColorBackup;
            private Color _BackColorDisabled = System.Drawing.SystemColors.Control;
            private Color _ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            /// <summary>
            /// False until the box first becomes visible; before then SetColors does nothing, so
            /// colours set earlier are only recorded in the backups.
            /// </summary>
            private bool _ColorsSaved;
            /// <summary>
            /// A re-entrancy guard: SetColors assigns ForeColor and BackColor, which raises the
            /// change handlers, and those handlers must not copy the disabled colours into the
            /// backups.
            /// </summary>
            private bool _SettingColors;

            /// <summary>
            /// The Win32 message sent when a window is enabled or disabled.
            /// </summary>
            private const int WM_ENABLE = 0x0A;

            public DisTextBox()
            {
                this.VisibleChanged += new EventHandler(DisTextBox_VisibleChanged);
            }

            /// <summary>
            /// Takes the colour snapshot only once; later visibility changes are ignored because
            /// _ColorsSaved stays true.
            /// </summary>
            private void DisTextBox_VisibleChanged(object sender, EventArgs e)
            {
                if (_ColorsSaved == false && this.Visible)
                {
                    // First time control is displayed, store original colors
                    _ForeColorBackup = this.ForeColor;
                    _BackColorBackup = this.BackColor;
                    _ColorsSaved = true;

                    // workaround to fix also CreateParams problem
                    if (this.Enabled == false)
                    {
                        // _ColorsSaved is already true here, so each toggle raises
                        // OnEnabledChanged and runs SetColors, and the sequence ends with the
                        // disabled colours applied.
                        this.Enabled = true;
                        this.Enabled = false;
                    }

                    SetColors();
                }
            }

            /// <summary>
            /// A colour set from outside becomes the new backup. For a disabled box this means the
            /// new colour is stored but not shown until the box is enabled again.
            /// </summary>
            protected override void OnForeColorChanged(EventArgs e)
            {
                base.OnForeColorChanged(e);

                if (_SettingColors == false)
                {
                    _ForeColorBackup = this.ForeColor;
                    SetColors();
                }
            }

            protected override void OnBackColorChanged(EventArgs e)
            {
                base.OnBackColorChanged(e);

                if (_SettingColors == false)
                {
                    _BackColorBackup = this.BackColor;
                    SetColors();
                }
            }

            /// <summary>
            /// Picks the colour pair by Enabled. For example, a disabled box with BackColorDisabled
            /// set to White paints white, and re-enabling it puts back the saved BackColor.
            /// </summary>
            private void SetColors()
            {
                if (_ColorsSaved)
                {
                    _SettingColors = true; // to avoid changing backups
                    if (this.Enabled)
                    {
                        this.ForeColor = _ForeColorBackup;
                        this.BackColor = _BackColorBackup;
                    }
                    else
                    {
                        this.ForeColor = ForeColorDisabled;
                        this.BackColor = BackColorDisabled;
                    }
                    _SettingColors = false;
                }
            }

            protected override void OnEnabledChanged(EventArgs e)
            {
                base.OnEnabledChanged(e);
                SetColors();
            }

            /// <summary>
            /// Assigning Color.Empty leaves the stored value unchanged, but colours are still
            /// re-applied.
            /// </summary>
            public Color BackColorDisabled
            {
                get { return _BackColorDisabled; }
                set
                {
                    if (!value.Equals(Color.Empty))
                    {
                        _BackColorDisabled = value;
                    }
                    SetColors();
                }
            }


            public Color ForeColorDisabled
            {
                get { return _ForeColorDisabled; }
                set
                {
                    if (!value.Equals(Color.Empty))
                    {
                        _ForeColorDisabled = value;
                    }
                    SetColors();
                }
            }

            /// <summary>
            /// For a disabled box, base.CreateParams is read while Enabled is briefly true, so the
            /// base parameters are built as for an enabled control; each toggle also runs SetColors
            /// through OnEnabledChanged.
            /// </summary>
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams parms = null;

                    if (this.Enabled == false)
                    {
                        // This is a bit funny having to enable and disable again but without this the control wasn't updated
                        this.Enabled = true;
                        parms = base.CreateParams;
                        this.Enabled = false;
                    }
                    else
                    {
                        parms = base.CreateParams;
                    }
                    return parms;
                }
            }

            /// <summary>
            /// Returning early on WM_ENABLE keeps the native control from repainting itself grey;
            /// all other messages go to the base handler.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_ENABLE:
                        {
                            // don't allow it, otherwise it draws gray background ignoring what you set
                            return;
                        }
                }
                base.WndProc(ref m);
            }
        }

        #endregion

        #region --委托--

        /// <summary>
        /// AudioInvokeCallback takes one bool, and CloseConnectInvokeCallback takes no arguments;
        /// both return nothing.
        /// </summary>
        private delegate void AudioInvokeCallback(bool AudioEnable);
        private delegate void CloseConnectInvokeCallback();

        #endregion
    }
}
