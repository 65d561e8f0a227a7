/*
 * Event handlers and helpers for the main window. The Refresh and Video Connect buttons rescan the
 * dock stations and pick the one whose connected 11ad network matches the current Wi-Fi SSID. They
 * then load its USB and Samba data from the dock's web server, recount the displays, and on
 * systems where is_wind10_RS1 is false restart displaylinkservice. One static connect dialog is
 * shared by every handler through dlgConnect and IsDialogExist. ShowConnectDialog must be paired
 * with CloseConnectDialog, and GetDialogExist reads that flag to stop a refresh from starting
 * while a dialog is open. The volume button and trackbar keep system volume, the icon and the
 * trackbar position in step, with one trackbar step equal to five volume units. Other handlers
 * open folders, settings windows and Explorer, or swap hover images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.AccessControl;
using log4net;
using DockingManager;
using System.ServiceProcess;
using System.Management;
using Newtonsoft.Json.Serialization;
using System.Timers;

namespace ZalvoRio
{
    public partial class fmMain : Form
    {
        #region "Refresh"
        /// <summary>
        /// Returns at once while a connect dialog is open, so refreshes cannot overlap. Otherwise
        /// it reads dock status, selects the matching station, rebuilds the controls and loads that
        /// station's web data. It then closes the dialog and restarts the DisplayLink service. An
        /// exception in the scan is logged, and the dialog close and service restart still run.
        /// </summary>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetDialogExist())
                {
                    return;
                }

                fmMainLog.Debug("Manually click fmMain refresh button");
                ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);

                // Cleared before the scan, so when no station matches, the station-specific block
                // below is skipped and CurrentConnectStation stays null.
                CurrentConnectStation = null;
                var results = await DockManager.GetDockStatus();
                Parse11adServer(results);
                DockStation[] get_results = CopyDockStationScanResult();
                int list_size = get_results.Length;
                WiFiManager.CurrentLinkSsid = WiFiManager.GetCurrentConnectedSSID();
                for (int i = 0; i < list_size; i++)
                {
                    // A station is picked only if its chosen network is connected, is 11ad, has at
                    // least one device, and has the same name as the current SSID. The break keeps
                    // the first match in scan order.
                    if (get_results[i].ChosenNetworkEntry.IsConnected && get_results[i].ChosenNetworkEntry.Is11ad && get_results[i].Devices.Length > 0 && (WiFiManager.CurrentLinkSsid == get_results[i].ChosenNetworkEntry.Name))
                    {
                        CurrentConnectStation = get_results[i];
                        GetAllUsbDevicesFromStation(CurrentConnectStation, true);
                        break;
                    }
                }
                
                // Runs whether or not a station matched, so the controls are reset before any
                // station data is applied below.
                InitialComponent();

                if (CurrentConnectStation != null)
                {
                    // A second scan through DiscoverDocksAsync refreshes the parsed dock list
                    // before the USB data is pulled from the dock's web server.
                    results = await DockManager.DiscoverDocksAsync();
                    Parse11adServer(results);
                    get_results = CopyDockStationScanResult();
                    await GetUsbInfoFromDockd();
                    // The display count is taken after GetUsbInfoFromDockd so UpdateAllUsbStatus
                    // sees the current MonitorDisplayCount.
                    GetDisplayCount();
                    UpdateAllUsbStatus();
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("Refresh fail (Press refresh button)", exc);
            }

            // The dialog is closed by a named background thread, so this thread does not hold the
            // process open at exit. Video Connect instead calls CloseConnectDialog directly.
            new Thread(CloseConnectDialogThread)
            {
                Name = "CloseConnectDialog",
                IsBackground = true
            }.Start();

            if (!is_wind10_RS1())
            {
                bool bRetryUntilSuccess = true;
                int count = 0;
                // Each attempt waits up to 5000 ms for the service to reach the target state. With
                // three attempts per loop, the stop and start phases together can take about 30
                // seconds, and they run here on the UI thread.
                TimeSpan timeOut = TimeSpan.FromMilliseconds(5000);
                ServiceController displayLinkService = new ServiceController("displaylinkservice");

                // The loop ends on the first attempt that leaves the service Stopped, or after
                // three attempts. An exception from Stop or a timeout from WaitForStatus is logged
                // and counts as one attempt.
                while (bRetryUntilSuccess && count < 3)
                {
                    try
                    {
                        count++;
                        displayLinkService.Stop();
                        displayLinkService.WaitForStatus(ServiceControllerStatus.Stopped, timeOut);

                        if (displayLinkService.Status == ServiceControllerStatus.Stopped)
                        {
                            bRetryUntilSuccess = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        bRetryUntilSuccess = true;
                        fmMainLog.Error("Stop DisplayLink service fail", exc);
                    }
                }

                // Both values are reset for the start loop. The start is tried even when all three
                // stop attempts failed.
                bRetryUntilSuccess = true;
                count = 0;

                while (bRetryUntilSuccess && count < 3)
                {
                    try
                    {
                        count++;
                        // Same retry rule as the stop loop: at most three attempts, ending early
                        // once the status reads Running.
                        displayLinkService.Start();
                        displayLinkService.WaitForStatus(ServiceControllerStatus.Running, timeOut);

                        if (displayLinkService.Status == ServiceControllerStatus.Running)
                        {
                            bRetryUntilSuccess = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        bRetryUntilSuccess = true;
                        fmMainLog.Error("Start DisplayLink service fail", exc);
                    }
                }
            }
        }

        private void btnRefresh_MouseLeave(object sender, EventArgs e)
        {
            btnRefresh.BackgroundImage = global::ZalvoRio.Properties.Resources.Refresh;
        }

        /// <summary>
        /// MouseMove fires on every pointer move over the button, so the pressed image is set
        /// repeatedly while hovering. MouseLeave puts the normal image back.
        /// </summary>
        private void btnRefresh_MouseMove(object sender, MouseEventArgs e)
        {
            btnRefresh.BackgroundImage = global::ZalvoRio.Properties.Resources.Refresh_press;
        }
        #endregion

        #region "GetDisplayCount"
        /// <summary>
        /// Sets FirstDisplayExist when a Win32_PnPEntity whose PNPDeviceID contains DISPLAY but not
        /// BASICDISPLAY equals FirstScreenName. It counts Screen.AllScreens and adds one when that
        /// display is missing or there are fewer screens than results from the form's searcher.
        /// Example: two screens and no matching entity give a MonitorDisplayCount of 3.
        /// </summary>
        private void GetDisplayCount()
        {
            int iCount = 0;
            try
            {
                // Reset before the query, so a run that matches nothing leaves the flag false
                // instead of keeping an earlier true.
                FirstDisplayExist = false;
                ManagementObjectSearcher pnpSearcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");

                // WMI enumerates every PnP entity on the machine here, so this loop can be slow on
                // systems with many devices.
                foreach (ManagementObject device in pnpSearcher.Get())
                {
                    if (!device["PNPDeviceID"].ToString().Contains("BASICDISPLAY") && device["PNPDeviceID"].ToString().Contains("DISPLAY") && (FirstScreenName == (string)device["PNPDeviceID"]))
                    {
                        FirstDisplayExist = true;
                    }
                }

                foreach (Screen display in Screen.AllScreens)
                {
                    iCount++;
                }

                if (!FirstDisplayExist || iCount < searcher.Get().Count)
                {
                    iCount++;
                }

                // Written only at the end of the try. If any query throws, the error is logged and
                // MonitorDisplayCount keeps its previous value.
                MonitorDisplayCount = iCount;
            }
            catch (Exception exc)
            {
                fmMainLog.Error("GetDisplayCount fail", exc);
            }
        }
        #endregion

        #region "btnVol"
        /// <summary>
        /// When the button becomes visible, its icon is matched to the current mute state, because
        /// the volume may have changed while the button was hidden.
        /// </summary>
        private void btnVol_VisibleChanged(object sender, EventArgs e)
        {
            if (btnVol.Visible)
            {
                if (VolumeControl.IsMute())
                {
                    btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02;
                }
                else
                {
                    btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;
                }
            }
        }

        /// <summary>
        /// Toggles between a saved level and volume 0. Muting is done by setting volume 0, not by a
        /// separate mute flag. When VolumeControl.IsMute reports true, it restores
        /// CurrentVolumeValue. Otherwise it saves the current volume into both fields and sets
        /// volume and trackbar to 0.
        /// </summary>
        private void btnVol_Click(object sender, EventArgs e)
        {
            if (VolumeControl.IsMute())
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;

                // This only guards DefaultVolumeValue. The volume restored on the next line is
                // CurrentVolumeValue, which was saved when the button last muted.
                if (DefaultVolumeValue == 0)
                {
                    DefaultVolumeValue = 50;
                }

                VolumeControl.SetVolume(CurrentVolumeValue);
                // The trackbar holds volume divided by 5, rounded up. Example: a volume of 37
                // gives (37 + 4) / 5 = 8, and 0 stays 0.
                tbAudio.Value = (CurrentVolumeValue + 4) / 5;
            }
            else
            {
                // The level is saved before the volume is zeroed, so the next click can restore
                // it.
                CurrentVolumeValue = DefaultVolumeValue = VolumeControl.GetVolume();
                fmMainLog.Debug("SamXXXXXX-btnVol_Click DefaultVolumeValue=" + DefaultVolumeValue + ",CurrentVolumeValue=" + CurrentVolumeValue);
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02;
                VolumeControl.SetVolume(0);
                tbAudio.Value = 0;
            }
        }

        private void btnVol_MouseLeave(object sender, EventArgs e)
        {
            if (VolumeControl.IsMute())
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02;
            }
            else
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;
            }
        }

        private void btnVol_MouseMove(object sender, MouseEventArgs e)
        {
            if (VolumeControl.IsMute())
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02_press;
            }
            else
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon_press;
            }
        }
        #endregion

        #region "Audio"
        /// <summary>
        /// Guarded by picAux.Visible, so repeated calls change nothing. The audio picture, label
        /// colour, trackbar and volume button are shown as one group.
        /// </summary>
        private void EnableShowAudioIcon()
        {
            if (!picAux.Visible)
            {
                picAux.Image = global::ZalvoRio.Properties.Resources.Home_audio;
                picAux.Visible = true;
                labAux.ForeColor = Color.White;
                tbAudio.Visible = btnVol.Visible = true;
            }
        }

        /// <summary>
        /// The mirror of EnableShowAudioIcon. It hides the group and greys the label only when the
        /// picture is currently visible.
        /// </summary>
        private void DisableShowAudioIcon()
        {
            if (picAux.Visible)
            {
                picAux.Image = global::ZalvoRio.Properties.Resources.Home_aux;
                picAux.Visible = false;
                labAux.ForeColor = Color.Gray;
                tbAudio.Visible = btnVol.Visible = false;
            }
        }

        /// <summary>
        /// Shows the unmuted icon without checking the mute state, and positions the trackbar from
        /// DefaultVolumeValue with the same rounded-up division by 5.
        /// </summary>
        private void SetAudioValue()
        {
            btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;
            tbAudio.Value = (DefaultVolumeValue + 4) / 5;
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread, it re-enters itself through Invoke,
        /// which blocks the caller until the UI thread has run the update. The update then reads
        /// the system volume and refreshes icon and trackbar.
        /// </summary>
        private void UpdateAudioValue()
        {
            if (tbAudio.InvokeRequired)
            {
                MethodInvoker updateAction = delegate
                {
                    UpdateAudioValue();
                };

                tbAudio.Invoke(updateAction);
                return;
            }

            if (VolumeControl.IsMute())
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02;
                tbAudio.Value = 0;
            }
            else
            {
                // Only the unmuted branch refreshes DefaultVolumeValue. While muted, the stored
                // value is left untouched and only the trackbar drops to 0.
                DefaultVolumeValue = VolumeControl.GetVolume();
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;
                tbAudio.Value = (DefaultVolumeValue + 4) / 5;
            }
        }

        /// <summary>
        /// Turns the trackbar position back into volume by multiplying by 5, so position 8 sets
        /// volume 40. Position 0 shows the muted icon. CurrentVolumeValue is not changed here, so a
        /// later unmute by the button restores the level saved when it last muted.
        /// </summary>
        private void tbAudio_Scroll(object sender, EventArgs e)
        {
            DefaultVolumeValue = tbAudio.Value * 5;

            if (DefaultVolumeValue > 0)
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon;
            }
            else
            {
                btnVol.Image = global::ZalvoRio.Properties.Resources.Home_audio_icon02;
            }

            VolumeControl.SetVolume(DefaultVolumeValue);
        }
        #endregion

        #region "btnWifiConnect/btnSetting"
        /// <summary>
        /// The Wi-Fi connect window is created on first use and reused after that. It is placed at
        /// this form's location and shown before this form hides. The 100 ms pause runs on a pool
        /// thread, so the UI thread keeps processing messages in between.
        /// </summary>
        private async void btnWifiConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (WifiConnect == null)
                {
                    WifiConnect = new fmWifiConnect(fmMainForm);
                }
                WifiConnect.Location = this.Location;
                WifiConnect.Show();
                await Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(100);
                });
                this.Hide();
            }
            catch (Exception exc)
            {
                fmMainLog.Error("Press Wi-Fi connect button fail", exc);
            }
        }

        private void btnWifiConnect_MouseLeave(object sender, EventArgs e)
        {
            btnWifiConnect.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_wifi_btn;
        }

        private void btnWifiConnect_MouseMove(object sender, MouseEventArgs e)
        {
            btnWifiConnect.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_wifi_btn_press;
        }

        /// <summary>
        /// One handler for several buttons. A sender named btnSetting opens fmSetting(0), and any
        /// other sender opens fmSetting(1). A new settings window is created on every click. If
        /// opening fails, a fmSetting(0) window is shown at its default position and the error is
        /// logged. The main form hides after a 100 ms pause in either case.
        /// </summary>
        private async void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the sender is a Button. Any other sender type throws here and
                // takes the fallback path in the catch.
                if (((Button)sender).Name == "btnSetting")
                    setting = new fmSetting(0);
                else
                    setting = new fmSetting(1);

                setting.Location = this.Location;
                setting.Show();
            }
            catch (Exception exc)
            {
                setting = null;
                setting = new fmSetting(0);
                setting.Show();
                fmMainLog.Error("Open setting dialog fail", exc);
            }
            await Task.Factory.StartNew(() =>
            {
                Thread.Sleep(100);
            });
            this.Hide();
        }

        private void btnSetting_MouseLeave(object sender, EventArgs e)
        {
            btnSetting.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_wifi_btn;
        }

        private void btnSetting_MouseMove(object sender, MouseEventArgs e)
        {
            btnSetting.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_wifi_btn_press;
        }
        #endregion

        #region "Dialog"
        /// <summary>
        /// Sets IsDialogExist before anything else and closes any open dialog, so only one connect
        /// dialog exists at a time. The new dialog is centred on the main form. Example: a form at
        /// X 100 and 800 wide with a 300-wide dialog gives X = 100 + (800 - 300) / 2 = 350.
        /// </summary>
        public static void ShowConnectDialog(DEVICE_CONNECT_STATUS status)
        {
            IsDialogExist = true;
            if (dlgConnect != null)
            {
                dlgConnect.Close();
            }

            dlgConnect = new fmConnect(status);
            dlgConnect.TopMost = true;
            dlgConnect.Location = new Point(fmMainForm.Location.X + (fmMainForm.Width - dlgConnect.Width) / 2, fmMainForm.Location.Y + (fmMainForm.Height - dlgConnect.Height) / 2);
            dlgConnect.picProcess.BringToFront();
            dlgConnect.Show();
        }

        /// <summary>
        /// Same as the other overload, but centres the dialog on the given form instead of the main
        /// form.
        /// </summary>
        public static void ShowConnectDialog(Form form, DEVICE_CONNECT_STATUS status)
        {
            IsDialogExist = true;
            if (dlgConnect != null)
            {
                dlgConnect.Close();
            }

            dlgConnect = new fmConnect(status);
            dlgConnect.TopMost = true;
            dlgConnect.Location = new Point(form.Location.X + (form.Width - dlgConnect.Width) / 2, form.Location.Y + (form.Height - dlgConnect.Height) / 2);
            dlgConnect.picProcess.BringToFront();
            dlgConnect.Show();
        }

        /// <summary>
        /// Clears IsDialogExist even when no dialog is open, which is what lets GetDialogExist
        /// callers such as the refresh proceed again.
        /// </summary>
        public static void CloseConnectDialog()
        {
            if (dlgConnect != null)
            {
                dlgConnect.Close();
                dlgConnect = null;
            }
            IsDialogExist = false;
        }
        #endregion

        public static bool GetDialogExist()
        {
            return IsDialogExist;
        }

        /// <summary>
        /// Calls four web requests in a fixed order, each only after the previous one succeeded.
        /// Each fills its WebRequest field through ref. The result is the last call that ran: false
        /// at the first failure, true only when all four succeed.
        /// </summary>
        public static bool RequestWebUsbInformation()
        {
            bool Suc = false;
            try
            {
                Suc = WebRequest.GetUsbData(ref WebRequest.ApplicationUsb);
                if (Suc)
                {
                    Suc = WebRequest.GetUsbinfoData(ref WebRequest.ApplicationUsbInfo);
                    if (Suc)
                    {
                        Suc = WebRequest.GetSambaData(ref WebRequest.ApplicationSamba);
                        if (Suc)
                        {
                            Suc = WebRequest.GetSystemInfoData(ref WebRequest.SysInfoData);
                        }
                        else
                        {
                            fmMainLog.Debug("WebRequest.GetSystemInfoData return fail");
                        }
                    }
                    else
                    {
                        fmMainLog.Debug("WebRequest.GetUsbinfoData return fail");
                    }
                }
                else
                {
                    fmMainLog.Debug("WebRequest.GetUsbData return fail");
                }
            }
            catch(Exception exc)
            {
                fmMainLog.Error("RequestWebUsbInformation fail exception", exc);
            }
            return Suc;
        }

        /// <summary>
        /// Undocks each docked display-port device from CurrentConnectStation, one await at a time,
        /// and stores the device object each call returns. It returns true in every path. An
        /// exception ends the loop early and is logged.
        /// </summary>
        private async Task<bool> UndockDisplayLinkDevice()
        {
            try
            {
                if (DisplayPortDevices != null)
                {
                    int DisplayPortLength = DisplayPortDevices.Length;
                    for (int i = 0; i < DisplayPortLength; i++)
                    {
                        if (DisplayPortDevices[i].IsDocked)
                        {
                            DisplayPortDevices[i] = await DockManager.UnDockFromDeviceAsync(CurrentConnectStation, DisplayPortDevices[i]);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("UndockDisplayLinkDevice fail", exc);
            }
            return true;
        }

        /// <summary>
        /// Docks each undocked display-port device in turn. Unlike the undock helper, it does not
        /// write the returned value back into DisplayPortDevices. It returns true in every path,
        /// and an exception stops the loop and is logged.
        /// </summary>
        private async Task<bool> DockDisplayLinkDevice()
        {
            try
            {
                if (DisplayPortDevices != null)
                {
                    int DisplayPortLength = DisplayPortDevices.Length;
                    for (int i = 0; i < DisplayPortLength; i++)
                    {
                        if (!DisplayPortDevices[i].IsDocked)
                        {
                            await DockManager.DockToDeviceAsync(CurrentConnectStation, DisplayPortDevices[i]);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("DockDisplayLinkDevice fail", exc);
            }
            return true;
        }

        #region "Connect"
        /// <summary>
        /// Same scan, station selection and DisplayLink restart as the refresh handler, with two
        /// differences. It does not check GetDialogExist first, and it shows the CONNECTING dialog
        /// and closes it directly on the UI thread.
        /// </summary>
        private async void btnVideoConnect_Click(object sender, EventArgs e)
        {
            btnVideoConnect.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn01;

            fmMainLog.Debug("Manually click fmMain video connect button");
            ShowConnectDialog(DEVICE_CONNECT_STATUS.CONNECTING);
            try
            {
                CurrentConnectStation = null;
                var results = await DockManager.GetDockStatus();
                Parse11adServer(results);
                DockStation[] get_results = CopyDockStationScanResult();
                int list_size = get_results.Length;
                WiFiManager.CurrentLinkSsid = WiFiManager.GetCurrentConnectedSSID();
                for (int i = 0; i < list_size; i++)
                {
                    // Same four-part station match as the refresh, keeping the first station in
                    // scan order that passes.
                    if (get_results[i].ChosenNetworkEntry.IsConnected && get_results[i].ChosenNetworkEntry.Is11ad && get_results[i].Devices.Length > 0 && (WiFiManager.CurrentLinkSsid == get_results[i].ChosenNetworkEntry.Name))
                    {
                        CurrentConnectStation = get_results[i];
                        GetAllUsbDevicesFromStation(CurrentConnectStation, true);
                        break;
                    }
                }

                InitialComponent();
                if (CurrentConnectStation != null)
                {
                    results = await DockManager.DiscoverDocksAsync();
                    Parse11adServer(results);
                    get_results = CopyDockStationScanResult();
                    await GetUsbInfoFromDockd();
                    GetDisplayCount();
                    UpdateAllUsbStatus();
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("Press Video Connect button fail", exc);
            }

            // Called after the try/catch, so the dialog closes whether or not the scan threw.
            CloseConnectDialog();

            if (!is_wind10_RS1())
            {
                bool bRetryUntilSuccess = true;
                int count = 0;
                TimeSpan timeOut = TimeSpan.FromMilliseconds(5000);
                // Same restart sequence as the refresh: up to three stop attempts, then up to
                // three start attempts, each waiting up to 5 seconds.
                ServiceController displayLinkService = new ServiceController("displaylinkservice");

                while (bRetryUntilSuccess && count < 3)
                {
                    try
                    {
                        count++;
                        displayLinkService.Stop();
                        displayLinkService.WaitForStatus(ServiceControllerStatus.Stopped, timeOut);

                        if (displayLinkService.Status == ServiceControllerStatus.Stopped)
                        {
                            bRetryUntilSuccess = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        bRetryUntilSuccess = true;
                        fmMainLog.Error("Stop DisplayLink service fail", exc);
                    }
                }

                bRetryUntilSuccess = true;
                count = 0;

                while (bRetryUntilSuccess && count < 3)
                {
                    try
                    {
                        count++;
                        displayLinkService.Start();
                        displayLinkService.WaitForStatus(ServiceControllerStatus.Running, timeOut);

                        if (displayLinkService.Status == ServiceControllerStatus.Running)
                        {
                            bRetryUntilSuccess = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        bRetryUntilSuccess = true;
                        fmMainLog.Error("Start DisplayLink service fail", exc);
                    }
                }
            }
        }

        private void btnVideoConnect_MouseLeave(object sender, EventArgs e)
        {
            btnVideoConnect.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn01;
        }

        private void btnVideoConnect_MouseMove(object sender, MouseEventArgs e)
        {
            btnVideoConnect.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn01_press;
        }
        #endregion

        #region "btnConfigDisplay"
        /// <summary>
        /// Process.Start with desk.cpl goes through the shell and opens the Windows display
        /// settings panel. Both config buttons do the same thing.
        /// </summary>
        private void btnConfigDisplay1_Click(object sender, EventArgs e)
        {
            btnConfigDisplay1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02;
            Process.Start("desk.cpl");
        }

        private void btnConfigDisplay1_MouseLeave(object sender, EventArgs e)
        {
            btnConfigDisplay1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02;
        }

        private void btnConfigDisplay1_MouseMove(object sender, MouseEventArgs e)
        {
            btnConfigDisplay1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02_press;
        }

        private void btnConfigDisplay2_Click(object sender, EventArgs e)
        {
            btnConfigDisplay2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02;
            Process.Start("desk.cpl");
        }

        private void btnConfigDisplay2_MouseLeave(object sender, EventArgs e)
        {
            btnConfigDisplay2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02;
        }

        private void btnConfigDisplay2_MouseMove(object sender, MouseEventArgs e)
        {
            btnConfigDisplay2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_LCDbtn02_press;
        }
        #endregion

        #region "btnExplore"
        /// <summary>
        /// Does nothing for a null or empty instance ID. The ID is uppercased before the drive
        /// lookup. A returned value of MyComputer opens Explorer on a fixed shell folder. Any other
        /// non-empty value is opened as a drive root, so E: becomes E:\. An empty lookup result
        /// opens nothing.
        /// </summary>
        private void OpenUsbFolder(string InstanceId, int portid)
        {
            if (string.IsNullOrEmpty(InstanceId))
            {
                return;
            }
            string MyComputer = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyComputer);
            string driveLetter = USBDeviceInfo.GetDriveLetter(InstanceId.ToUpper(), portid);

            if (!string.IsNullOrEmpty(driveLetter))
            {
                if (driveLetter == "MyComputer")
                {
                    Process.Start("explorer.exe", "::{20d04fe0-3aea-1069-a2d8-08002b30309d}");
                }
                else
                {
                    Process.Start(string.Format("{0}\\", driveLetter));
                }
            }
        }

        /// <summary>
        /// A USB device on slot 1 takes priority. The Samba share for slot 1 is opened only when no
        /// USB device is set and SambaMount1 is not the empty string. Slots 2 to 4 below follow the
        /// same rule with their own index.
        /// </summary>
        private void btnExplore1_Click(object sender, EventArgs e)
        {
            btnExplore1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
            if (UsbDevice1 != null)
            {
                OpenUsbFolder(UsbDevice1.InstanceId, 1);
            }
            else
            {
                if (WebRequest.SambaMount1 != string.Empty)
                {
                    OpenSambaNetworkFolder(1);
                }
            }
        }

        private void btnExplore1_MouseLeave(object sender, EventArgs e)
        {
            btnExplore1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
        }

        private void btnExplore1_MouseMove(object sender, MouseEventArgs e)
        {
            btnExplore1.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02_press;
        }

        private void btnExplore2_Click(object sender, EventArgs e)
        {
            btnExplore2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
            if (UsbDevice2 != null)
            {
                OpenUsbFolder(UsbDevice2.InstanceId, 2);
            }
            else
            {
                if (WebRequest.SambaMount2 != string.Empty)
                {
                    OpenSambaNetworkFolder(2);
                }
            }
        }

        private void btnExplore2_MouseLeave(object sender, EventArgs e)
        {
            btnExplore2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
        }

        private void btnExplore2_MouseMove(object sender, MouseEventArgs e)
        {
            btnExplore2.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02_press;
        }

        private void btnExplore3_Click(object sender, EventArgs e)
        {
            btnExplore3.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
            if (UsbDevice3 != null)
            {
                OpenUsbFolder(UsbDevice3.InstanceId, 3);
            }
            else
            {
                if (WebRequest.SambaMount3 != string.Empty)
                {
                    OpenSambaNetworkFolder(3);
                }
            }
        }

        private void btnExplore3_MouseLeave(object sender, EventArgs e)
        {
            btnExplore3.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
        }

        private void btnExplore3_MouseMove(object sender, MouseEventArgs e)
        {
            btnExplore3.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02_press;
        }

        private void btnExplore4_Click(object sender, EventArgs e)
        {
            btnExplore4.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
            if (UsbDevice4 != null)
            {
                OpenUsbFolder(UsbDevice4.InstanceId, 4);
            }
            else
            {
                if (WebRequest.SambaMount4 != string.Empty)
                {
                    OpenSambaNetworkFolder(4);
                }
            }
        }

        private void btnExplore4_MouseLeave(object sender, EventArgs e)
        {
            btnExplore4.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02;
        }

        private void btnExplore4_MouseMove(object sender, MouseEventArgs e)
        {
            btnExplore4.BackgroundImage = global::ZalvoRio.Properties.Resources.Home_nas_icon02_press;
        }
        #endregion

        #region "picExitDisplay"
        /// <summary>
        /// Shows the DISCONNECTING dialog, undocks every docked display-port device in order and
        /// stores each returned device back into its slot. A null DisplayPortDevices array throws
        /// inside the try and is logged.
        /// </summary>
        private async void picExitDisplay_Click(object sender, EventArgs e)
        {
            picExitDisplay.Image = global::ZalvoRio.Properties.Resources.Esc;

            ShowConnectDialog(DEVICE_CONNECT_STATUS.DISCONNECTING);

            // This walks every display port and skips empty slots. A failure is logged and the
            // dialog still closes.
            try
            {
                for (int i = 0; i < DisplayPortDevices.Length; i++)
                {
                    if (DisplayPortDevices[i] != null)
                    {
                        if (DisplayPortDevices[i].IsDocked)
                        {
                            // Each undock is awaited before the next starts, so the devices are
                            // released one after another, not in parallel.
                            DisplayPortDevices[i] = await DockManager.UnDockFromDeviceAsync(CurrentConnectStation, DisplayPortDevices[i]);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("Exit display fail", exc);
            }

            CloseConnectDialog();
        }

        private void picExitDisplay_MouseLeave(object sender, EventArgs e)
        {
            picExitDisplay.Image = global::ZalvoRio.Properties.Resources.Esc;
        }

        private void picExitDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            picExitDisplay.Image = global::ZalvoRio.Properties.Resources.Esc_press;
        }
        #endregion

        #region "GetUsbInfoFromDockd"
        /// <summary>
        /// Replaces the six WebRequest data objects with fresh instances first, so data from an
        /// earlier dock does not survive even when this call fails. It connects to the dock's web
        /// server with one retry, then requests the USB, Samba and system data with one retry after
        /// a 100 ms pause. It returns false when both tries of either stage fail.
        /// </summary>
        public async Task<bool> GetUsbInfoFromDockd()
        {
            WebRequest.ApplicationUsb = new JSON_APP_USB();
            WebRequest.ApplicationUsbInfo = new JSON_APP_USBINFO();
            WebRequest.ApplicationSamba = new JSON_APP_SAMBA();
            WebRequest.SysInfoData = new JSON_SYSTEM_INFO();
            WebRequest.WirelessAc = new JSON_WIRELESS_AC();
            WebRequest.WirelessAd = new JSON_WIRELESS_AD();

            try
            {
                bool success = await WebRequest.ConnectWebServer();
                if (!success)
                {
                    success = await WebRequest.ConnectWebServer();
                    if (!success)
                    {
                        return false;
                    }
                }
                
                // RequestWebUsbInformation blocks the calling thread. Only the 100 ms pause
                // between the two tries is moved to a pool thread.
                if (!RequestWebUsbInformation())
                {
                    await Task.Factory.StartNew(() =>
                    {
                        Thread.Sleep(100);
                    });
                    if (!RequestWebUsbInformation())
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                fmMainLog.Error("GetUsbInfoFromDockd fail exception", exc);
            }

            return true;
        }
        #endregion

        #region "OpenSambaNetworkFolder"
        /// <summary>
        /// Builds a UNC path from the dock address and the mount name for slot 1 to 4, then opens
        /// it in the shell. Example: address A and mount share give \\A\share. Any other index
        /// leaves the path empty, so Process.Start fails and the error is logged.
        /// </summary>
        private void OpenSambaNetworkFolder(int UsbIndex)
        {
            try
            {
                string SambaFolder = string.Empty;

                WebRequest.ApplicationSamba.application.samba.entry_name.Insert(0, "\\");

                if (UsbIndex == 1)
                {
                    SambaFolder = @"\\" + WebRequest.DockIpAddress + WebRequest.SambaMount1.Insert(0, "\\");
                }
                else if (UsbIndex == 2)
                {
                    SambaFolder = @"\\" + WebRequest.DockIpAddress + WebRequest.SambaMount2.Insert(0, "\\");
                }
                else if (UsbIndex == 3)
                {
                    SambaFolder = @"\\" + WebRequest.DockIpAddress + WebRequest.SambaMount3.Insert(0, "\\");
                }
                else if (UsbIndex == 4)
                {
                    SambaFolder = @"\\" + WebRequest.DockIpAddress + WebRequest.SambaMount4.Insert(0, "\\");
                }
                Process.Start(SambaFolder);
            }
            catch (Exception exc)
            {
                fmMainLog.Error("OpenSambaNetworkFolder fail", exc);
            }
        }
        #endregion

        #region "picNasExit1"
        /// <summary>
        /// Shows the REFRESH dialog. When usb1 is reported as 1, it switches to the Esc images and
        /// unmounts the slot 1 share; on success it closes the dialog and runs the refresh handler
        /// through PerformClick. Otherwise it switches to the Enter images and posts a remount
        /// request. Both paths that do not refresh close the dialog at the end.
        /// </summary>
        private void picNasExit1_Click(object sender, EventArgs e)
        {
            ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);
            if (WebRequest.ApplicationUsb.application.port.usb1 == 1)
            {
                // The chained assignment sets both the slot 1 picture and the exit-display button
                // background to the same image.
                picNasExit1.Image = picExitDisplay.BackgroundImage = global::ZalvoRio.Properties.Resources.Esc;
                // If the unmount fails, control falls through to the final CloseConnectDialog
                // without a refresh, so the form keeps its current USB state.
                if (UnmountSambaNetworkFolder(1))
                {
                    // The refresh opens and closes its own dialog, and returns while one is open.
                    CloseConnectDialog();
                    btnRefresh.PerformClick();
                    return;
                }
            }
            else
            {
                picNasExit1.Image = picExitDisplay.BackgroundImage = global::ZalvoRio.Properties.Resources.Enter;
                WebRequest.PostRemountSambaData();
            }
            CloseConnectDialog();
        }

        private void picNasExit1_MouseLeave(object sender, EventArgs e)
        {
            // Hover handlers for slot 1 also change picExitDisplay's background, so the two
            // controls always show the same image.
            picNasExit1.Image = picExitDisplay.BackgroundImage = global::ZalvoRio.Properties.Resources.Esc;
        }

        private void picNasExit1_MouseMove(object sender, MouseEventArgs e)
        {
            picNasExit1.Image = picExitDisplay.BackgroundImage = global::ZalvoRio.Properties.Resources.Esc_press;
        }
        #endregion
    }
}
