/*
 * Tests the main window against the shared AppFixture, whose Host state stands in for WMI tables,
 * audio endpoints and the Wi-Fi adapter. Each test calls the window's private handlers through
 * app.Call, reads controls on the UI thread through app.Ui, and polls with app.Until or
 * AppFixture.Wait. Most tests first stop the refresh thread with PauseRefresh so its rounds cannot
 * redraw while the test changes Host state under Host.Sync. In a finally they restore the 11ad
 * interface and the window's earlier visibility through Resume or Restore, so the next test starts
 * from the same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DockingManager;
using HostStandIn;
using Microsoft.Win32;
using NAudio.CoreAudioApi;
using NativeWifi;
using Xunit;

namespace ZalvoRio.Tests
{
    /// <summary>
    /// Tests in the "App" collection share one AppFixture and xUnit runs them one at a time, so
    /// whatever a test changes it must put back before it ends.
    /// </summary>
    [Collection("App")]
    public class MainWindowTests
    {
        /// <summary>
        /// SSID of the dock the tests link and dock by default; AppFixture.Machine(Home, Home) puts
        /// the machine back on it after a test moves it elsewhere.
        /// </summary>
        private const string Home = "ProDock-Home";
        private readonly AppFixture app;

        public MainWindowTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void RefreshDrawsSlotsDisplayAndSsidOfTheDockedDock()
        {
            // The NAS mounts come from the refresh thread's last round.
            app.Default();
            AppFixture.Wait(() => WebRequest.SambaMount1 != "");
            // ShowMain returns whether the window was already visible, so Resume can hide it again
            // afterwards.
            bool shown = ShowMain(app);
            WlanClient.WlanInterface iface = PauseRefresh();
            try
            {
                // No connect dialog may be open when the handlers are called directly.
                app.Until(() => fmMain.dlgConnect == null);
                // Re-initialising the components and then clearing txtSsid means the SSID text
                // checked below can only come from this refresh click.
                app.Call(app.Main, "InitialComponent");
                app.Ui(() => C<TextBox>(app, "txtSsid").Text = "");
                // Expected slots: slot 1 is a white NAS with its exit and explore controls, slot 2
                // a white USB disk with explore, slot 3 a gray NAS with no buttons, and slot 4
                // white Keyboard/Mouse.
                app.Call(app.Main, "btnRefresh_Click", C<Button>(app, "btnRefresh"), EventArgs.Empty);
                // One screen, the PC's monitor and two dock monitors: count 2, one display label.
                string expected = "SSID: ProDock-Home;labDisplay1,btnConfigDisplay1,picExitDisplay;NAS 1|White|picNasExit1,btnExplore1;"
                    + "USB Storage|White|btnExplore2;NAS 3|Gray|;Keyboard/Mouse|White|";
                try
                {
                    // On a timeout the string is read once more and compared with Assert.Equal, so
                    // the failure shows the actual text instead of a bare timeout.
                    app.Until(() => Look() == expected);
                }
                catch (TimeoutException)
                {
                    Assert.Equal(expected, app.Ui(Look));
                }
                Assert.Equal(2, fmMain.MonitorDisplayCount);
                app.Until(() => fmMain.dlgConnect == null);
            }
            finally
            {
                Resume(app, iface, shown);
            }
        }

        [Fact]
        public void UsbStorageSlotNeedsItsDisk()
        {
            bool shown = ShowMain(app);
            WlanClient.WlanInterface iface = PauseRefresh();
            List<Dictionary<string, object>> disks = Host.State.Wmi["Win32_DiskDrive"];
            // Only the USB disk's row is found, by a fragment of its PNP device ID; its index is
            // kept so the row goes back in the same place.
            int index = disks.FindIndex(r => r["PNPDeviceID"].ToString().Contains("4C5300012309"));
            Dictionary<string, object> disk = disks[index];
            try
            {
                lock (Host.Sync)
                {
                    disks.Remove(disk);
                }
                // Without its disk, slot 2 falls back to the gray "USB 2" label and shows neither
                // button.
                Assert.Equal("USB 2|Gray|", Redraw(app, 2));
                lock (Host.Sync)
                {
                    disks.Insert(index, disk);
                }
                Assert.Equal("USB Storage|White|btnExplore2", Redraw(app, 2));
            }
            finally
            {
                lock (Host.Sync)
                {
                    // The row is put back only when an assert failed between removal and
                    // reinsertion, so it is never added twice.
                    if (!disks.Contains(disk))
                    {
                        disks.Insert(index, disk);
                    }
                }
                Resume(app, iface, shown);
            }
        }

        [Fact]
        public void ExitDisplayUndocksTheDisplayDevices()
        {
            bool shown = ShowMain(app);
            WlanClient.WlanInterface iface = PauseRefresh();
            try
            {
                app.Until(() => fmMain.dlgConnect == null);
                // The click must undock every DisplayLink device of the home dock, checked under
                // the host lock.
                app.Call(app.Main, "picExitDisplay_Click", C<PictureBox>(app, "picExitDisplay"), EventArgs.Empty);
                lock (Host.Sync)
                {
                    Assert.All(AppFixture.Dock(Home).Devices.Where(d => d.DeviceName.StartsWith("DisplayLink")), d => Assert.False(d.Docked));
                }
                app.Call(app.Main, "UpdateAllUsbDevice");
                // After the redraw, only labVideoOut is left visible among the display controls.
                Assert.Equal("labVideoOut", app.Ui(() => Shown(app, "labVideoOut", "btnVideoConnect", "labDisplay1", "btnConfigDisplay1", "picExitDisplay")));

                // With no display list the click fails, and its dialog still closes.
                UsbDevice[] ports = fmMain.DisplayPortDevices;
                // Clearing the display list makes the next click fail; the list is put back in the
                // finally whatever happens.
                fmMain.DisplayPortDevices = null;
                try
                {
                    app.Call(app.Main, "picExitDisplay_Click", C<PictureBox>(app, "picExitDisplay"), EventArgs.Empty);
                    app.Until(() => fmMain.dlgConnect == null && !fmMain.GetDialogExist());
                }
                finally
                {
                    fmMain.DisplayPortDevices = ports;
                }
            }
            finally
            {
                // The clicks above undocked the display devices, so the home dock is linked and
                // docked again.
                AppFixture.Machine(Home, Home);
                Resume(app, iface, shown);
            }
        }

        [Fact]
        public void VolumeMuteUnmuteSliderAndOutsideChange()
        {
            bool shown = ShowMain(app);
            // Setting Mute or MasterVolumeLevelScalar on this NAudio endpoint changes the dock's
            // audio from outside the window.
            AudioEndpointVolume dock = new MMDeviceEnumerator().EnumerateAudioEndPoints(DataFlow.Render, NAudio.CoreAudioApi.DeviceState.All)
                .First(d => d.DeviceFriendlyName == "ProDock Audio").AudioEndpointVolume;
            List<Tuple<AudioEndpointState, float, bool>> saved;
            lock (Host.Sync)
            {
                // The volume and mute of each endpoint are saved so the finally can put them back.
                saved = Host.State.AudioEndpoints.Select(e => Tuple.Create(e, e.Volume, e.Mute)).ToList();
            }
            TrackBar slider = C<TrackBar>(app, "tbAudio");
            Button vol = C<Button>(app, "btnVol");
            // Reads "mute volume slider", for example "False 0.5 10".
            Func<string> state = () => dock.Mute + " " + dock.MasterVolumeLevelScalar + " " + app.Ui(() => slider.Value);
            try
            {
                dock.Mute = false;
                dock.MasterVolumeLevelScalar = 0.5f;
                // The slider runs in steps of 0.05: volume 0.5 gives 10, 0.7 gives 14, 0.85 gives
                // 17.
                app.Until(() => vol.Visible && slider.Visible && slider.Value == 10);
                app.Call(app.Main, "btnVol_Click", vol, EventArgs.Empty);
                // The first click mutes and both the volume and the slider read 0; the second
                // click below brings back 0.5 and 10.
                Assert.Equal("True 0 0", state());
                app.Call(app.Main, "btnVol_Click", vol, EventArgs.Empty);
                Assert.Equal("False 0.5 10", state());

                app.Ui(() => slider.Value = 14);
                // Moving the slider to 14 and firing its Scroll handler sets the volume to 14 ×
                // 0.05 = 0.7.
                app.Call(app.Main, "tbAudio_Scroll", slider, EventArgs.Empty);
                Assert.Equal("False 0.7 14", state());

                // A volume change made outside the window must move the slider: 0.85 gives 17.
                dock.MasterVolumeLevelScalar = 0.85f;
                app.Until(() => slider.Value == 17);
            }
            finally
            {
                lock (Host.Sync)
                {
                    saved.ForEach(s => { s.Item1.Volume = s.Item2; s.Item1.Mute = s.Item3; });
                }
                Restore(app, shown);
            }
        }

        [Fact]
        public void VolumeReadsTheDefaultEndpointAndNoOutputDeviceThrowsNothing()
        {
            WlanClient.WlanInterface iface = PauseRefresh();
            List<AudioEndpointState> saved;
            // The static device and the GetDefaultAudio field are saved so the test can rebuild
            // VolumeControl and restore both afterwards.
            MMDevice mmdev = VolumeControl.MMdev;
            bool watched = AppFixture.Field<bool>(app.Main, "GetDefaultAudio");
            lock (Host.Sync)
            {
                saved = Host.State.AudioEndpoints;
                // No dock audio; two outputs of one adapter, the second the default.
                Host.State.AudioEndpoints = new List<AudioEndpointState>
                {
                    new AudioEndpointState { FriendlyName = "Speakers (HD Audio)", DeviceFriendlyName = "HD Audio", Volume = 0.2f, Mute = true },
                    new AudioEndpointState { FriendlyName = "Headphones (HD Audio)", DeviceFriendlyName = "HD Audio", Default = true, Volume = 0.6f }
                };
            }
            try
            {
                // The default endpoint is the one read, 0.6 shown as 60 and unmuted, not the first
                // listed, which is at 0.2 and muted.
                Assert.Equal("60 False", VolumeControl.GetVolume() + " " + VolumeControl.IsMute());

                // No active output: the class still loads and answers.
                lock (Host.Sync)
                {
                    Host.State.AudioEndpoints = new List<AudioEndpointState>();
                }
                // Re-running the static constructor over an empty endpoint list must not throw;
                // volume then reads 0 and mute false.
                typeof(VolumeControl).TypeInitializer.Invoke(null, null);
                Assert.Equal("0 False", VolumeControl.GetVolume() + " " + VolumeControl.IsMute());

                // The refresh thread, with no default endpoint to watch, keeps its 2 s rounds.
                AppFixture.SetField(app.Main, "GetDefaultAudio", false);
                // Only transcript lines written after this mark are counted.
                int mark = app.Transcript().Length;
                // Putting the interface back lets the refresh thread run for the count below.
                WiFiManager.Wlan11adIface = iface;
                Thread.Sleep(5000);
                // With 2 s rounds, 5 s gives about two or three discoveries; the range 1 to 4
                // allows for timing.
                Assert.InRange(app.Transcript().Substring(mark).Split('\n').Count(l => l.Contains("DiscoverDocksAsync()")), 1, 4);
            }
            finally
            {
                // The thread is paused again before the endpoint list and fields are restored
                // under it.
                PauseRefresh();
                lock (Host.Sync)
                {
                    Host.State.AudioEndpoints = saved;
                }
                VolumeControl.MMdev = mmdev;
                AppFixture.SetField(app.Main, "GetDefaultAudio", watched);
                Resume(app, iface, app.Ui(() => app.Main.Visible));
            }
        }

        [Fact]
        public void RefreshThreadFollowsOnlyTheLinkedDock()
        {
            // The home dock's auto-connect entry is saved so the finally can put it back after it
            // is removed.
            AUTO_CONNECT home = app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home]);
            try
            {
                // A linked dock missing from the auto-connect list is still followed.
                app.Ui(() => fmMain.WiFiAutoConnectDictionary.Remove(Home));
                app.Default();

                // Linked to a network that is no listed dock: the home auto-dock and the refresh
                // thread scan, and dock or change no other dock.
                AppFixture.Machine("Elsewhere", null);
                int mark = app.Transcript().Length;
                app.Call(typeof(fmMain), "BtnHomeAutoDock");
                // Only the DockingManager lines written after the mark are kept.
                Func<string[]> calls = () => app.Transcript().Substring(mark).Split('\n').Where(l => l.StartsWith("[DockingManager]")).ToArray();
                AppFixture.Wait(() => calls().Count(l => l.Contains("DiscoverDocksAsync()")) >= 2);
                Thread.Sleep(1000);
                // After at least two discoveries and another second, every DockingManager call
                // must be a discovery, so no dock or profile call was made.
                Assert.All(calls(), l => Assert.Contains("DiscoverDocksAsync()", l));
            }
            finally
            {
                app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home] = home);
                app.Default();
            }
        }

        [Fact]
        public void AudioControlsShowOnlyWhileDocked()
        {
            bool shown = ShowMain(app);
            Func<string> audio = () => Shown(app, "picAux", "btnVol", "tbAudio");
            try
            {
                app.Until(() => audio() == "picAux,btnVol,tbAudio");
                // Machine(null, null) must hide all three audio controls; Machine(Home, Home)
                // below brings them back.
                AppFixture.Machine(null, null);
                app.Until(() => audio() == "");
                AppFixture.Machine(Home, Home);
                app.Until(() => audio() == "picAux,btnVol,tbAudio");
            }
            finally
            {
                app.Default();
                Restore(app, shown);
            }
        }

        [Fact]
        public void CloseHidesToTrayAndShowNormalBringsItBack()
        {
            // Precondition: closing hides the window; SettingsTests leave this flag true when they
            // finish.
            Assert.True(fmMain.HideProgramWhenClose);
            bool shown = ShowMain(app);
            try
            {
                app.Call(app.Main, "btnExit_Click", C<Button>(app, "btnExit"), EventArgs.Empty);
                Assert.False(app.Ui(() => app.Main.Visible));
                Assert.True(fmMain.TrayIcon.Visible);

                // The first tray menu item is expected to be "Show Normal", which shows the window
                // again and hides the tray icon.
                MenuItem showNormal = fmMain.TrayMenu.MenuItems[0];
                Assert.Equal("Show Normal", showNormal.Text);
                app.Ui(() => showNormal.PerformClick());
                Assert.True(app.Ui(() => app.Main.Visible));
                Assert.False(fmMain.TrayIcon.Visible);
            }
            finally
            {
                Restore(app, shown);
            }
        }

        [Fact]
        public void RadioOffShowsAirplaneAndMainWindowRadioOnBringsWifiButtonBack()
        {
            Button wifi = C<Button>(app, "btnWifiConnect");
            PictureBox airplane = C<PictureBox>(app, "picAirplane");
            // The Wi-Fi window is opened first so that turning the radio off has a window to
            // close.
            OpenWifi(wifi);
            fmWifiConnect window = fmMain.WifiConnect;
            try
            {
                SetRadio(false);
                // Radio off must close the Wi-Fi window, bring the main window back, and swap the
                // Wi-Fi button for the airplane picture.
                app.Until(() => airplane.Visible && !wifi.Visible && fmMain.WifiConnect == null && !window.Visible && app.Main.Visible);
                SetRadio(true);
                app.Until(() => wifi.Visible && !airplane.Visible);
            }
            finally
            {
                SetRadio(true);
                // The Wi-Fi window is reopened, since SettingsTests expect the program to be on
                // it.
                OpenWifi(wifi);
            }
        }

        [Fact]
        public void PowerResumeRedocksTheLinkedDock()
        {
            try
            {
                // Linked to the home network but not docked, so only the resume handler can dock
                // it.
                AppFixture.Machine(Home, null);
                app.Call(app.Main, "OnPowerChange", null, new PowerModeChangedEventArgs(PowerModes.Resume));
                AppFixture.Wait(() => AppFixture.Dock(Home).Docked);
            }
            finally
            {
                AppFixture.Machine(Home, Home);
            }
        }

        [Fact]
        public void DisplaySettingsChangeRecountsDisplays()
        {
            WlanClient.WlanInterface iface = PauseRefresh();
            try
            {
                // Zeroing the count first proves the value of 2 comes from the recount.
                fmMain.MonitorDisplayCount = 0;
                app.Call(app.Main, "SystemEvents_DisplaySettingsChanged", null, EventArgs.Empty);
                AppFixture.Wait(() => fmMain.MonitorDisplayCount == 2);
            }
            finally
            {
                Resume(app, iface, app.Ui(() => app.Main.Visible));
            }
        }

        [Fact]
        public void DisplayConfigAndComputerFolderOpenThroughTheirStandIns()
        {
            // desk.cpl and explorer.exe are found on PATH (stubs/bin); a failed start throws.
            app.Call(app.Main, "btnConfigDisplay1_Click", C<Button>(app, "btnConfigDisplay1"), EventArgs.Empty);

            // A USB disk that has no drive letter opens the Computer folder.
            List<Dictionary<string, object>> links = Host.State.Wmi["Win32_LogicalDiskToPartition"];
            // The partition link of Disk #1; removing it leaves the USB disk with no drive letter.
            Dictionary<string, object> link = links.First(r => r["Antecedent"].ToString().Contains("Disk #1,"));
            WlanClient.WlanInterface iface = PauseRefresh();
            try
            {
                lock (Host.Sync)
                {
                    links.Remove(link);
                }
                USBDeviceInfo.InitUsbInfo();
                Assert.NotNull(fmMain.UsbDevice2);
                // A disk with no letter resolves to "MyComputer", and the explore click below must
                // start without throwing.
                Assert.Equal("MyComputer", USBDeviceInfo.GetDriveLetter(fmMain.UsbDevice2.InstanceId, 2));
                app.Call(app.Main, "btnExplore2_Click", C<Button>(app, "btnExplore2"), EventArgs.Empty);
            }
            finally
            {
                lock (Host.Sync)
                {
                    links.Add(link);
                }
                // The USB info is read again so the restored link gives back the drive letter.
                USBDeviceInfo.InitUsbInfo();
                Resume(app, iface, app.Ui(() => app.Main.Visible));
            }
        }

        // The refresh thread idles while there is no 11ad interface; a round under way ends first.
        internal static WlanClient.WlanInterface PauseRefresh()
        {
            WlanClient.WlanInterface iface = WiFiManager.Wlan11adIface;
            WiFiManager.Wlan11adIface = null;
            // 1.5 s lets a refresh round that is already under way finish before the caller
            // changes host state.
            Thread.Sleep(1500);
            return iface;
        }

        /// <summary>
        /// Puts the interface back first, so refresh rounds start again, then restores visibility.
        /// </summary>
        internal static void Resume(AppFixture app, WlanClient.WlanInterface iface, bool shown)
        {
            WiFiManager.Wlan11adIface = iface;
            Restore(app, shown);
        }

        // Controls report Visible only while their window is shown.
        internal static bool ShowMain(AppFixture app)
        {
            return app.Ui(() =>
            {
                // Visibility is read before Show, so the caller learns the earlier state.
                bool shown = app.Main.Visible;
                app.Main.Show();
                return shown;
            });
        }

        /// <summary>
        /// Hides the window only if it was hidden before ShowMain; a window already shown is left
        /// as it is.
        /// </summary>
        internal static void Restore(AppFixture app, bool shown)
        {
            if (!shown)
            {
                app.Ui(() => app.Main.Hide());
            }
        }

        // Opens the Wi-Fi window (which hides this one) unless it is open.
        private void OpenWifi(Button wifi)
        {
            if (app.Ui(() => fmMain.WifiConnect == null))
            {
                app.Call(app.Main, "btnWifiConnect_Click", wifi, EventArgs.Empty);
            }
            // The wait runs even when the window was already open, so the caller always gets a
            // visible Wi-Fi window with the main window hidden.
            app.Until(() => fmMain.WifiConnect != null && fmMain.WifiConnect.Visible && !app.Main.Visible);
        }

        private static void SetRadio(bool on)
        {
            lock (Host.Sync)
            {
                Host.State.Adapter.RadioOn = on;
            }
        }

        // Recomputes the USB flags (drive letters read again) and redraws; returns the slot.
        internal static string Redraw(AppFixture app, int n)
        {
            USBDeviceInfo.InitUsbInfo();
            app.Call(typeof(fmMain), "CheckUsbDeviceExist");
            app.Call(app.Main, "UpdateAllUsbDevice");
            return app.Ui(() => Slot(app, n));
        }

        /// <summary>
        /// Reads the main form's control field with this name.
        /// </summary>
        internal static T C<T>(AppFixture app, string name) where T : Control
        {
            return AppFixture.Field<T>(app.Main, name);
        }

        internal static string Shown(AppFixture app, params string[] names)
        {
            // Comma-joined names of the visible controls, in the order given; empty when none is
            // visible.
            return string.Join(",", names.Where(n => C<Control>(app, n).Visible));
        }

        /// <summary>
        /// Slot n as "label text|fore colour name|visible buttons", for example "USB 2|Gray|".
        /// </summary>
        internal static string Slot(AppFixture app, int n)
        {
            Label label = C<Label>(app, "labUSB" + n);
            return label.Text + "|" + label.ForeColor.Name + "|" + Shown(app, "picNasExit" + n, "btnExplore" + n);
        }

        // SSID; shown display controls; the four slots.
        private string Look()
        {
            return C<TextBox>(app, "txtSsid").Text + ";"
                + Shown(app, "labVideoOut", "btnVideoConnect", "labDisplay1", "labDisplay2", "btnConfigDisplay1", "btnConfigDisplay2", "picExitDisplay")
                + ";" + string.Join(";", Enumerable.Range(1, 4).Select(n => Slot(app, n)));
        }
    }
}
