/*
 * Drives the main window's wireless-dock status: event handlers, a background polling loop and the
 * helpers it calls. The loop watches the 11ad wireless interface. While connected it discovers
 * dock stations and matches one to the current SSID. It then turns on auto-dock in that station's
 * profile and refreshes USB, NAS, display and audio status; while disconnected it clears that
 * state. Parse11adServer stores filtered results in the static DockStationScanResult, which
 * CopyDockStationScanResult then copies, so the two run in that order. OnPowerChange sets
 * suspend_resume_flag, which the loop clears before it calls BtnHomeAutoDock. The NAS exit buttons
 * unmount or remount a port's Samba share through WebRequest.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using System.Linq;
using System.Management;
using System.Threading.Tasks;

using Microsoft.Win32;
using NativeWifi;
using NAudio;
using NAudio.CoreAudioApi;

using DockingManager;
using ZalvoRio.Util;

namespace ZalvoRio
{
    /*
     * Gerneral UI event control
     */
    public partial class fmMain : Form
    {
        /// <summary>
        /// Click handler for the NAS button on USB port 2. If the usb2 flag in
        /// WebRequest.ApplicationUsb is 1, it asks the dock to unmount that port's Samba share and,
        /// on success, starts a full refresh. Any other value asks the dock to remount the shares.
        /// The connect dialog is shown before the request and closed on both branches.
        /// </summary>
        private void picNasExit2_Click(object sender, EventArgs e)
        {
            ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);

            if(WebRequest.ApplicationUsb.application.port.usb2 == 1)
            {
                // The button and picExitDisplay share one image, so the idle Esc image is put back
                // on both before the unmount request.
                picNasExit2.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;

                // A false result, including one caused by a logged exception, falls through to the
                // CloseConnectDialog at the end, with no refresh.
                if(UnmountSambaNetworkFolder(2))
                {
                    // The refresh opens and closes its own dialog, and returns while one is open.
                    CloseConnectDialog();
                    btnRefresh.PerformClick();
                    return;
                }
            }
            else
            {
                // The Enter image marks the remount case. The result of PostRemountSambaData is
                // not checked here.
                picNasExit2.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Enter;
                WebRequest.PostRemountSambaData();
            }

            CloseConnectDialog();
        }

        /// <summary>
        /// Restores the idle Esc image on both controls when the pointer leaves. MouseMove sets the
        /// pressed image while the pointer is over the button.
        /// </summary>
        private void picNasExit2_MouseLeave(object sender, EventArgs e)
        {
            picNasExit2.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;
        }

        private void picNasExit2_MouseMove(object sender, MouseEventArgs e)
        {
            // Fires on every pointer move over the button, so the pressed image is set again on
            // each move.
            picNasExit2.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc_press;
        }

        /// <summary>
        /// Same flow as the port 2 handler, but it reads the usb3 flag and unmounts index 3.
        /// </summary>
        private void picNasExit3_Click(object sender, EventArgs e)
        {
            ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);

            if (WebRequest.ApplicationUsb.application.port.usb3 == 1)
            {
                picNasExit3.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;

                if(UnmountSambaNetworkFolder(3))
                {
                    // The refresh opens and closes its own dialog, and returns while one is open.
                    CloseConnectDialog();
                    btnRefresh.PerformClick();
                    return;
                }
            }
            else
            {
                picNasExit3.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Enter;
                WebRequest.PostRemountSambaData();
            }
            CloseConnectDialog();
        }

        /// <summary>
        /// Pointer-leave and pointer-move handlers for port 3 mirror the port 2 pair and share
        /// picExitDisplay with it.
        /// </summary>
        private void picNasExit3_MouseLeave(object sender, EventArgs e)
        {
            picNasExit3.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;
        }

        private void picNasExit3_MouseMove(object sender, MouseEventArgs e)
        {
            picNasExit3.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc_press;
        }

        /// <summary>
        /// Same flow as the port 2 handler, but it reads the usb4 flag and unmounts index 4.
        /// </summary>
        private void picNasExit4_Click(object sender, EventArgs e)
        {
            ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);

            if (WebRequest.ApplicationUsb.application.port.usb4 == 1)
            {
                picNasExit4.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;

                if (UnmountSambaNetworkFolder(4))
                {
                    // The refresh opens and closes its own dialog, and returns while one is open.
                    CloseConnectDialog();
                    btnRefresh.PerformClick();
                    return;
                }
            }
            else
            {
                picNasExit4.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Enter;
                WebRequest.PostRemountSambaData();
            }

            CloseConnectDialog();
        }

        /// <summary>
        /// Pointer handlers for port 4, matching those of ports 2 and 3.
        /// </summary>
        private void picNasExit4_MouseLeave(object sender, EventArgs e)
        {
            picNasExit4.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc;
        }

        private void picNasExit4_MouseMove(object sender, MouseEventArgs e)
        {
            picNasExit4.Image = picExitDisplay.BackgroundImage = ZalvoRio.Properties.Resources.Esc_press;
        }

        /// <summary>
        /// Sends the unmount request for one USB port through WebRequest.PostUnmountSambaData and
        /// returns its result. On success it sleeps 2 seconds on the calling thread before
        /// returning. The click handlers call it from the UI thread, so the window does not repaint
        /// during that pause. An exception is logged and returns false.
        /// </summary>
        private bool UnmountSambaNetworkFolder(int UsbIndex)
        {
            bool isSuccess = false;

            try
            {
                string entryName = string.Empty;

                if(UsbIndex == 1)
                    entryName = WebRequest.SambaFileSystem1;
                else if(UsbIndex == 2)
                    entryName = WebRequest.SambaFileSystem2;
                else if(UsbIndex == 3)
                    entryName = WebRequest.SambaFileSystem3;
                else if(UsbIndex == 4)
                    entryName = WebRequest.SambaFileSystem4;

                // The index goes to the request as given, with no range check here.
                isSuccess = WebRequest.PostUnmountSambaData(UsbIndex);

                if (isSuccess == false)
                {
                    fmMainLog.Error("Unmount samba fail");
                }
                else
                {
                    // Only a successful request pauses; a failed one returns at once.
                    Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error(string.Format("Unmount NAS {0} fail", UsbIndex.ToString()), ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Keeps only the stations whose chosen network entry is 11ad and which are not busy, and
        /// stores them in the static DockStationScanResult, replacing the previous array. Null or
        /// empty input stores an empty array. Example: with three stations, one busy and one not
        /// 11ad, a one-element array is stored. If reading a station throws, the exception is
        /// logged and DockStationScanResult keeps its previous value.
        /// </summary>
        public static void Parse11adServer(DockStation[] stations)
        {
            List<DockStation> StationToAdd = new List<DockStation>();

            //if null, return zero array
            if (stations == null || stations.Length == 0)
            {
                DockStationScanResult = StationToAdd.ToArray();
                StationToAdd = null;
                return;
            }

            try
            {
                for (int i = 0, j = stations.Length; i < j; i++)
                {
                    if (stations[i].ChosenNetworkEntry.Is11ad == true && stations[i].IsBusy == false)
                    {
                        StationToAdd.Add(stations[i]);
                        continue;
                    }
                }

                DockStationScanResult = StationToAdd.ToArray();
                StationToAdd = null;
            }
            catch (Exception ex)
            {
                fmMainLog.Error("Parse11adServer fail", ex);
            }
        }

        /// <summary>
        /// Returns a new array holding the same DockStation references as DockStationScanResult.
        /// Callers can index it even after a later Parse11adServer call replaces the stored array.
        /// A null or empty result returns the shared ZeroDockStation array instead of a new one.
        /// </summary>
        public static DockStation[] CopyDockStationScanResult()
        {
            DockStation[] destStations = null;

            if (DockStationScanResult == null || DockStationScanResult.Length == 0)
                return ZeroDockStation;

            try
            {
                    // Copying through a List copies only the element references; the DockStation
                    // objects themselves are shared with DockStationScanResult.
                    destStations = new List<DockStation>(DockStationScanResult).ToArray();
            }
            catch (Exception ex)
            {
                fmMainLog.Error("CopyDockStationScanResult fail", ex);
            }

            return destStations;
        }

        /// <summary>
        /// Listen the resolution changed event
        /// </summary>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // The handler hands the work to a thread-pool thread so the system event callback
            // returns at once instead of waiting through the worker's sleeps.
            ThreadPool.QueueUserWorkItem(UpdateDisplayPortThread);
        }

        /// <summary>
        /// Waits 3 seconds after the display change, reads the display count twice 1 second apart,
        /// then updates the display port status. The status is therefore taken about 5 seconds
        /// after the event.
        /// </summary>
        private void UpdateDisplayPortThread(object obj)
        {
            Thread.Sleep(3000);
            for (int i = 0; i < 2; i++)
            {
                GetDisplayCount();
                Thread.Sleep(1000);
            }
            UpdateDisplayPortStatus();
        }

        /// <summary>
        /// Tells the open Wi-Fi connect window, if there is one, to refresh its list; with no
        /// window it does nothing.
        /// </summary>
        private void UpdateWiFiList()
        {
            if (WifiConnect != null)
                WifiConnect.UcWifiConnect.UpdateWiFiList();
        }
    }

    /*
     * Internal UI function define
     */
    public partial class fmMain : Form
    {
        /// <summary>
        /// Control enable WiFi button
        /// </summary>
        private void EnableWiFiButton()
        {
            // Shows the connect button and hides both the 11ad-missing picture and the airplane
            // picture. Each property is written only when it differs, so the polling loop's
            // repeated calls leave controls that are already right untouched.
            if (!btnWifiConnect.Visible)
            {
                btnWifiConnect.Visible = true;
            }

            if (picWifiDisable.Visible)
            {
                picWifiDisable.Visible = false;
            }

            if (picAirplane.Visible)
            {
                picAirplane.Visible = false;
            }
        }

        /// <summary>
        /// Control disable WiFi button
        /// </summary>
        private void DisableWiFiButton()
        {
            // Hides the connect button, grays the version label, and picks which disabled picture
            // to show from the two 11ad flags.
            if (btnWifiConnect.Visible)         //For if uc_wifi_connect is not disable yet
            {
                btnWifiConnect.Visible = false;
            }

            labVersion.ForeColor = Color.Gray;

            //Show 11ad disable picture, if 11ad interface or R82XX driver not install
            if (!Is11AdExist)
            {
                // When Is11AdExist is false the missing-interface picture wins. The airplane
                // picture is hidden only in the round where the disable picture becomes visible.
                if (!picWifiDisable.Visible)
                {
                    picWifiDisable.Visible = true;
                    picWifiDisable.SendToBack();

                    if (picAirplane.Visible)    
                    {
                        picAirplane.Visible = false;
                    }
                }
            }
            else if (!Is11AdRadioOn)
            {
                // With the interface present but the radio off, the airplane picture is shown and
                // the missing-interface picture hidden. When both flags are true, neither picture
                // changes.
                if (!picAirplane.Visible)
                {
                    picAirplane.Visible = true;
                    picAirplane.SendToBack();

                    if (picAirplane.Visible)    
                    {
                        picWifiDisable.Visible = false;
                    }
                }
            }

            // If the Wi-Fi connect window is open, PressBack is set before Close. The main form is
            // then shown and restored, and the reference is cleared so later null checks find no
            // window.
            if (WifiConnect != null)
            {
                WifiConnect.PressBack = true;

                fmMainForm.Show();
                this.WindowState = FormWindowState.Normal;
                WifiConnect.Close();
                WifiConnect = null;
                ShowIcon = ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Reads which USB ports have Samba mounts from the dock's web server. All four SambaMount
        /// values are cleared first, so a failed connection, a failed USB request or an exception
        /// leaves them empty. For each usbinfo entry on ports 1 to 4, the mount path with every
        /// "/mnt/" removed is stored; for example, "/mnt/sda1" on port 2 gives SambaMount2 =
        /// "sda1". Other port numbers are ignored, and a later entry for the same port overwrites
        /// an earlier one.
        /// </summary>
        private async Task GetUsbNasInfoFromDockd()
        {
            WebRequest.SambaMount4 = WebRequest.SambaMount3 = WebRequest.SambaMount2 = WebRequest.SambaMount1 = string.Empty;

            //Connect to dockd and get the samba information
            try
            {
                bool WebConnectOK = await WebRequest.ConnectWebServer();
                if (WebConnectOK == true)
                {
                    if (RequestWebUsbInformation() == false)
                    {
                        fmMainLog.Error("RequestWebUsbInformation fail");
                        return;
                    }

                    int count = WebRequest.ApplicationUsbInfo.application.usbinfo.Count;

                    for (int i = 0; i < count; i++)
                    {
                        if (WebRequest.ApplicationUsbInfo.application.usbinfo[i].usbport == 1)
                            WebRequest.SambaMount1 = WebRequest.ApplicationUsbInfo.application.usbinfo[i].mount.Replace("/mnt/", string.Empty);
                        else if (WebRequest.ApplicationUsbInfo.application.usbinfo[i].usbport == 2)
                            WebRequest.SambaMount2 = WebRequest.ApplicationUsbInfo.application.usbinfo[i].mount.Replace("/mnt/", string.Empty);
                        else if (WebRequest.ApplicationUsbInfo.application.usbinfo[i].usbport == 3)
                            WebRequest.SambaMount3 = WebRequest.ApplicationUsbInfo.application.usbinfo[i].mount.Replace("/mnt/", string.Empty);
                        else if (WebRequest.ApplicationUsbInfo.application.usbinfo[i].usbport == 4)
                            WebRequest.SambaMount4 = WebRequest.ApplicationUsbInfo.application.usbinfo[i].mount.Replace("/mnt/", string.Empty);
                    }
                }
                else
                {
                    fmMainLog.Error("ConnectWebServer fail");
                    return;
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("Connect to dockd exception", ex);
            }
        }

        /// <summary>
        /// Sets the static flag that, while true, stops AutoRefreshThread from turning on auto-dock
        /// in a station's profile.
        /// </summary>
        public static void setConnectBtnClicked(bool isClick)
        {
            isConnectBtnClicked = isClick;
        }

        /// <summary>
        /// Gives a station a dock profile with the requested auto-dock setting. With no profile,
        /// one is obtained from UpdateDockProfile(station); it gets hot-plug on and the network
        /// entry name as both dock name and profile name. An existing profile keeps its hot-plug
        /// and dock name and only takes the current network name as its profile name. In both cases
        /// the profile is written back through UpdateDockProfile.
        /// </summary>
        public static void SaveCurStationAutoDockProfile(DockStation station, bool autoDock)
        {
            Profile dockProfile = DockManager.GetDockProfile(station);

            if (dockProfile == null)
            {
                dockProfile = DockManager.UpdateDockProfile(station);
                dockProfile.IsEnabledHotPlug = true;
                dockProfile.DockName = dockProfile.ProfileName = station.ChosenNetworkEntry.Name;
                dockProfile.IsEnabledAutoDock = autoDock;
            }
            else
            {
                if (dockProfile.ProfileName != station.ChosenNetworkEntry.Name)
                    dockProfile.ProfileName = station.ChosenNetworkEntry.Name;

                dockProfile.IsEnabledAutoDock = autoDock;
            }

            dockProfile = DockManager.UpdateDockProfile(dockProfile);
        }

        /// <summary>
        /// Polling loop that runs until an exception escapes a round. Each round checks that the
        /// 11ad interface exists, that no manual disconnect is running, and that 11ad is present
        /// with its radio on. Then, by interface state, it refreshes dock, USB, NAS, display and
        /// audio status (connected), clears that state (disconnected), or just waits. Waits use an
        /// awaited Task.Delay or Task.Factory.StartNew around Thread.Sleep, so the calling context
        /// is not blocked. An escaping exception ends the loop, and StartAutoRefreshThread is then
        /// called.
        /// </summary>
        private async void AutoRefreshThread()
        {
            DockStation CurrentStation = null;
            DockStation[] dockstations = null;
            string ssid = string.Empty;

            // The start-up window state is set once, before the loop.
            if (NotShowDockClientWhenStart)
                this.WindowState = FormWindowState.Minimized;
            else
                this.WindowState = FormWindowState.Normal;

            while (true)
            {
                CurrentStation = null;

                // Each round, whenever the window is out of the taskbar and the tray icon is
                // hidden, the tray icon is made visible.
                if (ShowInTaskbar == false && TrayIcon.Visible == false)
                    TrayIcon.Visible = true;

                try
                {
                    //Check the 11ap interface is exist
                    if (WiFiManager.Wlan11adIface == null)
                    {
                        fmMainLog.Debug("11ad interface is not existed");
                        await Task.Factory.StartNew(() => Thread.Sleep(3000));
                        continue;
                    }

                    // While a manual disconnect is running, rounds are skipped at 1-second
                    // intervals.
                    if (UCWiFiConnect.IsDisconnectProcess())
                    {
                        fmMainLog.Debug("Manually disconnect is processing");
                        await Task.Delay(1000);
                        continue;
                    }

                    //Check the "11ad interface status" and "11ad radio status" every one seconds
                    //If 11ad not enable or 11ad rado disable, disable the wifi button (ad_auto_refresh_thread & WiFiManager)
                    try
                    {
                        Is11AdExist = WiFiManager.IsWireless11adEnable();
                        Is11AdRadioOn = WiFiManager.IsWireless11adRadioOn();

                        // When 11ad is missing or its radio is off, the UI is reset and the Wi-Fi
                        // button disabled, and the rest of the round is skipped; this repeats
                        // every second until both return. If the connect window is open, the loop
                        // first waits in 500 ms steps while GetDialogExist reports a dialog, then
                        // refreshes that window's list.
                        if (Is11AdExist == false || Is11AdRadioOn == false)
                        {
                            if (Is11AdExist == false)
                                fmMainLog.Debug("11ad is not existed (enter airplan mode)");
                            else
                                fmMainLog.Debug("11ad radio is not on (enter airplan mode)");

                            if (WifiConnect != null)
                            {
                                while (GetDialogExist())
                                    await Task.Factory.StartNew(() => Thread.Sleep(500));

                                // BeginInvoke posts these delegates to the UI thread and returns
                                // without waiting, so they run there after the loop has moved on.
                                BeginInvoke(MiRefreshWiFiList);
                            }
                            BeginInvoke(MiInitialComponent);
                            BeginInvoke(MiDisableWiFiButton);
                            await Task.Factory.StartNew(() => Thread.Sleep(1000));
                            continue;
                        }
                        else
                            BeginInvoke(MiEnableWiFiButton);
                    }
                    catch (Exception ex)
                    {
                        // A failure reading the status is logged, and the round goes on to the
                        // interface-state check with the flags at their last values.
                        fmMainLog.Error("Get 11ad radio / interface status fail", ex);
                    }

                    if (WiFiManager.Wlan11adIface.InterfaceState == Wlan.WlanInterfaceState.Connected)
                    {
                        fmMainLog.Debug(">>> 11ad is connected <<<");

                        // Discover, filter and copy must run in this order, because
                        // CopyDockStationScanResult reads the array that Parse11adServer just
                        // stored.
                        dockstations = await DockManager.DiscoverDocksAsync();
                        Parse11adServer(dockstations);

                        dockstations = CopyDockStationScanResult();

                        ssid = WiFiManager.GetCurrentConnectedSSID();

                        if(dockstations.Length > 0)
                        {
                            // CurrentStation stays null when no station matches the SSID.
                            for (int ctr = 0; ctr < dockstations.Length; ctr++)
                            {
                                // The match is an exact comparison between the network entry name
                                // and the connected SSID; the first match wins.
                                if (dockstations[ctr].ChosenNetworkEntry.Name == ssid)
                                {
                                    CurrentStation = dockstations[ctr];
                                    break;
                                }
                            }

                            // An SSID with no entry in WiFiAutoConnectDictionary counts as
                            // auto-connect on, as in the Wi-Fi list.
                            if (CurrentStation != null && (!WiFiAutoConnectDictionary.ContainsKey(CurrentStation.ChosenNetworkEntry.Name) || WiFiAutoConnectDictionary[CurrentStation.ChosenNetworkEntry.Name].AutoConnect == true))
                            {
                                // Hot-plug and auto-dock are changed only when the station already
                                // has a profile. With no profile, this round changes neither.
                                Profile dockProfile = DockManager.GetDockProfile(CurrentStation);

                                if (dockProfile != null && dockProfile.IsEnabledHotPlug == false)
                                    DockManager.UpdateDockProfileEnableHotPlug(CurrentStation, true);

                                // Only an idle, undocked station whose profile has auto-dock off
                                // gets it turned on. A running manual disconnect, a clicked
                                // connect button, a busy station or a docked station each skip the
                                // save.
                                if (UCWiFiConnect.IsDisconnectProcess() == false &&     //No pressed manually disconnect
                                    isConnectBtnClicked == false &&                      //No clicked the "XXXX connect" button before
                                    CurrentStation.IsBusy == false &&
                                    CurrentStation.IsDocked == false &&
                                    dockProfile != null && dockProfile.IsEnabledAutoDock == false)          //Means the auto dock process is inactive
                                {
                                    fmMainLog.Debug("Set auto-dock profile to use DockingService to do auto-dock");

                                    SaveCurStationAutoDockProfile(CurrentStation, true);
                                }
                            }
                        }

                        // The flag set by OnPowerChange on suspend or resume is cleared here, and
                        // BtnHomeAutoDock is started to redo the dock. That method is async void,
                        // so the loop does not wait for it.
                        if(suspend_resume_flag == true)
                        {
                            suspend_resume_flag = false;

                            fmMainLog.Debug("TracerXXXXXXXX S3/S4 State found, call HomeAutoDock() to refresh the state ===============================");

                            BtnHomeAutoDock(); 
                        }

                        // No station matched the SSID, or none were found. The loop waits 20
                        // seconds and then starts BtnHomeAutoDock, which repeats discovery and
                        // docks only if a match appears.
                        if (CurrentStation == null)
                        {
                            fmMainLog.Error("AutoRefreshThread-CurrentStation is null here, call HomeAutoDock() to refresh the state OOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");

                            await Task.Factory.StartNew(() => Thread.Sleep(20000));

                            BtnHomeAutoDock();
                        }
                        else if (CurrentStation.IsDocked)
                        {
                            // Docked path, in order: USB devices are loaded from the station, the
                            // station is stored as CurrentConnectStation, and the USB presence
                            // flags are refreshed. NAS mount data is awaited before
                            // UpdateUsbNasStatus reads it, and the display and audio state are
                            // refreshed last.
                            GetAllUsbDevicesFromStation(CurrentStation, false);
                            CurrentConnectStation = CurrentStation;

                            CheckUsbDeviceExist();

                            if (WifiConnect != null)
                                BeginInvoke(MiRefreshWiFiList);

                            await GetUsbNasInfoFromDockd();
                            UpdateUsbNasStatus();

                            GetDisplayCount();
                            UpdateDisplayPortStatus();
                            AudioInvoke(VolumeControl.AudioIsEnable());

                            // The volume notification handler is attached only once.
                            // GetDefaultAudio becomes true only when the default render endpoint's
                            // friendly name equals the AUDIO_DEVICE_NAME resource; any other
                            // default device is checked again in each docked round.
                            if (GetDefaultAudio == false)
                            {
                                try
                                {
                                    VolumeControl.MMdev = VolumeControl.MMDE.GetDefaultAudioEndpoint(DataFlow.Render, NAudio.CoreAudioApi.Role.Multimedia);
                                    if (VolumeControl.MMdev.DeviceFriendlyName == ZalvoRio.Properties.Resources.AUDIO_DEVICE_NAME)
                                    {
                                        VolumeControl.MMdev.AudioEndpointVolume.OnVolumeNotification += new AudioEndpointVolumeNotificationDelegate(AudioEndpointVolume_OnVolumeNotification);
                                        GetDefaultAudio = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // With no active audio output there is no default endpoint;
                                    // the next round asks again.
                                    fmMainLog.Error("Get default audio endpoint fail", ex);
                                }
                            }
                        }

                        // Two seconds pass between connected rounds.
                        await Task.Factory.StartNew(() => Thread.Sleep(2000));
                    }
                    else if (WiFiManager.Wlan11adIface.InterfaceState == Wlan.WlanInterfaceState.Disconnected)
                    {
                        fmMainLog.Debug(">>> 11ad is not connected <<<");

                        // Disconnected path: USB info is reset, and the volume handler is detached
                        // if attached. Removing a new delegate instance works because delegates
                        // for the same method and target compare equal.
                        USBDeviceInfo.InitUsbInfo();

                        if (GetDefaultAudio == true)
                        {
                            GetDefaultAudio = false;
                            VolumeControl.MMdev.AudioEndpointVolume.OnVolumeNotification -= new AudioEndpointVolumeNotificationDelegate(AudioEndpointVolume_OnVolumeNotification);
                        }

                        BeginInvoke(MiInitialComponent);
                        
                        // InitialComponent also runs as a task on UIThreadContext and is awaited,
                        // so discovery below starts only after it has finished there.
                        await Task.Factory.StartNew(() => InitialComponent(), CancellationToken.None, TaskCreationOptions.None, UIThreadContext);

                        // Discovery still runs while disconnected, so DockStationScanResult is
                        // refreshed even without a connection.
                        dockstations = await DockManager.DiscoverDocksAsync();
                        Parse11adServer(dockstations);
                        dockstations = CopyDockStationScanResult();

                        // The connected station and the dock address and URL are cleared while the
                        // interface is disconnected.
                        CurrentConnectStation = null;
                        WebRequest.DockIpAddress = WebRequest.HTTP_URL = string.Empty;

                        try
                        {
                            if (WifiConnect != null)
                                BeginInvoke(MiRefreshWiFiList);
                            await Task.Factory.StartNew(() => Thread.Sleep(3000));
                        }
                        catch (Exception ex)
                        {
                            fmMainLog.Error("Refresh WiFi list fail : ", ex);
                        }
                    }
                    else
                    {
                        //WlanInterfaceState is NotReady, Associating, Discovering, Authenticating
                        await Task.Factory.StartNew(() => Thread.Sleep(3000));
                    }

                }
                catch (Exception ex)
                {
                    // Leaving the loop leads to the StartAutoRefreshThread call after it; this
                    // async void method then ends.
                    fmMainLog.Error("AutoRefreshThread fail,re-start auto-refresh thread", ex);
                    break;
                }
            }
            StartAutoRefreshThread();
        }

        /// <summary>
        /// Control the visible of audio icon
        /// </summary>
        /// <param name="AudioEnable">if true, create the invoke to set audio icon visible, else set audio icon invisible</param>
        private void AudioInvoke(bool AudioEnable)
        {
            // When called off the UI thread, it calls itself again through Invoke, which waits for
            // the UI thread to apply the change. The icon, label color, slider and volume button
            // change only when picAux visibility differs from the requested state.
            try
            {
                if (picAux.InvokeRequired)
                {
                    AudioInvokeCallback back = new AudioInvokeCallback(AudioInvoke);
                    Invoke(back, AudioEnable);
                }
                else
                {
                    if (AudioEnable)
                    {
                        if (!picAux.Visible)
                        {
                            picAux.Image = ZalvoRio.Properties.Resources.Home_audio;
                            picAux.Visible = true;
                            labAux.ForeColor = Color.White;
                            tbAudio.Visible = btnVol.Visible = true;
                        }
                    }
                    else
                    {
                        if (picAux.Visible)
                        {
                            picAux.Image = ZalvoRio.Properties.Resources.Home_aux;
                            picAux.Visible = false;
                            labAux.ForeColor = Color.Gray;
                            tbAudio.Visible = btnVol.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("AudioInvoke fail", ex);
            }
        }

        private void OnPowerChange(Object s, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // Both Suspend and Resume set suspend_resume_flag, and the polling loop clears it on
            // its next connected round before calling BtnHomeAutoDock. Other power modes are
            // ignored.
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    suspend_resume_flag = true;
                    fmMainLog.Info("tracerXXXXXXXXXXXXXXXXXXX   OnPowerChange Occurs Mode: Resume " + e.Mode);
                    break;
                case Microsoft.Win32.PowerModes.Suspend:
                    fmMainLog.Info("tracerXXXXXXXXXXXXXXXXXXX   OnPowerChange Occurs Mode: Suspend " + e.Mode);
                    suspend_resume_flag = true;
                    break;
            }

            return;
        }

        /// <summary>
        /// Discovers stations again and finds the one whose network name equals the current SSID.
        /// If that station is not docked, it calls DockAllAsync up to three times, 1 second apart,
        /// stopping at ERROR_SUCCESS or ERROR_DOCK_ALREADY_DOCKED. Afterwards the profile's
        /// auto-dock is taken from WiFiAutoConnectDictionary, defaulting to true for an unknown
        /// SSID, whether or not docking succeeded. Being async void, it cannot be awaited, so its
        /// exceptions are logged here.
        /// </summary>
        public static async void BtnHomeAutoDock()
        {
            DockStation CurrentStation = null;
            DockStation[] dockstations = null;
            string ssid = string.Empty;

            try
            {
                // Nothing happens when there is no 11ad interface or it is not connected.
                if (WiFiManager.Wlan11adIface == null)
                    return;

                if (WiFiManager.Wlan11adIface.InterfaceState == Wlan.WlanInterfaceState.Connected)
                {
                    dockstations = await DockManager.DiscoverDocksAsync();
                    Parse11adServer(dockstations);

                    dockstations = CopyDockStationScanResult();
                    ssid = WiFiManager.GetCurrentConnectedSSID();

                    if (dockstations.Length > 0)
                    {
                        for (int ctr = 0; ctr < dockstations.Length; ctr++)
                        {
                            if (dockstations[ctr].ChosenNetworkEntry.Name == ssid)
                            {
                                CurrentStation = dockstations[ctr];
                                break;
                            }
                        }
                    }

                    if (CurrentStation != null && CurrentStation.IsDocked == false)
                    {
                        var result = await DockManager.DockAllAsync(CurrentStation);

                        // Example: the first attempt fails and the second returns
                        // ERROR_DOCK_ALREADY_DOCKED, so no third attempt is made. If all three
                        // fail, three errors are logged and the profile update still runs.
                        if ((result.Result != DockError.ERROR_SUCCESS) && (result.Result != DockError.ERROR_DOCK_ALREADY_DOCKED))
                        {
                            fmMainLog.Error(string.Format("(BtnHomeAutoDock) DockAllAsync fail 1, Error : {0}", result.Result.ToString()));

                            await Task.Factory.StartNew(() => Thread.Sleep(1000));

                            result = await DockManager.DockAllAsync(CurrentStation);
                            if ((result.Result != DockError.ERROR_SUCCESS) && (result.Result != DockError.ERROR_DOCK_ALREADY_DOCKED))
                            {
                                fmMainLog.Error(string.Format("(BtnHomeAutoDock) DockAllAsync fail 2, Error : {0}", result.Result.ToString()));

                                await Task.Factory.StartNew(() => Thread.Sleep(1000));

                                result = await DockManager.DockAllAsync(CurrentStation);
                                if ((result.Result != DockError.ERROR_SUCCESS) && (result.Result != DockError.ERROR_DOCK_ALREADY_DOCKED))
                                {
                                    fmMainLog.Error(string.Format("(BtnHomeAutoDock) DockAllAsync fail 3, Error : {0}", result.Result.ToString()));
                                }
                            }
                            else
                            {
                                fmMainLog.Debug("DockAllAsync success");
                            }
                        }

                        //Update the station profile
                        bool EnableAutoDock = true;

                        if (WiFiAutoConnectDictionary.ContainsKey(CurrentStation.ChosenNetworkEntry.Name))
                            EnableAutoDock = WiFiAutoConnectDictionary[CurrentStation.ChosenNetworkEntry.Name].AutoConnect;

                        Profile dockProfile = DockManager.GetDockProfile(CurrentStation);

                        // An existing profile keeps its hot-plug and dock name; it takes the
                        // current network name as profile name and the chosen auto-dock value. A
                        // new profile gets hot-plug on and the network name as both of its names.
                        if (dockProfile != null)
                        {
                            if (dockProfile.ProfileName != CurrentStation.ChosenNetworkEntry.Name)
                                dockProfile.ProfileName = CurrentStation.ChosenNetworkEntry.Name;

                            dockProfile.IsEnabledAutoDock = EnableAutoDock;
                        }
                        else
                        {
                            dockProfile = DockManager.UpdateDockProfile(CurrentStation);
                            dockProfile.IsEnabledHotPlug = true;
                            dockProfile.DockName = dockProfile.ProfileName = CurrentStation.ChosenNetworkEntry.Name;
                            dockProfile.IsEnabledAutoDock = EnableAutoDock;
                        }

                        dockProfile = DockManager.UpdateDockProfile(dockProfile);
                    }
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("Click home button to process dock exception : ", ex);
            }
        }

        /// <summary>
        /// Sets the four UsbNExist flags from UsbDevice1 to UsbDevice4. An empty slot gives false,
        /// and a device of any other class than mass storage gives true. A mass-storage device
        /// gives true only when its InstanceId is non-empty, its lower-cased form is in the
        /// GetAllUsbPidVid list, and GetDriveLetter returns a letter for it and its port. If a step
        /// throws, the exception is logged, and that slot and all later slots keep their previous
        /// values.
        /// </summary>
        private static void CheckUsbDeviceExist()
        {
            try
            {
                // One list serves all four checks. List Contains compares case-sensitively against
                // the lower-cased InstanceId, so only lower-case entries can match.
                List<string> UsbPidVidLists = USBDeviceInfo.GetAllUsbPidVid();

                if(UsbDevice1 != null)
                {
                    if (UsbDevice1.Class == UsbDeviceClass.MASS_STORAGE)
                    {
                        if(string.IsNullOrEmpty(UsbDevice1.InstanceId) == true)
                        {
                            Usb1Exist = false;
                        }
                        else if (UsbPidVidLists.Contains(UsbDevice1.InstanceId.ToLower()) == false)
                        {
                            Usb1Exist = false;
                        }
                        else if(USBDeviceInfo.GetDriveLetter(UsbDevice1.InstanceId, 1) != string.Empty)
                        {
                            Usb1Exist = true;
                        }
                        else
                        {
                            Usb1Exist = false;
                        }
                    }
                    else
                    {
                        Usb1Exist = true;
                    }
                }
                else
                {
                    Usb1Exist = false;
                }

                if (UsbDevice2 != null)
                {
                    if (UsbDevice2.Class == UsbDeviceClass.MASS_STORAGE)
                    {
                        if (string.IsNullOrEmpty(UsbDevice2.InstanceId) == true)
                        {
                            Usb2Exist = false;
                        }
                        else if (UsbPidVidLists.Contains(UsbDevice2.InstanceId.ToLower()) == false)
                        {
                            Usb2Exist = false;
                        }
                        else if (USBDeviceInfo.GetDriveLetter(UsbDevice2.InstanceId, 2) != string.Empty)
                        {
                            Usb2Exist = true;
                        }
                        else
                        {
                            Usb2Exist = false;
                        }
                    }
                    else
                    {
                        Usb2Exist = true;
                    }
                }
                else
                {
                    Usb2Exist = false;
                }

                if (UsbDevice3 != null)
                {
                    if (UsbDevice3.Class == UsbDeviceClass.MASS_STORAGE)
                    {
                        if (string.IsNullOrEmpty(UsbDevice3.InstanceId) == true)
                        {
                            Usb3Exist = false;
                        }
                        else if (UsbPidVidLists.Contains(UsbDevice3.InstanceId.ToLower()) == false)
                        {
                            Usb3Exist = false;
                        }
                        else if (USBDeviceInfo.GetDriveLetter(UsbDevice3.InstanceId, 3) != string.Empty)
                        {
                            Usb3Exist = true;
                        }
                        else
                        {
                            Usb3Exist = false;
                        }
                    }
                    else
                    {
                        Usb3Exist = true;
                    }
                }
                else
                {
                    Usb3Exist = false;
                }

                if (UsbDevice4 != null)
                {
                    if (UsbDevice4.Class == UsbDeviceClass.MASS_STORAGE)
                    {
                        if (string.IsNullOrEmpty(UsbDevice4.InstanceId) == true)
                        {
                            Usb4Exist = false;
                        }
                        else if (UsbPidVidLists.Contains(UsbDevice4.InstanceId.ToLower()) == false)
                        {
                            Usb4Exist = false;
                        }
                        else if (USBDeviceInfo.GetDriveLetter(UsbDevice4.InstanceId, 4) != string.Empty)
                        {
                            Usb4Exist = true;
                        }
                        else
                        {
                            Usb4Exist = false;
                        }
                    }
                    else
                    {
                        Usb4Exist = true;
                    }
                }
                else
                {
                    Usb4Exist = false;
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("CheckUsbDeviceExist error", ex);
            }
        }
    }
}
