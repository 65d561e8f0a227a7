/*
 * A borderless settings window with a left menu column and a right content panel. Load fills the
 * left FlowLayoutPanel with UCSubMenu entries and the right one with content user controls. A
 * click on a left entry highlights it and moves the right control whose Name contains that entry's
 * Name to child position 0. Apply buttons copy values into static fields on fmMain or into cached
 * WebRequest objects and then save or post them. PressBack decides whether closing the window ends
 * the whole process or only returns to fmMain.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using log4net;
using System.Management;
using System.Reflection;
using Microsoft.Win32;
using ZalvoRio.Properties;

namespace ZalvoRio
{
    public partial class fmSetting : Form
    {
        /// <summary>
        /// True only between a left-button MouseDown and the matching MouseUp; MouseMove drags the
        /// window only while it is set.
        /// </summary>
        private bool FormMoveFlag = false;
        /// <summary>
        /// Static, so all instances share one value. It holds the negated click point plus frame
        /// corrections, and is added to the screen cursor position to get the new Location.
        /// </summary>
        private static Point FormMoveOffset;
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// OR'd into the window style in CreateParams so this borderless form still gets
        /// minimize-box behaviour.
        /// </summary>
        private const Int32 WS_MINIMIZEBOX = 0x00020000;
        /// <summary>
        /// OR'd into the window class style in CreateParams so the window receives double-click
        /// messages.
        /// </summary>
        private const Int32 CS_DBLCLKS = 8;

        /// <summary>
        /// The logger is named after fmMain, so entries from this form are filed under fmMain's
        /// logger.
        /// </summary>
        private static readonly ILog fmMainLog = LogManager.GetLogger(typeof(fmMain));

        /// <summary>
        /// Created with the form. SystemConfig, PhyRate and DockProfile are added to the right
        /// panel on Load; WiFi11adConfig and Samba are only read by the Router_11Ad and Samba apply
        /// handlers.
        /// </summary>
        private UCSystemConfig SystemConfig = new UCSystemConfig();
        private UC11adConfig WiFi11adConfig = new UC11adConfig();
        private UCSamba Samba = new UCSamba();
        private UCSignal PhyRate = new UCSignal();
        private UC11adProfile DockProfile = new UC11adProfile();
        /// <summary>
        /// Built in the constructor rather than here because it needs the device version string.
        /// </summary>
        private UCAbout About;
        /// <summary>
        /// Position of the left entry to highlight on Load: 0 system config, 1 phy rate, 2 wifi
        /// profile, 3 about, following the AddLeftMenuItem order in fmSetting_Load.
        /// </summary>
        private int ActivePage;
        /// <summary>
        /// Set by picBack_Click just before Close; fmSetting_FormClosing reads it to choose between
        /// ending the process and releasing fmMain.setting.
        /// </summary>
        private bool PressBack = false;
        private const int CSIDL_COMMON_STARTUP = 0x0018;
        /// <summary>
        /// Held for the whole body of UCSubMenu_Click, so two clicks cannot interleave their
        /// highlight and reorder passes.
        /// </summary>
        private object SubMenuLock = new Object();

        // Retrieves the path of the specified folder.
        [DllImport("shell32.dll")]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, Int32 nFolder, bool fCreate);

        /**
          * @brief        add CS_DBLCLKS for form can capture define MouseDown event  
          *               reference from https://www.codeproject.com/Articles/426608/Extend-Winforms-to-capture-MouseDown-event-o
          *               
          * @param   void
          * @return  void
          */
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters each time the handle is created, so the two
                // flags are added on top of the form's normal style.
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_MINIMIZEBOX;
                cp.ClassStyle |= CS_DBLCLKS;
                return cp;
            }
        } // CreateParams

        /// <summary>
        /// Stores the requested page for Load and builds the About page with the version reported
        /// in WebRequest.SysInfoData. If no system info has arrived yet, About gets an empty
        /// string.
        /// </summary>
        public fmSetting(int activePage)
        {
            InitializeComponent();

            ActivePage = activePage;

            if (WebRequest.SysInfoData.system != null)
            {
                About = new UCAbout(WebRequest.SysInfoData.system.sysinfo.version);
            }
            else
            {
                About = new UCAbout("");
            }
        }

        /// <summary>
        /// The order of the four AddLeftMenuItem calls fixes the indexes used by
        /// ActiveLeftMenuItem. ActiveLeftMenuItem runs last because it needs the left entries to
        /// index and the right controls to search by name.
        /// </summary>
        private void fmSetting_Load(object sender, EventArgs e)
        {
            labVersion.Text = fmMain.AppVersion;

            // init left submenu  
            AddLeftMenuItem(Resources.MENU_SYS_CONFIG, Resources.MENU_SYS_CONFIG_NAME);
            AddLeftMenuItem(Resources.MENU_PHY_RATE, Resources.MENU_PHY_RATE_NAME);
            AddLeftMenuItem(Resources.MENU_WIFI_PROFILE, Resources.MENU_WIFI_PROFILE_NAME);
            AddLeftMenuItem(Resources.MENU_ABOUT, Resources.MENU_ABOUT_NAME);

            // btn Event
            SystemConfig.btnApply.Click += SystemConfig_btnApply_Click;
            DockProfile.btnApply.Click += WifiProfile_btnApply_Click;
            About.btnUpdate.Click += About_btnUpdate_Click;

            // init right submenu
            flpRightSubMenu.Controls.Add(SystemConfig);
            flpRightSubMenu.Controls.Add(PhyRate);
            flpRightSubMenu.Controls.Add(DockProfile);
            flpRightSubMenu.Controls.Add(About);

            // active active  
            ActiveLeftMenuItem(ActivePage);
        } // fmSetting_Load

        /// <summary>
        /// Unless the back image started the close, Environment.Exit(0) ends the whole process,
        /// including the hidden fmMain. After a back press, only fmMain's reference to this form is
        /// set to null.
        /// </summary>
        private void fmSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!PressBack)
            {
                Environment.Exit(0);
            }
            else
            {
                fmMain.setting = null;
            }
        }

        /// <summary>
        /// Saves the cursor offset used while dragging. Example: a click at (100,10) with frame
        /// border 4x4 and caption height 23 gives x = -100-4+4 = -100 and y = -10-23-4+30 = -7.
        /// </summary>
        private void fmSetting_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width + 4;
                yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height + 30;
                FormMoveOffset = new Point(xOffset, yOffset);
                FormMoveFlag = true;
            }
        }

        /// <summary>
        /// Adds the saved offset to the screen cursor; with the cursor at (500,300) and offset
        /// (-100,-7) the point is (400,293). fmMain is moved to that same point before this form.
        /// </summary>
        private void fmSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FormMoveFlag)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(FormMoveOffset.X, FormMoveOffset.Y);
                fmMain.fmMainForm.Move_fmMain(mousePos);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Ends the drag; later moves without a new left MouseDown no longer move the window.
        /// </summary>
        private void fmSetting_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FormMoveFlag = false;
            }
        }

        /// <summary>
        /// The entry's Name is CtlName, while its label shows labName. Both the entry and its inner
        /// label route to UCSubMenu_Click, so the sender there is either a UCSubMenu or a Label.
        /// </summary>
        private void AddLeftMenuItem(string labName, string CtlName)
        {
            UCSubMenu submenu = new UCSubMenu(labName);
            submenu.Name = CtlName;
            submenu.Click += UCSubMenu_Click;
            submenu.labMenuName.Click += UCSubMenu_Click;
            flpLeftSubMenu.Controls.Add(submenu);
        }

        /// <summary>
        /// First marks every left entry normal and highlights the one whose label text matches the
        /// clicked item, recording its Name in DestUC. Then it reorders the right panel. Any
        /// exception, including a failed cast, is logged and the click is dropped.
        /// </summary>
        private void UCSubMenu_Click(object sender, EventArgs e)
        {
            string DestUC = string.Empty;
            try
            {
                lock(SubMenuLock)
                { 
                    // A sender whose Name is one of the menu names is treated as a UCSubMenu
                    // entry. Any other sender is cast to Label, which is the entry's inner
                    // labMenuName.
                    if (((Control)sender).Name == Resources.MENU_SYS_CONFIG_NAME ||
                        ((Control)sender).Name == Resources.MENU_ROUTER_CONFIG_NAME || 
                        ((Control)sender).Name == Resources.MENU_SAMBA_ACCOUNT_NAME ||
                        ((Control)sender).Name == Resources.MENU_PHY_RATE_NAME || 
                        ((Control)sender).Name == Resources.MENU_WIFI_PROFILE_NAME || 
                        ((Control)sender).Name == Resources.MENU_ABOUT_NAME)
                    {
                        // change background
                        UCSubMenu con_Parent = (UCSubMenu)sender;
                        foreach (Control con in flpLeftSubMenu.Controls)
                        {
                            ((UCSubMenu)con).BackgroundImage = Resources.Menu;
                            ((UCSubMenu)con).labMenuName.ForeColor = Color.FromArgb(204, 204, 204);
                            // Matching is by label text, not by reference. If two entries shared a
                            // text, both would be highlighted and DestUC would hold the later
                            // one's Name.
                            if (((UCSubMenu)con).labMenuName.Text == con_Parent.labMenuName.Text)
                            {
                                ((UCSubMenu)con).BackgroundImage = Resources.Menu_focus;
                                DestUC = ((UCSubMenu)con).Name;
                                ((UCSubMenu)con).labMenuName.ForeColor = Color.FromArgb(155, 215, 30);
                            }
                        }
                    }
                    else
                    {
                        Label labName = (Label)sender;
                        foreach (Control con in flpLeftSubMenu.Controls)
                        {
                            ((UCSubMenu)con).BackgroundImage = Resources.Menu;
                            ((UCSubMenu)con).labMenuName.ForeColor = Color.FromArgb(204, 204, 204);
                            // Same pass as the branch above, but it compares against the clicked
                            // label's own text.
                            if (((UCSubMenu)con).labMenuName.Text == labName.Text)
                            {
                                ((UCSubMenu)con).BackgroundImage = Resources.Menu_focus;
                                DestUC = ((UCSubMenu)con).Name;
                                ((UCSubMenu)con).labMenuName.ForeColor = Color.FromArgb(155, 215, 30);
                            }
                        }
                    }

                    // Change right submenu
                    if (!string.IsNullOrEmpty(DestUC))
                    {
                        // If no entry matched, DestUC stays empty and the right panel is left as
                        // it was. The comparison ignores case and only needs DestUC to appear
                        // somewhere inside the control's Name.
                        foreach (Control con in flpRightSubMenu.Controls)
                        {
                            if (con.Name.ToLower().Contains(DestUC.ToLower()))
                            {
                                flpRightSubMenu.Controls.SetChildIndex(con, 0);
                                // Stops at the first right control that matches, so only one
                                // control is moved to position 0.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                fmMainLog.Error("Click sub-menu fail", ex);
            }
        }

        /// <summary>
        /// Same highlighting as UCSubMenu_Click, but chosen by position. An Index outside
        /// 0..Count-1 leaves every entry normal and the right panel unchanged. There is no break,
        /// so each matching right control is moved to 0 in turn and the last match ends up first.
        /// </summary>
        private void ActiveLeftMenuItem(int Index)
        {
            string Name = string.Empty;
            for (int i = 0; i < flpLeftSubMenu.Controls.Count; i++)
            {
                if (i == Index)
                {
                    // change to focus
                    flpLeftSubMenu.Controls[i].BackgroundImage = Resources.Menu_focus;
                    ((UCSubMenu)flpLeftSubMenu.Controls[i]).labMenuName.ForeColor = Color.FromArgb(155, 215, 30);
                    Name = ((UCSubMenu)flpLeftSubMenu.Controls[i]).Name;

                    //// Change right submenu
                    foreach (Control con in flpRightSubMenu.Controls)
                    {
                        if (con.Name.ToLower().Contains(Name.ToLower()))
                        {
                            flpRightSubMenu.Controls.SetChildIndex(con, 0);
                        }
                    }
                }
                else
                {
                    // change to normal 
                    flpLeftSubMenu.Controls[i].BackgroundImage = Resources.Menu;
                    ((UCSubMenu)flpLeftSubMenu.Controls[i]).labMenuName.ForeColor = Color.FromArgb(204, 204, 204);
                }
            }
        }

        private void About_btnUpdate_Click(object sender, EventArgs e)
        {
            // This handler only swaps the button image; nothing else happens here.
            About.btnUpdate.Image = Resources.Btn;
        }

        private void WifiProfile_btnApply_Click(object sender, EventArgs e)
        {
            // Sends the whole fmMain.AllDockProfiles collection to the dock manager; this handler
            // reads no values from the DockProfile control.
            fmMain.DockManager.UpdateDockProfile(fmMain.AllDockProfiles);
        }


        /// <summary>
        /// Stops with a message box if no SSID is connected or if either text field is empty. It
        /// then edits the cached WebRequest.ApplicationSamba in place and posts it. If that cache
        /// is null, nothing is sent and no message is shown.
        /// </summary>
        private void Samba_btnApply_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(WiFiManager.GetCurrentConnectedSSID()))
            {
                MessageBox.Show("Please connect to Alririo ProDock first!");
                return;
            }

            if (string.IsNullOrEmpty(Samba.txtEntryName.Text))
            {
                MessageBox.Show("The Entry Name could not be empty!");
                return;
            }

            if (string.IsNullOrEmpty(Samba.txtWorkgroup.Text))
            {
                MessageBox.Show("The Workgroup Name could not be empty!");
                return;
            }


            if (WebRequest.ApplicationSamba != null)
            {
                WebRequest.ApplicationSamba.application.samba.entry_name = Samba.txtEntryName.Text;
                WebRequest.ApplicationSamba.application.samba.workgroup = Samba.txtWorkgroup.Text;

                // Index 0 of the access-level box means read_only "yes"; every other index means
                // "no".
                if (Samba.cbAccessLevel.SelectedIndex == 0)
                    WebRequest.ApplicationSamba.application.samba.read_only = "yes";
                else
                    WebRequest.ApplicationSamba.application.samba.read_only = "no";

                // Index 0 allows guests and leaves users untouched; any other index sets a fixed
                // user list and turns guest access off.
                if (Samba.cbUsers.SelectedIndex == 0)
                    WebRequest.ApplicationSamba.application.samba.guest_ok = "yes";
                else
                {
                    WebRequest.ApplicationSamba.application.samba.users = "admin,host,user";
                    WebRequest.ApplicationSamba.application.samba.guest_ok = "no";
                }

                bool ret = WebRequest.PostSambaData(WebRequest.ApplicationSamba.application.samba);

                System.Windows.Forms.Cursor.Current = Cursors.Default;
                if (!ret)
                {
                    MessageBox.Show("Change Samba account fail!", "Error");
                }
            }
        }

        private void Router_11Ad_btnApply_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the connection and SSID checks, and Cursors.Default is
            // restored only after a post.
            Cursor.Current = Cursors.WaitCursor;
            if (string.IsNullOrEmpty(WiFiManager.GetCurrentConnectedSSID()))
            {
                MessageBox.Show("Please connect to Alririo ProDock first!");
                return;
            }

            if (string.IsNullOrEmpty(WiFi11adConfig.txtSsid.Text))
            {
                MessageBox.Show("The ssid could not be empty!", "Error");
                return;
            }

            if (WebRequest.WirelessAd != null)
            {
                // Writes the SSID and key into the cached WirelessAd object and posts it as
                // WIRELESS_AD. The key may be empty; only the SSID is checked.
                WebRequest.WirelessAd.wifi.ad.ssid = WiFi11adConfig.txtSsid.Text;
                WebRequest.WirelessAd.wifi.ad.key = WiFi11adConfig.txtKey.Text;

                bool ret = WebRequest.PostWirelessData(WIRELESS_TYPE.WIRELESS_AD, WebRequest.WirelessAd.wifi.ad);
                Cursor.Current = Cursors.Default;
                if (!ret)
                {
                    MessageBox.Show("Set 802.11ad fail!", "Error");
                }
            }
        } 

        public static string GetStartUpPath()
        {
            // A 260-character buffer, the classic Windows MAX_PATH. The bool result of the call is
            // not checked, so the method returns whatever text the call left in the buffer.
            StringBuilder path = new StringBuilder(260);
            SHGetSpecialFolderPath(IntPtr.Zero, path, CSIDL_COMMON_STARTUP, false);
            return path.ToString();
        }


        private void SystemConfig_btnApply_Click(object sender, EventArgs e)
        {
            
            // app startup
            string VBS_Name = "AlririoProDockStartUp.vbs";
            // Points at a fixed script name inside the all-users Startup folder returned by
            // GetStartUpPath.
            string VBS_Path = GetStartUpPath();
            VBS_Path += "\\";
            VBS_Path += VBS_Name;

            // The single = is an assignment: it stores the checkbox value in fmMain and then tests
            // it. If a script already exists, it is kept unchanged, even if the exe has moved.
            if ((fmMain.LaunchProgramWhenStart = SystemConfig.LaunchProgramWhenStart))
            {
                if (File.Exists(VBS_Path) == false)
                {
                    using (StreamWriter sw = File.CreateText(VBS_Path))
                    {
                        sw.WriteLine("Set WshShell = CreateObject(\"WScript.Shell\")");
                        sw.WriteLine("Set fso = CreateObject(\"Scripting.FileSystemObject\")");

                        string fileVBSContent;
                        string fileVBSContent2 = "If (fso.FileExists(\"";

                        // ProcessName has no extension, so ".exe" is appended. For an exe at
                        // C:\App\Tool.exe this line reads If (fso.FileExists("C:\App\Tool.exe"))
                        // Then.
                        fileVBSContent2 += Application.StartupPath;
                        fileVBSContent2 += "\\";
                        fileVBSContent2 += System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                        fileVBSContent2 += ".exe";
                        fileVBSContent2 += "\")) Then";

                        sw.WriteLine(fileVBSContent2);
                        // Chr(34) wraps the path in double quotes so spaces in it survive. The
                        // trailing 0 is WshShell.Run's window style and starts the program with a
                        // hidden window.
                        fileVBSContent = "WshShell.Run chr(34) & \"";
                        fileVBSContent += Application.StartupPath;
                        fileVBSContent += "\\";
                        fileVBSContent += System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                        fileVBSContent += ".exe";
                        fileVBSContent += "\" & Chr(34), 0";
                        sw.WriteLine(fileVBSContent);

                        sw.WriteLine("End If");
                        sw.WriteLine("Set WshShell = Nothing");

                    }
                }
            }
            else
            {
                // When the option is off, removes the script so the program no longer starts from
                // the Startup folder.
                if (File.Exists(VBS_Path) == true)
                    File.Delete(VBS_Path);
            }

            fmMain.NotShowDockClientWhenStart = SystemConfig.NotShowDockClientWhenStart;
            
            // HideProgramWhenClose
            fmMain.HideProgramWhenClose = SystemConfig.HideProgramWhenClose;

            fmMain.AutoConnect = SystemConfig.AutoConnect;

            // Runs only after all four fmMain flags have been assigned, so it sees the complete
            // new settings.
            fmMain.WriteSystemParameters();

        }

        /// <summary>
        /// While fmMain reports an open dialog, the method polls every 500 ms on a worker task so
        /// the UI thread stays responsive. PressBack is set before Close so FormClosing does not
        /// end the process.
        /// </summary>
        private async void picBack_Click(object sender, EventArgs e)
        {
            while (fmMain.GetDialogExist())
                await Task.Factory.StartNew(() => { Thread.Sleep(500); });
            fmMain.BtnHomeAutoDock();

            PressBack = true;

            fmMain.fmMainForm.Show();
            // Minimizing and then restoring fmMain un-minimizes it and brings it forward before
            // BringToFront.
            fmMain.fmMainForm.WindowState = FormWindowState.Minimized;
            fmMain.fmMainForm.WindowState = FormWindowState.Normal;
            fmMain.fmMainForm.BringToFront();
            
            // close control for phy rate
            PhyRate.StopPing = true;
            // Signals the phy-rate page to stop pinging and drops its thread reference. The 100 ms
            // pause that follows comes before the form is closed.
            PhyRate.PingThread = null;
            await Task.Factory.StartNew(() => { Thread.Sleep(100); });

            fmMain.setting.Close();
        }

        private void picBack_MouseLeave(object sender, EventArgs e)
        {
            picBack.Image = Resources.Back;
        }

        private void picBack_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the pressed image while the pointer moves over the control; MouseLeave puts
            // the normal image back.
            picBack.Image = Resources.Back_press;
        }

        private async void btnExit_Click(object sender, EventArgs e)
        {
            btnExit.Image = Resources.Close;

            // With HideProgramWhenClose set, the process keeps running: the tray icon appears with
            // a balloon timeout of 1000 ms and this form is only hidden. Otherwise
            // Environment.Exit(0) ends everything.
            if (fmMain.HideProgramWhenClose)
            {
                fmMain.TrayIcon.Visible = true;
                fmMain.TrayIcon.ShowBalloonTip(1000);
                this.Hide();
            }
            else
            {
                Environment.Exit(0);
            }
        }

        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            btnExit.Image = Resources.Close;
        }

        private void btnExit_MouseMove(object sender, MouseEventArgs e)
        {
            btnExit.Image = Resources.Close_press;
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            btnMin.Image = Resources.Minimize;
            // The minimize-box style added in CreateParams applies to this borderless form.
            this.WindowState = FormWindowState.Minimized; // 縮小至最內層
        }

        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.Image = Resources.Minimize;
        }

        private void btnMin_MouseMove(object sender, MouseEventArgs e)
        {
            btnMin.Image = Resources.Minimize_press;
        }

        /// <summary>
        /// Writes a Run value under HKEY_CURRENT_USER, named after the assembly, pointing at the
        /// assembly's file path. It returns true only if SetValue succeeds; exceptions go to the
        /// console and give false.
        /// </summary>
        public static bool AddApplicationToStartup()
        {
            bool ret = false;
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            try
            {
                Assembly curAssembly = Assembly.GetExecutingAssembly();
                string AppName = curAssembly.GetName().Name;
                string AppPath = curAssembly.Location;
                key.SetValue(AppName, AppPath);
                ret = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            // The key is closed after the try/catch whether or not SetValue threw.
            key.Close();
            return ret;
        }

        public static bool RemoveApplicationFromStartup()
        {
            bool ret = false;
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            try
            {
                string AppName = Assembly.GetExecutingAssembly().GetName().Name;
                // With throwOnMissingValue true, a missing value throws, is caught, and the method
                // returns false.
                key.DeleteValue(AppName, true);
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            key.Close();
            return ret;
        }
    }
}
