/*
 * Lists the 11ad dock stations from the main form's scan result in a grid and lets the user toggle
 * each station's auto-connect flag, connect (dock) to it, or disconnect (undock) from it.
 * UpdateWiFiList rebuilds the grid from a copy of the scan result, and AddWifiDataList builds each
 * row and seeds fmMain.WiFiAutoConnectDictionary, which the rest of the class reads and writes.
 * The click handler reads the SSID and button text back out of a row, rediscovers docks, then
 * either docks with up to three attempts and saves the local dock profile through
 * SaveStationProfile, or undocks and restarts Windows services. The grid is disabled while a
 * connect or disconnect runs, and the static isDisconnect flag, exposed by IsDisconnectProcess,
 * marks the span of a disconnect.
 */
using log4net;
using NativeWifi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.ServiceProcess;

namespace ZalvoRio
{
    public partial class UCWiFiConnect : UserControl
    {
        /// <summary>
        /// One logger shared by every instance of the control; all log lines below go through it.
        /// </summary>
        private static readonly ILog UcWiFiConnectLog = LogManager.GetLogger(typeof(UCWiFiConnect));

        public static fmMain MainForm = null;
        /// <summary>
        /// Static, so the flag is shared by every instance. It is set when the Disconnect button is
        /// handled and cleared after the services have been restarted or when the handler throws.
        /// </summary>
        private static bool isDisconnect = false;

        public UCWiFiConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the grid once when the control is first loaded; later refreshes come from callers
        /// of UpdateWiFiList and from the third dock failure in the click handler.
        /// </summary>
        private void UCWiFiConnect_Load(object sender, EventArgs e)
        {
            UpdateWiFiList();
        }

        /// <summary>
        /// update wifi list
        /// </summary>
        public void UpdateWiFiList()
        {
            // Keeps the row index of the current cell from before the rows are cleared, so the
            // cursor can be put back on the same position once the list is rebuilt. It stays 0
            // when the grid was empty.
            int RowIndex = 0;
            
            try
            {
                if (WifiListView.Rows.Count > 0)
                {
                    if (WifiListView.CurrentCell != null)
                    {
                        RowIndex = WifiListView.CurrentCell.RowIndex;
                    }
                    else 
                    {
                        RowIndex = 0;
                    }
                    WifiListView.Rows.Clear();
                }
                // Refreshes the connected SSID before any row is built, because the loop below
                // compares each station name against it to decide which row gets a Disconnect
                // button.
                WiFiManager.CurrentLinkSsid = WiFiManager.GetCurrentConnectedSSID();

                // Both early returns happen after the rows were already cleared, so a missing or
                // empty scan result leaves the grid empty rather than showing the old list.
                if (fmMain.DockStationScanResult == null)
                {
                    return;
                }
                var copyDockStationScanResult = fmMain.CopyDockStationScanResult();

                if (copyDockStationScanResult == null || copyDockStationScanResult.Length == 0)
                {
                    return;
                }
                var count = copyDockStationScanResult.Length;
                for (var i = 0; i < count; i++)
                {
                    var station = copyDockStationScanResult[i];
                    // Only entries flagged as 11ad become rows; all other scan entries are
                    // skipped.
                    if (station.ChosenNetworkEntry.Is11ad)
                    {
                        // Set default value to true that can open again after auto connect failure.
                        bool bAutoConnect = true;
                        string WifiName = station.ChosenNetworkEntry.Name;
                        // The auto-connect flag stays true unless the dictionary already holds an
                        // entry for this SSID, in which case the stored value wins.
                        if (fmMain.WiFiAutoConnectDictionary.ContainsKey(WifiName))
                        {
                            bAutoConnect = fmMain.WiFiAutoConnectDictionary[WifiName].AutoConnect;
                        }

                        // With the 11ad interface connected, only the station whose name equals
                        // the linked SSID and that is docked or busy gets a Disconnect row; every
                        // other station, busy or not, gets a Connect row. With the interface not
                        // connected, busy stations are left out and only logged. Example: linked
                        // SSID A, station A docked, station B idle gives A with Disconnect and B
                        // with Connect; if A were neither docked nor busy it would fall through
                        // and get Connect.
                        if (WiFiManager.Wlan11adIface.InterfaceState == Wlan.WlanInterfaceState.Connected)
                        {
                            if (!String.IsNullOrEmpty(WiFiManager.CurrentLinkSsid))
                            {
                                if (WiFiManager.CurrentLinkSsid.Equals(WifiName))
                                {
                                    if (station.IsDocked || station.IsBusy)
                                    {
                                        AddWifiDataList(WifiName, bAutoConnect, station.ChosenNetworkEntry.IsSecured, station.ChosenNetworkEntry.SignalLevel, true);
                                        // The last row is the one AddWifiDataList just appended;
                                        // it is marked selected and drawn in the same highlight
                                        // color that UCWifiName uses on hover. The continue skips
                                        // the generic add below so the station is not listed
                                        // twice.
                                        WifiListView.Rows[WifiListView.Rows.Count - 1].Selected = true;    // Set current wifi as selected
                                        WifiListView.Rows[WifiListView.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.FromArgb(155, 215, 30);
                                        WifiListView.Rows[WifiListView.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.FromArgb(155, 215, 30);
                                        continue;
                                    }
                                }
                            }
                            AddWifiDataList(WifiName, bAutoConnect, station.ChosenNetworkEntry.IsSecured, station.ChosenNetworkEntry.SignalLevel, false);
                        }
                        else
                        {
                            if (!station.IsBusy)
                            {
                                AddWifiDataList(WifiName, bAutoConnect, station.ChosenNetworkEntry.IsSecured, station.ChosenNetworkEntry.SignalLevel, false);
                            }
                            else
                            {
                                UcWiFiConnectLog.Info("station is in busy");
                            }
                        }
                    }
                }

                // Restores the cursor only if the old index still exists. Example: cursor on row 2
                // and five rows rebuilt puts it back on row 2; with only two rows rebuilt the
                // cursor is left where the grid put it.
                if (WifiListView.Rows.Count > 0 && WifiListView.Rows.Count > RowIndex)
                {
                    WifiListView.CurrentCell = WifiListView.Rows[RowIndex].Cells[0];
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the rebuild and is only logged, so the grid may hold only the
                // rows added before the failure.
                UcWiFiConnectLog.Error("UpdateWiFiList fail", ex);
            }
        }

        /// <summary>
        /// Create dock profile information locally
        /// </summary>
        /// <param name="station"></param>
        /// <param name="autoDock"></param>
        private void SaveStationProfile(DockingManager.DockStation station, bool autoDock)
        {
            // JUST SAVE STATION LOCAL PROFILE
            var profile = fmMain.DockManager.GetDockProfile(station);
            // With no stored profile, one is obtained from UpdateDockProfile(station) and given
            // its defaults: hot plug on, dock name and profile name both set to the SSID, and auto
            // dock from the caller.
            if (profile == null)
            {
                profile = fmMain.DockManager.UpdateDockProfile(station);
                profile.IsEnabledHotPlug = true; // HotPlug Default Enable!
                profile.DockName = profile.ProfileName = station.ChosenNetworkEntry.Name;
                profile.IsEnabledAutoDock = autoDock;
            }
            else
            {
                // An existing profile keeps its dock name and hot plug setting; only a changed
                // profile name is replaced by the SSID, and the auto dock flag is always
                // overwritten.
                if (profile.ProfileName != station.ChosenNetworkEntry.Name)
                {
                    profile.ProfileName = station.ChosenNetworkEntry.Name;
                }
                profile.IsEnabledAutoDock = autoDock;
            }
            // Both paths end by writing the profile back through UpdateDockProfile, so the changes
            // above take effect only here.
            profile = fmMain.DockManager.UpdateDockProfile(profile);
        }

        /// <summary>
        /// Add wifi data in list
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="auto"></param>
        /// <param name="IsConnect">Show Disconnect for this Wi-Fi item</param>
        private void AddWifiDataList(string ssid, bool auto, bool security, ulong rssi, bool IsConnect)
        {
            // Both images start with a default; wifiLevel keeps the locked zero-bar icon when rssi
            // is above 100, since no range below matches.
            Image auto_checkbox = Properties.Resources.wifi_checkbox_on;
            Image wifiLevel = Properties.Resources.Wifi_strong_lock00;
            if (auto)
            {
                auto_checkbox = Properties.Resources.wifi_checkbox_on;
            }
            else
            {
                auto_checkbox = Properties.Resources.wifi_checkbox_off;
            }
             
            // rssi is bucketed in steps of 20 into five icon levels, each in a locked or open
            // variant chosen by security. Example: rssi 65 on a secured network falls in 60 to 79
            // and picks Wifi_strong_lock03; rssi 100 picks level 04.
            if (rssi >= 0 && rssi < 20)
            {
                if (security)
                {
                    wifiLevel = Properties.Resources.Wifi_strong_lock00;
                }
                else
                {
                    wifiLevel = Properties.Resources.Wifi_strong00;
                }
            }
            else if (rssi >= 20 && rssi < 40)
            {
                if (security)
                {
                    wifiLevel = Properties.Resources.Wifi_strong_lock01;
                }
                else
                {
                    wifiLevel = Properties.Resources.Wifi_strong01;
                }
            }
            else if (rssi >= 40 && rssi < 60)
            {
                if (security)
                {
                    wifiLevel = Properties.Resources.Wifi_strong_lock02;
                }
                else
                {
                    wifiLevel = Properties.Resources.Wifi_strong02;
                }
            }
            else if (rssi >= 60 && rssi < 80)
            {
                if (security)
                {
                    wifiLevel = Properties.Resources.Wifi_strong_lock03;
                }
                else
                {
                    wifiLevel = Properties.Resources.Wifi_strong03;
                }
            }
            else if (rssi >= 80 && rssi <= 100)
            {
                if (security)
                {
                    wifiLevel = Properties.Resources.Wifi_strong_lock04;
                }
                else
                {
                    wifiLevel = Properties.Resources.Wifi_strong04;
                }
            }

            // The three values fill the SSID, auto connect and RSSI columns in order; the fourth
            // cell is replaced below.
            WifiListView.Rows.Add(ssid, auto_checkbox, wifiLevel);

            //Add button to the column
            DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
            // Mono's button cell refuses Popup, so it gets Flat there.
            buttonCell.FlatStyle = Type.GetType("Mono.Runtime") == null ? FlatStyle.Popup : FlatStyle.Flat;

            // The text stored in the button cell is exactly what the click handler reads back to
            // decide between the connect and disconnect paths, so these two strings must match the
            // comparison there.
            if (IsConnect)
            {
                buttonCell.Value = "Disconnect";
                WifiListView.Rows[WifiListView.Rows.Count - 1].Cells[3] = buttonCell;
            }
            else
            {
                buttonCell.Value = "Connect";
                WifiListView.Rows[WifiListView.Rows.Count - 1].Cells[3] = buttonCell;
            }

            // A new dictionary entry is always stored with AutoConnect true, whatever auto was; an
            // existing entry for the SSID is left untouched, so a flag toggled by the user
            // survives each rebuild.
            AUTO_CONNECT NewWiFiInfo = new AUTO_CONNECT();
            NewWiFiInfo.SSID = ssid;
            NewWiFiInfo.AutoConnect = auto;
            if (!fmMain.WiFiAutoConnectDictionary.ContainsKey(ssid))
            {
                NewWiFiInfo.AutoConnect = true;
                fmMain.WiFiAutoConnectDictionary.Add(ssid, NewWiFiInfo);
            }
        }

        /// <summary>
        /// Lets other code see whether a disconnect started from this grid is still running,
        /// including the service restarts that follow the undock.
        /// </summary>
        public static bool IsDisconnectProcess()
        {
            return isDisconnect;
        }

        /// <summary>
        /// Wifi List(SSID, Auto Connect, RSSI, Connect) 
        /// </summary>
        private async void WifiListView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Starts as an empty array and is replaced only in the connect/disconnect branch,
            // after a fresh discovery.
            var copyDockStationScanResult = new DockingManager.DockStation[] {};

            Stopwatch stopWatch = new Stopwatch();

            DockingManager.DockStation station = null;
            int ColumnIndex = e.ColumnIndex;//Column Index、
            // Default used only if the clicked SSID has no dictionary entry; in that case nothing
            // is toggled.
            AUTO_CONNECT WiFiAutoConnect = new AUTO_CONNECT();
            WiFiAutoConnect.AutoConnect = true;

            // The retry flag and counter are reset and reused by each of the four service stop and
            // start loops below.
            bool retry = false;
            int retry_count = 0;

            try
            {
                int WifiRowIndex = e.RowIndex;//Row Index                  
                // Column 1 toggles auto connect and column 3 is the connect/disconnect button;
                // clicks on the SSID or RSSI columns fall through to the closing lines only.
                // RowIndex -1 is the header row and is ignored in both branches.
                if (ColumnIndex.Equals(1))
                {
                    if (e.RowIndex != -1)
                    {
                        // The toggle changes only the icon and the dictionary entry; the value
                        // reaches the dock profile the next time this station is connected,
                        // through SaveStationProfile.
                        string WifiName = (WifiListView.Rows[WifiRowIndex].Cells[0]).Value.ToString();
                        if (fmMain.WiFiAutoConnectDictionary.ContainsKey(WifiName))
                        {
                            WiFiAutoConnect = fmMain.WiFiAutoConnectDictionary[WifiName];
                            //change status of icon every time
                            if (WiFiAutoConnect.AutoConnect)
                            {
                                //turn off to false
                                WifiListView.Rows[e.RowIndex].Cells[1].Value = Properties.Resources.wifi_checkbox_off;
                                WiFiAutoConnect.AutoConnect = false;
                            }
                            else
                            {
                                //turn on to true
                                WifiListView.Rows[e.RowIndex].Cells[1].Value = Properties.Resources.wifi_checkbox_on;
                                WiFiAutoConnect.AutoConnect = true;
                            }
                            fmMain.WiFiAutoConnectDictionary[WifiName] = WiFiAutoConnect;
                            UcWiFiConnectLog.Info("Change dock : " + WifiName + ", auto connect flag : " + WiFiAutoConnect.AutoConnect);
                        }
                    }
                }
                else if (ColumnIndex.Equals(3))
                {
                    if (e.RowIndex != -1)
                    {
                        // Disable whole UI when this process.
                        WifiListView.Enabled = false;
                        // The SSID and the button text are read before any await, while the row is
                        // known to be the one that was clicked.
                        string SSID = WifiListView.Rows[WifiRowIndex].Cells[0].Value.ToString();
                        string ConnectStatus = WifiListView.Rows[WifiRowIndex].Cells[3].Value.ToString();
                        // Turning this off makes the cell show its own Value rather than the
                        // column's Connect header text, so the Disconnect and Connect values
                        // written later are visible.
                        if (((DataGridViewButtonCell)WifiListView.Rows[WifiRowIndex].Cells[3]).UseColumnTextForButtonValue)
                        {
                            ((DataGridViewButtonCell)WifiListView.Rows[WifiRowIndex].Cells[3]).UseColumnTextForButtonValue = false;
                        }
                        // Docks are rediscovered and parsed before the lookup so the station's
                        // docked and busy state reflects the moment of the click rather than the
                        // last list refresh.
                        var foundStations = await fmMain.DockManager.DiscoverDocksAsync();
                        fmMain.Parse11adServer(foundStations);

                        // Prepare DockStationScanResult before get dock station.
                        copyDockStationScanResult = fmMain.CopyDockStationScanResult();

                        int dockStationCounter = copyDockStationScanResult.Length;
                        for (var i = 0; i < dockStationCounter; i++)
                        {
                            // The first station whose name equals the row's SSID is used; a later
                            // station with the same name is never reached.
                            if (copyDockStationScanResult[i].ChosenNetworkEntry.Name == SSID)
                            {
                                station = copyDockStationScanResult[i];
                                break;
                            }
                        }

                        // These checks only log; the flow continues with station possibly null,
                        // and each branch below handles that case itself.
                        if (dockStationCounter == 0)
                        {
                            UcWiFiConnectLog.Error("Counter in all dock station is zero");
                        }
                        if (station == null)
                        {
                            UcWiFiConnectLog.Error("Cannot found dock station : " + SSID);
                        }

                        // Any button text other than Connect, in practice Disconnect, takes the
                        // undock branch.
                        if (ConnectStatus == "Connect")
                        {
                            UcWiFiConnectLog.Info("Manually click Connect button to dock : " + SSID);
                            isDisconnect = false;
                            // Docking is attempted only for a found station that is not already
                            // docked; otherwise the else branch just logs and no dialog is shown.
                            if (station != null && !station.IsDocked)
                            {
                                fmMain.setConnectBtnClicked(true);
                                // A passcode is asked for only when the network is secured and
                                // pairing is needed. Cancelling re-enables the grid, clears the
                                // connect-clicked flag and returns before any dock attempt.
                                if (station.ChosenNetworkEntry.IsSecured &&
                                    fmMain.DockManager.IsPairingNeeded(station))
                                {
                                    UcWiFiConnectLog.Debug("Display GCMP dialog");
                                    using (var fmGcmpDialog = new fmGcmp())
                                    {
                                        if (fmGcmpDialog.ShowDialog() == DialogResult.OK)
                                        {
                                            station.ChosenNetworkEntry.Passphrase = fmGcmp.passcode;
                                        }
                                        else
                                        {
                                            WifiListView.Enabled = true;
                                            fmMain.setConnectBtnClicked(false);
                                            return;
                                        }
                                    }
                                }

                                // The connecting dialog is shown only after the passcode step, so
                                // a cancelled passcode returns without a dialog to close.
                                fmMain.ShowConnectDialog(fmMain.WifiConnect, DEVICE_CONNECT_STATUS.CONNECTING);

                                fmMain.DockManager.GetDockProfile(station);

                                // The stopwatch is restarted before each retry, so the time logged
                                // after a success covers only the last attempt.
                                stopWatch.Start();
                                var DockAllResult = await fmMain.DockManager.DockAllAsync(station);
                                stopWatch.Stop();

                                // OK and MSG_DRIVER_BUSY both count as success. Each failure waits
                                // one second on a thread pool thread and tries again, for at most
                                // three attempts in total; after the third failure the list is
                                // rebuilt, the dialog closed, the grid re-enabled and the
                                // connect-clicked flag cleared before returning.
                                if (DockAllResult.Result != DockingManager.DockError.OK &&
                                        DockAllResult.Result != DockingManager.DockError.MSG_DRIVER_BUSY)
                                {
                                    // Don't remove this code.
                                    await System.Threading.Tasks.Task.Factory.StartNew(() => Thread.Sleep(1000));
                                    UcWiFiConnectLog.Error("DockAllAsync first time fail, error: " + DockAllResult.Result.ToString());
                                    stopWatch.Restart();
                                    DockAllResult = await fmMain.DockManager.DockAllAsync(station);
                                    UcWiFiConnectLog.Debug("XXXXXXXXXXj11:dockResult:"+ DockAllResult.Result);
                                    stopWatch.Stop();
                                    if (DockAllResult.Result != DockingManager.DockError.OK &&
                                        DockAllResult.Result != DockingManager.DockError.MSG_DRIVER_BUSY)
                                    {
                                        UcWiFiConnectLog.Error("DockAllAsync second time fail, error: " + DockAllResult.Result.ToString());
                                        // Don't remove this code.
                                        await System.Threading.Tasks.Task.Factory.StartNew(() => Thread.Sleep(1000));
                                        stopWatch.Restart();
                                        DockAllResult = await fmMain.DockManager.DockAllAsync(station);
                                        UcWiFiConnectLog.Debug("XXXXXXXXXXj12:dockResult:" + DockAllResult.Result);
                                        stopWatch.Stop();
                                        if (DockAllResult.Result != DockingManager.DockError.OK &&
                                            DockAllResult.Result != DockingManager.DockError.MSG_DRIVER_BUSY)
                                        {
                                             UcWiFiConnectLog.Error("DockAllAsync third times fail, error: " + DockAllResult.Result.ToString());
                                             UpdateWiFiList();
                                             fmMain.CloseConnectDialog();
                                             WifiListView.Enabled = true;
                                             fmMain.setConnectBtnClicked(false);
                                             return;
                                        }
                                    }
                                }

                                // The auto-connect flag saved into the profile comes from the
                                // dictionary entry, or is true when the SSID has none.
                                AUTO_CONNECT acitem = new AUTO_CONNECT();

                                if (fmMain.WiFiAutoConnectDictionary.ContainsKey(station.ChosenNetworkEntry.Name))
                                {
                                    acitem = fmMain.WiFiAutoConnectDictionary[station.ChosenNetworkEntry.Name];
                                }
                                else
                                {
                                    acitem.AutoConnect = true;
                                }

                                UcWiFiConnectLog.Debug("Save profile about auto connect flag : " + acitem.AutoConnect);
                                SaveStationProfile(station, acitem.AutoConnect);

                                // Only the button text is changed here; the grid is not rebuilt,
                                // so the next click on this row takes the disconnect path.
                                WifiListView.Rows[WifiRowIndex].Cells[3].Value = "Disconnect";
                                UcWiFiConnectLog.Debug(string.Format("DockAllAsync Time: {0}ms", stopWatch.ElapsedMilliseconds.ToString()));

                                // The 1.5 second pause runs on a thread pool thread via StartNew,
                                // so the connecting dialog stays up without blocking the UI
                                // thread.
                                await System.Threading.Tasks.Task.Factory.StartNew(() => Thread.Sleep(1500));

                                fmMain.CloseConnectDialog();
                            }
                            else
                            {
                                if (station != null)
                                {
                                    UcWiFiConnectLog.Info(string.Format("The {0} is docked", station.Name));
                                }
                                else
                                {
                                    UcWiFiConnectLog.Error(string.Format("The station name is null, there is something wrong"));
                                }
                            }
                        }
                        else
                        {
                            // Click Disconnect button to undock system
                            UcWiFiConnectLog.Info("Manually click Disconnect button to dock : " + SSID);
                            // Set before the dialog is shown so IsDisconnectProcess reports true
                            // for the whole undock and service restart sequence.
                            isDisconnect = true;
                            fmMain.ShowConnectDialog(fmMain.WifiConnect, DEVICE_CONNECT_STATUS.DISCONNECTING);
                            if (station == null)
                            {
                                UcWiFiConnectLog.Error("station is null fail--------------------------");
                            }

                            // Undocking and disabling auto connect in the profile happen only for
                            // a found, docked station; the service restarts below run in every
                            // case.
                            if (station != null && station.IsDocked)
                            {
                                await fmMain.DockManager.UnDockAllAsync(station, true);
                                WifiListView.Rows[WifiRowIndex].Cells[3].Value = "Connect";

                                await System.Threading.Tasks.Task.Factory.StartNew(() => Thread.Sleep(1500));
                                // when undock, unregister async device arrival event, otherwise it will switch to use immediately
                                fmMain.DockManager.UpdateDockProfileEnableAutoConnect(station, false);
                            }

                            // The dialog is closed and the grid re-enabled before the service
                            // restarts, so those restarts happen with the grid already usable.
                            fmMain.CloseConnectDialog();
                            WifiListView.Enabled = true;

                            // Each WaitForStatus call blocks for up to five seconds; a timeout
                            // throws and is counted as a failed attempt.
                            TimeSpan timeout = TimeSpan.FromMilliseconds(5000);
                            
                            // The DisplayLink service is restarted only when is_wind10_RS1 returns
                            // false; the docking service below is restarted either way.
                            if (!fmMain.is_wind10_RS1())
                            {
                                var displayLinkService = new ServiceController("displaylinkservice");
                                retry = true;
                                retry_count = 0;
                                // Stop is tried up to three times, leaving the loop as soon as the
                                // service reports Stopped. A throw from Stop or WaitForStatus is
                                // logged and counts as one attempt; after three attempts the loop
                                // ends whatever the status, and the start loop runs anyway.
                                while (retry && retry_count < 3)
                                {
                                    try
                                    {
                                        retry_count++;
                                        displayLinkService.Stop();
                                        displayLinkService.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                                        if (displayLinkService.Status == ServiceControllerStatus.Stopped)
                                        {
                                            retry = false;
                                        }
                                    }
                                    catch (Exception Retryex)
                                    {
                                        retry = true;
                                        UcWiFiConnectLog.Error("Stop DisplayLink service fail", Retryex);
                                    }
                                }

                                // Start is retried the same way, up to three attempts, leaving the
                                // loop once the service reports Running. In the worst case each
                                // loop spends about fifteen seconds in timeouts.
                                retry = true;
                                retry_count = 0;
                                while (retry && retry_count < 3)
                                {
                                    try
                                    {
                                        retry_count++;
                                        displayLinkService.Start();
                                        displayLinkService.WaitForStatus(ServiceControllerStatus.Running, timeout);

                                        if (displayLinkService.Status == ServiceControllerStatus.Running)
                                        {
                                            retry = false;
                                        }
                                    }
                                    catch (Exception Retryex)
                                    {
                                        retry = true;
                                        UcWiFiConnectLog.Error("Start DisplayLink service fail", Retryex);
                                    }
                                }
                                displayLinkService.Dispose();
                            }

                            // The docking service is stopped and started with the same
                            // three-attempt loops and five-second waits, on every disconnect path.
                            var service = new ServiceController("dockingservice");
                            retry = true;
                            retry_count = 0;
                            while (retry && retry_count < 3)
                            {
                                try
                                {
                                    retry_count++;
                                    service.Stop();
                                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                                    if (service.Status == ServiceControllerStatus.Stopped)
                                    {
                                        retry = false;
                                    }
                                }
                                catch (Exception Retryex)
                                {
                                    retry = true;
                                    UcWiFiConnectLog.Error("Stop Docking service fail", Retryex);
                                }
                            }

                            retry = true;
                            retry_count = 0;
                            while (retry && retry_count < 3)
                            {
                                try
                                {
                                    retry_count++;
                                    service.Start();
                                    service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                                    if (service.Status == ServiceControllerStatus.Running)
                                    {
                                        retry = false;
                                    }
                                }
                                catch (Exception Retryex)
                                {
                                    retry = true;
                                    UcWiFiConnectLog.Error("Start Docking service fail", Retryex);
                                }
                            }
                            service.Dispose();

                            // The flag is held for one more second after the services are back
                            // before IsDisconnectProcess reports false.
                            await Task.Delay(1000);
                            isDisconnect = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from either branch clears the disconnect flag and closes the
                // dialog; the closing lines then re-enable the grid.
                isDisconnect = false;
                UcWiFiConnectLog.Error("Change auto connect flag fail", ex);
                fmMain.setConnectBtnClicked(false);
                fmMain.CloseConnectDialog();
            }

            // Runs after normal completion and after the catch. The early returns above clear the
            // flag themselves.
            fmMain.setConnectBtnClicked(false);
            WifiListView.Enabled = true;
        }
    }
}
