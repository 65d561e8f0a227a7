/*
 * Drives a wireless dock client window. Settings live in an INI file in the temp folder, and
 * log4net is configured from the stored log level. On load the code discovers docks; if the
 * connected station is already docked it undocks it, restarts its services and docks it again,
 * then gathers USB and display state and starts a background refresh thread. All INI helpers go
 * through IniFilePath, which CheckIniFileExist must set first, and Log4NetSetup must follow it
 * because it reads the DebugLogLevel that GetSystemParameters fills. Delegates assigned in
 * fmMain_Load let other threads post UI work back through BeginInvoke, and the form also handles
 * its own dragging, its tray icon and volume notifications.
 */
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using NativeWifi;
using Newtonsoft.Json;
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using log4net.Config;
using System.Linq.Expressions;
using System.Text;
using NAudio.CoreAudioApi;
using DockingManager;

namespace ZalvoRio
{
    public partial class fmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window style bit ORed into CreateParams so the window gets a minimize box.
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x20000;
        /// <summary>
        /// Class style bit, also added in CreateParams, that lets the window receive double-click
        /// messages.
        /// </summary>
        private const int CS_DBLCLKS = 0x8;
        private const uint WM_SHOWWINDOW = 0x18;
        private const int SW_PARENTOPENING = 3;
        public bool suspend_resume_flag;
        /// <summary>
        /// Version threshold that is_wind10_RS1 compares field by field. At or above it, the
        /// display service restart at startup is skipped.
        /// </summary>
        private const string win10_rs1 = "10.0.14393";
        private const int GlobalParameterCount = 8;

        /// <summary>
        /// Full path of the settings file, built in CheckIniFileExist from the temp folder and the
        /// executable name. Every INI read and write uses it, so it must be set before any of them
        /// run.
        /// </summary>
        public static string IniFilePath;
        public static bool Is11AdExist;
        public static bool Is11AdRadioOn;
        public static Wlan.WlanInterfaceState WlanInterfaceState;
        private bool GetDefaultAudio;
        /// <summary>
        /// UI synchronization context, captured in the constructor, which runs on the UI thread.
        /// </summary>
        private readonly SynchronizationContext synContext;
        private bool FormMoveFlag;
        /// <summary>
        /// Offset from the cursor to the form's top-left corner. It is set on left mouse down and
        /// applied on every mouse move while FormMoveFlag is true.
        /// </summary>
        private static Point FormMoveOffset;
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// Last volume seen, from 0 to 100, with mute forced to 0.
        /// </summary>
        private int DefaultVolumeValue;
        /// <summary>
        /// Created in fmMain_Load. It is shown when the form hides to the tray and hidden again by
        /// OnShow.
        /// </summary>
        public static NotifyIcon TrayIcon;
        public static ContextMenu TrayMenu;

        private IContainer components;
        private Button btnExit;
        private Button btnMin;
        private Button btnRefresh;
        private Button btnSetting;
        private Button btnWifiConnect;
        private Button btnVol;
        private TrackBar tbAudio;
        private PictureBox picDisplayPort;
        private Label labVideoOut;
        private Label labVersion;
        private PictureBox picAux;
        private Label labAux;
        private PictureBox picUSB1;
        private PictureBox picUSB2;
        private PictureBox picUSB3;
        private PictureBox picUSB4;
        private Label labUSB1;
        private Label labUSB2;
        private Label labUSB3;
        private Label labUSB4;
        private Button btnVideoConnect;
        private Label labDisplay1;
        private Label labDisplay2;
        private Button btnConfigDisplay1;
        private Button btnConfigDisplay2;
        private Button btnExplore4;
        private Button btnExplore1;
        private Button btnExplore2;
        private Button btnExplore3;
        private PictureBox picExitDisplay;
        private PictureBox picNasExit1;
        private PictureBox picNasExit2;
        private PictureBox picNasExit3;
        private PictureBox picNasExit4;
        private DisTextBox txtSsid;
        private PictureBox picAirplane;
        private PictureBox picWifiDisable;
        private Timer timer1;

        /// <summary>
        /// Win32 profile functions behind the INI helpers; they write and read key/value pairs
        /// under a section in the file at IniFilePath.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string strSection, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string strSsection, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Builds IniFilePath. If the file is missing it creates an empty one and writes the
        /// defaults; otherwise it loads the stored values into the static settings. It returns
        /// false only when something throws, because failed writes inside the helpers are logged
        /// there and do not change this result. Errors go to the console, and at this point in
        /// fmMain_Load log4net is not configured yet.
        /// </summary>
        public static bool CheckIniFileExist()
        {
            bool result = false;
            try
            {
                string exeName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
                IniFilePath = Path.Combine(Path.GetTempPath(), exeName + ".ini");
                if (!File.Exists(IniFilePath))
                {
                    // Closes the new file's stream at once. Otherwise the FileStream would stay
                    // open while the profile functions write to the same file.
                    File.Create(IniFilePath).Close();
                    // On a fresh file only the defaults are written, not loaded back. The static
                    // settings keep whatever values they already hold.
                    WriteDefaultSystemParameters();
                }
                else
                {
                    GetSystemParameters();
                }
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Console.WriteLine(MethodBase.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Writes six keys: launch at start off, hide dock client off, hide on close on, filter
        /// off, auto connect on, log level 0. The 11ad key is not written, so a later read gives an
        /// empty string and NotForce80211ad becomes false.
        /// </summary>
        public static bool WriteDefaultSystemParameters()
        {
            bool result = false;
            try
            {
                IniWriteValue(IniSection, IniLaunchProgramWhenStart, "0");
                IniWriteValue(IniSection, IniNotShowDockClientWhenStart, "0");
                IniWriteValue(IniSection, IniHideProgramWhenClose, "1");
                IniWriteValue(IniSection, IniEnableFilter, "0");
                IniWriteValue(IniSection, IniAutoConnect, "1");
                IniWriteValue(IniSection, IniLogLevel, "0");
                result = true;
            }
            catch (Exception ex)
            {
                fmMainLog.Error("WriteDefaultSystemParameters fail", ex);
            }
            return result;
        }

        /// <summary>
        /// Saves the five boolean settings as "1" or "0". The log level and the 11ad key are left
        /// as the file holds them. The file is recreated first if it was deleted after startup.
        /// </summary>
        public static bool WriteSystemParameters()
        {
            bool result = false;
            try
            {
                if (!File.Exists(IniFilePath))
                {
                    File.Create(IniFilePath).Close();
                }
                IniWriteValue(IniSection, IniLaunchProgramWhenStart, LaunchProgramWhenStart ? "1" : "0");
                IniWriteValue(IniSection, IniNotShowDockClientWhenStart, NotShowDockClientWhenStart ? "1" : "0");
                IniWriteValue(IniSection, IniHideProgramWhenClose, HideProgramWhenClose ? "1" : "0");
                IniWriteValue(IniSection, IniEnableFilter, EnableFilter ? "1" : "0");
                IniWriteValue(IniSection, IniAutoConnect, AutoConnect ? "1" : "0");
                result = true;
            }
            catch (Exception ex)
            {
                fmMainLog.Error("WriteSystemParameters fail", ex);
            }
            return result;
        }

        /// <summary>
        /// Loads every setting from the file. Each flag is true only for the exact text "1", so a
        /// missing key, which reads as an empty string, gives false.
        /// </summary>
        public static bool GetSystemParameters()
        {
            bool result = false;
            string value = string.Empty;
            try
            {
                value = IniReadValue(IniSection, IniLaunchProgramWhenStart);
                LaunchProgramWhenStart = value == "1";
                // Reading this setting also applies it. The startup registration is added or
                // removed on every load, not only when the user changes the option.
                if (!LaunchProgramWhenStart)
                {
                    fmSetting.RemoveApplicationFromStartup();
                }
                else
                {
                    fmSetting.AddApplicationToStartup();
                }

                value = IniReadValue(IniSection, IniNotShowDockClientWhenStart);
                NotShowDockClientWhenStart = value == "1";

                value = IniReadValue(IniSection, IniHideProgramWhenClose);
                HideProgramWhenClose = value == "1";

                value = IniReadValue(IniSection, IniEnableFilter);
                EnableFilter = value == "1";

                value = IniReadValue(IniSection, IniAutoConnect);
                AutoConnect = value == "1";

                value = IniReadValue(IniSection, IniNotForce11ad);
                NotForce80211ad = value == "1";

                value = IniReadValue(IniSection, IniLogLevel);
                // An empty log level is written back as "0", but DebugLogLevel keeps its current
                // value. "0", "1" and "2" map directly, and any other text gives 0.
                if (value == "")
                {
                    IniWriteValue(IniSection, IniLogLevel, "0");
                }
                else if (value == "0")
                {
                    DebugLogLevel = 0;
                }
                else if (value == "1")
                {
                    DebugLogLevel = 1;
                }
                else if (value == "2")
                {
                    DebugLogLevel = 2;
                }
                else
                {
                    DebugLogLevel = 0;
                }
                result = true;
            }
            catch (Exception ex)
            {
                fmMainLog.Error("GetSystemParameters fail", ex);
            }
            return result;
        }

        /// <summary>
        /// Writes one caller-chosen key in the settings section and returns whatever IniWriteValue
        /// returns.
        /// </summary>
        public static bool WriteSystemParameters(string Key, string value)
        {
            bool result = false;
            try
            {
                result = IniWriteValue(IniSection, Key, value);
            }
            catch (Exception ex)
            {
                fmMainLog.Error("WriteSystemParameters fail", ex);
            }
            return result;
        }

        /// <summary>
        /// The result is true whenever the native call does not throw; the call's own return value
        /// is not checked.
        /// </summary>
        private static bool IniWriteValue(string Section, string Key, string Value)
        {
            bool result = false;
            try
            {
                WritePrivateProfileString(Section, Key, Value, IniFilePath);
                result = true;
            }
            catch (Exception ex)
            {
                fmMainLog.Error("IniWriteValue fail", ex);
            }
            return result;
        }

        /// <summary>
        /// Reads into a 255-character buffer with an empty default. A missing key or missing file
        /// yields an empty string, and longer values come back cut to fit the buffer.
        /// </summary>
        private static string IniReadValue(string Section, string Key)
        {
            string result = string.Empty;
            try
            {
                StringBuilder buffer = new StringBuilder(255);
                GetPrivateProfileString(Section, Key, "", buffer, 255, IniFilePath);
                result = buffer.ToString();
            }
            catch (Exception ex)
            {
                fmMainLog.Error("IniReadValue fail", ex);
            }
            return result;
        }

        /// <summary>
        /// Adds three things to the window's creation parameters: a minimize box, composited
        /// painting that double-buffers the form and all child controls to cut flicker, and
        /// double-click messages.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_MINIMIZEBOX;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                cp.ClassStyle |= CS_DBLCLKS;
                return cp;
            }
        }

        /// <summary>
        /// Shows the WiFi window at this form's position, minimized when the setting asks for it.
        /// It then waits 100 ms on a pool thread and hides this form. The await keeps the UI thread
        /// free during the wait and resumes on the UI thread for Hide, so the WiFi window appears
        /// before this one disappears.
        /// </summary>
        private async void ShowWiFi()
        {
            // fmMain_Load creates the window before posting this call, so the null check only
            // matters when ShowWiFi is called from elsewhere.
            if (WifiConnect == null)
            {
                WifiConnect = new fmWifiConnect(fmMainForm);
            }

            if (NotShowDockClientWhenStart)
            {
                WifiConnect.WindowState = FormWindowState.Minimized;
            }

            WifiConnect.Location = Location;
            WifiConnect.Show();
            await Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(100);
            });
            this.Hide();
        }

	    /// <summary>
	    /// Handler for the tray menu and the tray icon click: it hides the tray icon and shows this
	    /// form again.
	    /// </summary>
	    private void OnShow(object sender, EventArgs e)
	    {
            TrayIcon.Visible = false;
            this.Show();
	    }
	    /// <summary>
	    /// Ends the process at once with code 0. Forms are not closed in the normal way, and
	    /// background threads stop with the process.
	    /// </summary>
	    private void OnExit(object sender, EventArgs e)
	    {
		    System.Environment.Exit(0);
	    }

        ManualResetEvent ShowDialogEvent = new ManualResetEvent(false);

        /// <summary>
        /// Must run on the UI thread so that synContext holds the WinForms context.
        /// </summary>
        public fmMain()
        {
            InitializeComponent();
            synContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Configures log4net in code on the root logger. A date-rolling file appender and an
        /// in-memory appender share the root level, which comes from DebugLogLevel. Call it after
        /// GetSystemParameters, otherwise the level read from the INI file is not applied.
        /// </summary>
        public static void Log4NetSetup()
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();

            PatternLayout patternLayout = new PatternLayout();
            patternLayout.ConversionPattern = "%date [%thread] %-5level %logger - %message%newline";
            patternLayout.ActivateOptions();

            RollingFileAppender roller = new RollingFileAppender();
            roller.AppendToFile = true;
            // All log files go into one shared folder under ProgramData. The date pattern becomes
            // the file name because StaticLogFileName is false, which gives one file per day, for
            // example Alririo_ProDock_20240131.
            string logFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Alririo_ProDock\\";
            roller.File = logFolder;
            roller.StaticLogFileName = false;
            roller.Layout = patternLayout;
            roller.MaxSizeRollBackups = 5;
            roller.MaximumFileSize = "100MB";
            roller.RollingStyle = RollingFileAppender.RollingMode.Date;
            roller.DatePattern = "Alririo_ProDock_yyyyMMdd";
            roller.ActivateOptions();
            hierarchy.Root.AddAppender(roller);

            MemoryAppender memory = new MemoryAppender();
            memory.ActivateOptions();
            hierarchy.Root.AddAppender(memory);

            // Level 0 turns logging off completely, 1 logs Info and above, and 2 or any other
            // value logs everything.
            if (DebugLogLevel == 0)
            {
                hierarchy.Root.Level = log4net.Core.Level.Off;
            }
            else if (DebugLogLevel == 1)
            {
                hierarchy.Root.Level = log4net.Core.Level.Info;
            }
            else
            {
                hierarchy.Root.Level = log4net.Core.Level.All;
            }
            // Marks the repository as configured so the appenders take effect without a config
            // file.
            hierarchy.Configured = true;
        }

        public string HKLM_GetString(string path, string key)
        {
            try
            {
                // A missing key, or a value that is not a string, gives an empty string, or null
                // when the value name is absent.
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path))
                {
                    if (regKey == null)
                    {
                        return "";
                    }
                    return (string)regKey.GetValue(key);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Compares the OS version against the threshold one field at a time, and all three fields
        /// must be at or above it. Example: 10.0.19045 gives 10&gt;=10, 0&gt;=0 and
        /// 19045&gt;=14393, so true; 10.0.10586 fails on the build number and gives false.
        /// </summary>
        public static bool is_wind10_RS1()
        {
            string currentVersionText = GetOSVersionAndCaption();
            Version rs1Version = Version.Parse(win10_rs1);
            Version currentVersion = Version.Parse(currentVersionText);
            fmMainLog.Info("is_wind10_RS1() current_ver=" + currentVersionText + ", win10_rs1=" + win10_rs1);
            if (currentVersion.Major >= rs1Version.Major && currentVersion.Minor >= rs1Version.Minor && currentVersion.Build >= rs1Version.Build)
            {
                fmMainLog.Info("is_wind10_RS1()  = true, " + currentVersionText + " >= " + win10_rs1);
                return true;
            }
            fmMainLog.Info("is_wind10_RS1()  = false, " + currentVersionText + " < " + win10_rs1);
            return false;
        }

        /// <summary>
        /// Runs a WMI query on Win32_OperatingSystem and returns the Version of the last object
        /// enumerated; the caption is only logged. On a query error it logs and returns null.
        /// </summary>
        public static string GetOSVersionAndCaption()
        {
            string version = null;
            string caption = null;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption, Version FROM Win32_OperatingSystem");
            try
            {
                foreach (ManagementBaseObject os in searcher.Get())
                {
                    version = os["Version"].ToString();
                    caption = os["Caption"].ToString();
                    fmMainLog.Info("productName=" + caption + ", version=" + version);
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("GetOSVersionAndCaption Exception Error: ", ex);
            }
            return version;
        }

        /// <summary>
        /// Startup sequence, which runs in this order: delegates and settings first, then log4net,
        /// the tray icon and the version label. Next come the single-instance check, the
        /// already-docked check, the display and USB inventory, a re-dock if one is needed, and a
        /// final discovery to find the current station. The refresh thread starts last. Any
        /// exception ends the sequence, closes the connect dialog and is logged.
        /// </summary>
        private async void fmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The 11ad interface state and the connected SSID are captured before anything
                // else. Later steps compare discovered docks against CurrentLinkSsid.
                WlanInterfaceState = WiFiManager.Get11adConnectionStatus();
                WiFiManager.CurrentLinkSsid = WiFiManager.GetCurrentConnectedSSID();
                WebRequest.InitWebRequest();
                WiFiManager.Get11adInterface();
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                // Scheduler for continuations that must run on the UI thread; it is valid only
                // because Load runs on that thread.
                UIThreadContext = TaskScheduler.FromCurrentSynchronizationContext();

                // Delegates that other threads use to post UI work through BeginInvoke, as
                // UpdateInitialComponent does. They must be set before the refresh thread starts.
                MiSetAudioValue = SetAudioValue;
                MiEnableWiFiButton = EnableWiFiButton;
                MiDisableWiFiButton = DisableWiFiButton;
                MiInitialComponent = InitialComponent;
                MiRefreshWiFiList = UpdateWiFiList;
                MiUpdateUsbNasMethod = UpdateUsbNasMethod;
                MiUpdateDisplayPortMethod = UpdateDisplayPortMethod;
                MiUpdateAllUsbDevice = UpdateAllUsbDevice;

                // Sets IniFilePath and loads DebugLogLevel, which Log4NetSetup then uses. Swapping
                // these two calls would configure logging with the old level.
                CheckIniFileExist();
                Log4NetSetup();
                fmMainForm = this;
                UCWiFiConnect.MainForm = this;
                fmMainLog.Info(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Entering application <<<<<<<<<<<<<<<<<<<<<<<<<<<<");
                fmMainLog.Debug("IniFilePath=" + IniFilePath + ", DebugLogLevel = " + DebugLogLevel);
                is_wind10_RS1();

                txtSsid.ForeColorDisabled = Green;
                txtSsid.BackColorDisabled = Color.FromArgb(46, 46, 46);
                Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerChange;
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

                // Tray menu with two items: one shows the form again, the other exits the process.
                TrayMenu = new ContextMenu();
                TrayMenu.MenuItems.Add("Show Normal", OnShow);
                TrayMenu.MenuItems.Add("Exit", OnExit);
                TrayIcon = new NotifyIcon();
                TrayIcon.Text = "Alririo ProDock Wireless Manager";
                TrayIcon.BalloonTipText = "Alririo ProDock Wireless Manager";
                TrayIcon.Icon = new Icon(Properties.Resources.icon_64x64, 40, 40);
                TrayIcon.ContextMenu = TrayMenu;
                TrayIcon.Visible = false;
                TrayIcon.Click += TrayIcon_Click;

                AppVersion = string.Format("Version: {0}", Application.ProductVersion.Insert(0, "v"));
                labVersion.Text = AppVersion;
                fmMainLog.Info("AppVersion=" + AppVersion);

                WifiConnect = new fmWifiConnect(fmMainForm);
                // Posted instead of called, so ShowWiFi runs from the message loop after Load
                // hands control back, not in the middle of these steps.
                this.BeginInvoke(new MethodInvoker(ShowWiFi));

                // Single-instance check: if another process with this assembly's name exists, this
                // one exits. The check runs after the tray icon and the WiFi window are created,
                // so those end with the process.
                if (Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name).Length > 1)
                {
                    Environment.Exit(0);
                }

                ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);

                DockStation[] chkAllStations = null;
                DockStation chkStation = null;
                string chkLinkSsid = string.Empty;
                bool needRetry = true;
                int tryCount = 0;
                int chkCount = 0;
                bool isNeedDock = false;
                string needDockSsid = string.Empty;

                // Already-docked check. If the connected SSID matches a discovered dock that
                // reports IsDocked, the station is undocked, the services are restarted, and
                // isNeedDock records that it must be docked again below. Failures here are logged
                // and startup continues.
                try
                {
                    chkLinkSsid = WiFiManager.GetCurrentConnectedSSID();
                    chkAllStations = await DockManager.DiscoverDocksAsync();
                    Parse11adServer(chkAllStations);
                    // The raw discovery array is parsed and then replaced with the copy that
                    // CopyDockStationScanResult returns. Later code uses only the copy.
                    chkAllStations = CopyDockStationScanResult();
                    chkCount = chkAllStations.Length;
                    if (chkCount != 0)
                    {
                        for (int i = 0; i < chkCount; i++)
                        {
                            // The first station whose chosen network name equals the connected
                            // SSID wins. With no match, chkStation stays null and nothing is
                            // undocked.
                            if (chkAllStations[i].ChosenNetworkEntry.Name == chkLinkSsid)
                            {
                                chkStation = chkAllStations[i];
                                break;
                            }
                        }

                        if (chkStation != null && chkStation.IsDocked)
                        {
                            fmMainLog.Debug("Already docked when utility startup (do undock)");
                            isNeedDock = true;
                            needDockSsid = chkLinkSsid;
                            await DockManager.UnDockAllAsync(chkStation, true);

                            TimeSpan serviceTimeout = TimeSpan.FromMilliseconds(5000);

                            // The display service is restarted only below the version threshold.
                            // The docking service further down is restarted on every OS version.
                            if (!is_wind10_RS1())
                            {
                                fmMainLog.Debug("Already docked when utility startup (restart displaylink)");
                                ServiceController displayLinkService = new ServiceController("displaylinkservice");

                                needRetry = true;
                                tryCount = 0;
                                // Up to three attempts, each waiting up to 5 seconds for Stopped.
                                // A WaitForStatus timeout throws, so it counts as a failed
                                // attempt. After three failures the code moves on.
                                while (needRetry && tryCount < 3)
                                {
                                    try
                                    {
                                        tryCount++;
                                        displayLinkService.Stop();
                                        displayLinkService.WaitForStatus(ServiceControllerStatus.Stopped, serviceTimeout);
                                        if (displayLinkService.Status == ServiceControllerStatus.Stopped)
                                        {
                                            needRetry = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        needRetry = true;
                                        fmMainLog.Error("Stop DisplayLink service fail", ex);
                                    }
                                }

                                needRetry = true;
                                tryCount = 0;
                                // Same three-attempt pattern for starting the service. It runs
                                // even if the stop loop gave up.
                                while (needRetry && tryCount < 3)
                                {
                                    try
                                    {
                                        tryCount++;
                                        displayLinkService.Start();
                                        displayLinkService.WaitForStatus(ServiceControllerStatus.Running, serviceTimeout);
                                        if (displayLinkService.Status == ServiceControllerStatus.Running)
                                        {
                                            needRetry = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        needRetry = true;
                                        fmMainLog.Error("Start DisplayLink service fail", ex);
                                    }
                                }
                            }

                            fmMainLog.Debug("Already docked when utility startup (restart docking service)");
                            ServiceController dockingService = new ServiceController("dockingservice");

                            needRetry = true;
                            tryCount = 0;
                            // The docking service stop and start use the same pattern: three
                            // attempts of up to 5 seconds each, and the start runs even if the
                            // stop never succeeded.
                            while (needRetry && tryCount < 3)
                            {
                                try
                                {
                                    tryCount++;
                                    dockingService.Stop();
                                    dockingService.WaitForStatus(ServiceControllerStatus.Stopped, serviceTimeout);
                                    if (dockingService.Status == ServiceControllerStatus.Stopped)
                                    {
                                        needRetry = false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    needRetry = true;
                                    fmMainLog.Error("Stop Docking service fail", ex);
                                }
                            }

                            needRetry = true;
                            tryCount = 0;
                            while (needRetry && tryCount < 3)
                            {
                                try
                                {
                                    tryCount++;
                                    dockingService.Start();
                                    dockingService.WaitForStatus(ServiceControllerStatus.Running, serviceTimeout);
                                    if (dockingService.Status == ServiceControllerStatus.Running)
                                    {
                                        needRetry = false;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    needRetry = true;
                                    fmMainLog.Error("Start Docking service fail", ex);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    fmMainLog.Error("Check already docking procedure fail", ex);
                }

                // Picks a display device from the WMI PnP list. Its ID must contain DISPLAY but
                // not BASICDISPLAY, and when several match, the last one enumerated is kept in
                // FirstScreenName.
                ManagementObjectSearcher pnpSearcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
                foreach (ManagementObject device in pnpSearcher.Get())
                {
                    string pnpDeviceId = device["PNPDeviceID"].ToString();
                    if (!pnpDeviceId.Contains("BASICDISPLAY") && pnpDeviceId.Contains("DISPLAY"))
                    {
                        FirstScreenName = (string)device["PNPDeviceID"];
                    }
                }

                USBDeviceInfo.InitUsbInfo();

                // Resets the scan state so the re-dock loop starts from nothing.
                int retryCount = 0;
                chkAllStations = null;
                chkStation = null;
                chkCount = 0;
                // Re-dock loop with at most ten passes, since the eleventh increment breaks out. A
                // pass that finds no docks or no matching SSID waits 500 ms and tries again. The
                // first pass that finds the SSID docks and leaves the loop, whatever the dock
                // result.
                if (isNeedDock)
                {
                    fmMainLog.Debug("Re-dock to " + needDockSsid);
                    while (true)
                    {
                        retryCount++;
                        if (retryCount > 10)
                        {
                            break;
                        }

                        chkAllStations = await DockManager.DiscoverDocksAsync();
                        Parse11adServer(chkAllStations);
                        chkAllStations = CopyDockStationScanResult();
                        chkCount = chkAllStations.Length;
                        if (chkCount == 0)
                        {
                            await Task.Delay(500);
                            continue;
                        }

                        for (int i = 0; i < chkCount; i++)
                        {
                            if (chkAllStations[i].ChosenNetworkEntry.Name == needDockSsid)
                            {
                                chkStation = chkAllStations[i];
                                break;
                            }
                        }

                        if (chkStation != null)
                        {
                            DockResult dockResult = await DockManager.DockAllAsync(chkStation);
                            // Success and AlreadyDocked both count as done. Otherwise two more
                            // tries follow, one second apart, for three in all, and a third
                            // failure is only logged.
                            if (dockResult.Result != DockError.Success && dockResult.Result != DockError.AlreadyDocked)
                            {
                                fmMainLog.Error(string.Format("DockAllAsync fail, Error : {0}", dockResult.Result.ToString()));
                                await Task.Delay(1000);
                                dockResult = await DockManager.DockAllAsync(chkStation);
                                if (dockResult.Result != DockError.Success && dockResult.Result != DockError.AlreadyDocked)
                                {
                                    fmMainLog.Error(string.Format("DockAllAsync fail again, Error : {0}", dockResult.Result.ToString()));
                                    await Task.Delay(1000);
                                    dockResult = await DockManager.DockAllAsync(chkStation);
                                    if (dockResult.Result != DockError.Success && dockResult.Result != DockError.AlreadyDocked)
                                    {
                                        fmMainLog.Error(string.Format("DockAllAsync fail again 2, Error : {0}", dockResult.Result.ToString()));
                                    }
                                }
                                else
                                {
                                    fmMainLog.Error("DockAllAsync success");
                                }
                            }

                            string stationName = chkStation.ChosenNetworkEntry.Name;
                            // Auto-dock defaults to on unless the per-SSID dictionary holds an
                            // entry for this station.
                            bool autoDock = true;
                            if (WiFiAutoConnectDictionary.ContainsKey(stationName))
                            {
                                autoDock = WiFiAutoConnectDictionary[stationName].AutoConnect;
                            }

                            // An existing profile is renamed to the SSID if needed. Without one, a
                            // new profile is built from the station with hot plug on and both
                            // names set to the SSID. Either way the auto-dock flag is set, and the
                            // UpdateDockProfile call below saves the profile.
                            Profile profile = DockManager.GetDockProfile(chkStation);
                            if (profile != null)
                            {
                                if (profile.ProfileName != stationName)
                                {
                                    profile.ProfileName = stationName;
                                }
                                profile.IsEnabledAutoDock = autoDock;
                            }
                            else
                            {
                                profile = DockManager.UpdateDockProfile(chkStation);
                                profile.IsEnabledHotPlug = true;
                                profile.DockName = profile.ProfileName = stationName;
                                profile.IsEnabledAutoDock = autoDock;
                            }
                            profile = DockManager.UpdateDockProfile(profile);
                            break;
                        }

                        await Task.Delay(500);
                    }
                }

                // Final discovery to find the station for the current link. CurrentConnectStation
                // stays null when the interface is not connected or no dock matches.
                CurrentConnectStation = null;
                DockStation[] allStations = await DockManager.DiscoverDocksAsync();
                Parse11adServer(allStations);
                allStations = CopyDockStationScanResult();
                int count = allStations.Length;

                // USB and display state is read only when the 11ad interface state captured at the
                // start is Connected.
                if (WlanInterfaceState == Wlan.WlanInterfaceState.Connected)
                {
                    await GetUsbInfoFromDockd();
                    for (int i = 0; i < count; i++)
                    {
                        if (WiFiManager.CurrentLinkSsid == allStations[i].ChosenNetworkEntry.Name)
                        {
                            CurrentConnectStation = allStations[i];
                            // The second argument to GetAllUsbDevicesFromStation is true when the
                            // matched station is not docked and false when it is.
                            if (!CurrentConnectStation.IsDocked)
                            {
                                GetAllUsbDevicesFromStation(CurrentConnectStation, true);
                                break;
                            }
                            GetAllUsbDevicesFromStation(CurrentConnectStation, false);
                            break;
                        }
                    }
                    CheckUsbDeviceExist();
                    GetDisplayCount();
                    UpdateDisplayPortStatus();
                }

                // The WiFi list is refreshed only when at least one dock was found.
                if (WifiConnect != null && count > 0)
                {
                    WifiConnect.UcWifiConnect.UpdateWiFiList();
                }

                // The refresh thread starts only after the startup state is built, and the connect
                // dialog closes once it is running.
                StartAutoRefreshThread();
                CloseConnectDialog();
            }
            catch (Exception ex)
            {
                CloseConnectDialog();
                fmMainLog.Error("Alririo ProDock client initial fail", ex);
            }
        }

        /// <summary>
        /// Logs exceptions that reach the AppDomain from any thread. It only logs and does not keep
        /// the process from ending.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Exception ex = (Exception)args.ExceptionObject;
            fmMainLog.Error("Unhandled exception: ", ex);
        }

        /// <summary>
        /// Volume callback. It converts the master volume to 0..100, or 0 when muted, and maps that
        /// onto the track bar in steps of five, rounding up. Example: 73 gives (73+4)/5 = 15, 100
        /// gives 20, and 1 gives 1. Controls are updated through Invoke because the callback may
        /// arrive off the UI thread.
        /// </summary>
        private void AudioEndpointVolume_OnVolumeNotification(AudioVolumeNotificationData data)
        {
            if (data.Muted)
            {
                DefaultVolumeValue = 0;
            }
            else
            {
                DefaultVolumeValue = (int)(data.MasterVolume * 100f);
            }

            tbAudio.Invoke(new MethodInvoker(() =>
            {
                tbAudio.Value = (DefaultVolumeValue + 4) / 5;
            }));

            // A zero value, whether from mute or from 0%, shows the muted icon and returns early.
            // Any other value shows the normal icon.
            if (DefaultVolumeValue == 0)
            {
                btnVol.Invoke(new MethodInvoker(() =>
                {
                    btnVol.Image = Properties.Resources.Home_audio_icon02;
                }));
                return;
            }

            btnVol.Invoke(new MethodInvoker(() =>
            {
                btnVol.Image = Properties.Resources.Home_audio_icon;
            }));
        }

        /// <summary>
        /// Closing the form ends the whole process, including the background refresh thread.
        /// </summary>
        private void fmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Starts AutoRefreshThread on a background thread so it does not keep the process alive.
        /// If starting throws, it waits one second and calls itself again, with no limit on
        /// attempts.
        /// </summary>
        public void StartAutoRefreshThread()
        {
            try
            {
                fmMainLog.Info("+++++ Starting AutoRefreshThread +++++");
                RefreshThread = new Thread(new ThreadStart(AutoRefreshThread));
                RefreshThread.Name = "RefreshStationThread";
                RefreshThread.IsBackground = true;
                RefreshThread.Start();
            }
            catch (Exception ex)
            {
                fmMainLog.Error("Start AutoRefreshThread fail", ex);
                Thread.Sleep(1000);
                StartAutoRefreshThread();
            }
        }

        private void TrayIcon_Click(object sender, EventArgs e)
        {
            OnShow(sender, e);
        }

        private void fmMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Each offset is the negated click point, adjusted by the frame border and caption
                // sizes plus fixed corrections. Example with a 4x4 border and a 23-pixel caption:
                // a click at (100, 20) gives (-100-4+4, -20-23-4+30) = (-100, -17).
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width + 4;
                yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height + 30;
                FormMoveOffset = new Point(xOffset, yOffset);
                FormMoveFlag = true;
            }
        }

        private void fmMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FormMoveFlag = false;
            }
        }

        private void fmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the form to the cursor position plus the stored offset. This needs the left
            // button still down and a drag that MouseDown started.
            if (e.Button == MouseButtons.Left && FormMoveFlag)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(FormMoveOffset.X, FormMoveOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Lets other windows place this form at a given screen point.
        /// </summary>
        public void Move_fmMain(Point Location)
        {
            this.Location = Location;
        }

        /// <summary>
        /// Keeps the connect dialog aligned with this form whenever it moves.
        /// </summary>
        private void fmMain_Move(object sender, EventArgs e)
        {
            if (dlgConnect != null)
            {
                dlgConnect.MoveLocation(Location, this.Width, this.Height);
            }
        }

        /// <summary>
        /// Acts only when hide-on-close is set and WifiConnect is null. Losing focus while already
        /// hidden shows the tray icon and a one-second balloon. Losing focus while visible in the
        /// Normal state hides the tray icon.
        /// </summary>
        private void fmMain_Deactivate(object sender, EventArgs e)
        {
            if (HideProgramWhenClose && WifiConnect == null)
            {
                if (!this.Visible)
                {
                    TrayIcon.Visible = true;
                    TrayIcon.ShowBalloonTip(1000);
                    this.Hide();
                    return;
                }
                if (WindowState == FormWindowState.Normal)
                {
                    TrayIcon.Visible = false;
                }
            }
        }

        /// <summary>
        /// Posts MiInitialComponent to the UI thread without waiting, so worker threads can call
        /// it. fmMain_Load must have assigned the delegate, and the form's handle must exist,
        /// first.
        /// </summary>
        public void UpdateInitialComponent()
        {
            this.BeginInvoke(MiInitialComponent, null);
        }
    }
}
