/*
 * Drives the Wi-Fi connect screen of the running app shared through the App fixture. Each test
 * puts the host into a known state with Setup, acts on the dock grid by invoking its private
 * cell-click handler on the UI thread, and then waits with app.Until for the dock, the rows and
 * the dialogs to settle. Host dock flags are changed only under Host.Sync. Restore runs in every
 * finally: it cancels passcode dialogs, clears Office's paired and busy flags and the pending
 * connect flag, calls app.Default and reopens the screen if a test closed it. Transcript checks
 * read only the text after a mark taken before the action.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DockingManager;
using HostStandIn;
using Xunit;

namespace ZalvoRio.Tests
{
    [Collection("App")]
    public class WifiConnectTests
    {
        private const string Home = "ProDock-Home";
        private const string Office = "ProDock-Office";
        // Rows of the list (ssid=button text): no busy (ProDock-Lab) or non-11ad (Legacy-Dock) dock.
        private const string HomeDocked = "ProDock-Home=Disconnect,ProDock-Office=Connect";
        /// <summary>
        /// Both rows show Connect, so neither dock is docked.
        /// </summary>
        private const string AllConnect = "ProDock-Home=Connect,ProDock-Office=Connect";
        private readonly AppFixture app;

        public WifiConnectTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void DockListRowsFollowTheLinkState()
        {
            try
            {
                // The same grid must show Disconnect for Home while it is linked and docked, and
                // Connect again once the machine has neither.
                Setup(Home, Home, HomeDocked);
                Setup(null, null, AllConnect);
            }
            finally
            {
                Restore();
            }
        }

        [Fact]
        public void AutoConnectToggleFlipsTheFlagAndBack()
        {
            Setup(Home, Home, HomeDocked);
            // Clicking column 1 toggles AutoConnect, so two clicks must bring back this value;
            // finally puts the captured entry back in case an assertion fails between the clicks.
            AUTO_CONNECT before = app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home]);
            try
            {
                Click(Home, 1);
                Assert.Equal(!before.AutoConnect, app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home].AutoConnect));
                Click(Home, 1);
                Assert.Equal(before.AutoConnect, app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home].AutoConnect));
            }
            finally
            {
                app.Ui(() => fmMain.WiFiAutoConnectDictionary[Home] = before);
                Restore();
            }
        }

        [Fact]
        public void ConnectDocksAnOpenDockAndSavesItsProfile()
        {
            Profile saved = fmMain.DockManager.GetDockProfile(Station(Home));
            try
            {
                Setup(null, null, AllConnect);
                // Home's profile starts with auto-connect off; the assertion below expects the
                // connect click to have saved it with IsEnabledAutoDock on.
                fmMain.DockManager.UpdateDockProfileEnableAutoConnect(Station(Home), false);
                Click(Home, 3);
                app.Until(() => AppFixture.Dock(Home).Docked && Cell(Home) == "Disconnect" && Idle());
                Profile profile = fmMain.DockManager.GetDockProfile(Station(Home));
                Assert.Equal(Home, profile.ProfileName);
                Assert.True(profile.IsEnabledAutoDock);
            }
            finally
            {
                // Puts back the profile read before the test, whatever the connect changed.
                fmMain.DockManager.UpdateDockProfile(saved);
                Restore();
            }
        }

        [Fact]
        public void SecuredDockConnectsWithTheRightPasscode()
        {
            try
            {
                Setup(null, null, AllConnect);
                BeginClick(Office);
                // Office is paired off in Setup, so the click opens the passcode dialog; this
                // passcode is expected to dock it within 20 seconds.
                Answer("12345678");
                app.Until(() => AppFixture.Dock(Office).Docked && Cell(Office) == "Disconnect" && Idle(), 20000);
            }
            finally
            {
                Restore();
            }
        }

        [Fact]
        public void SecuredDockWrongPasscodeFailsCleanlyAndCancelTriesNothing()
        {
            try
            {
                Setup(null, null, AllConnect);
                int mark = app.Transcript().Length;
                BeginClick(Office);
                Answer("00000000");
                // Three tries, then the list is rebuilt, the progress dialog closed and the grid enabled.
                app.Until(() => Since(mark).Split(new[] { "DockAllAsync(ProDock-Office) -> WrongPasscode" }, StringSplitOptions.None).Length == 4 && Idle(), 20000);
                Assert.False(AppFixture.Dock(Office).Docked);
                Assert.Equal("Connect", app.Ui(() => Cell(Office)));

                mark = app.Transcript().Length;
                BeginClick(Office);
                fmGcmp dialog = Gcmp();
                // Cancelling the passcode dialog must not start any dock call, which the
                // transcript since the new mark confirms.
                app.Ui(() => AppFixture.Field<Button>(dialog, "btnCancel").PerformClick());
                app.Until(() => !Application.OpenForms.OfType<fmGcmp>().Any() && Idle());
                Assert.DoesNotContain("DockAllAsync(ProDock-Office)", Since(mark));
                Assert.False(AppFixture.Dock(Office).Docked);
                // The refresh thread's auto-dock waits while a connect click is pending.
                Assert.False(AppFixture.Field<bool>(typeof(fmMain), "isConnectBtnClicked"));
            }
            finally
            {
                Restore();
            }
        }

        [Fact]
        public void DisconnectUndocksAndTurnsAutoDockOff()
        {
            Profile saved = fmMain.DockManager.GetDockProfile(Station(Home));
            try
            {
                Setup(Home, Home, HomeDocked);
                // Auto-connect is turned on first so the final assertion can only pass if the
                // disconnect turned IsEnabledAutoDock off.
                fmMain.DockManager.UpdateDockProfileEnableAutoConnect(Station(Home), true);
                Click(Home, 3);
                // Click runs the handler synchronously on the UI thread, so right after it the
                // undock and the Connect cell are already visible while the disconnect process is
                // still running; up to 90 seconds are allowed for it to end.
                Assert.True(UCWiFiConnect.IsDisconnectProcess());
                Assert.False(AppFixture.Dock(Home).Docked);
                Assert.Equal("Connect", app.Ui(() => Cell(Home)));
                app.Until(() => !UCWiFiConnect.IsDisconnectProcess() && Idle(), 90000);
                Assert.False(fmMain.DockManager.GetDockProfile(Station(Home)).IsEnabledAutoDock);
            }
            finally
            {
                fmMain.DockManager.UpdateDockProfile(saved);
                Restore();
            }
        }

        [Fact]
        public void RefreshTakesANewScan()
        {
            try
            {
                Setup(Home, Home, HomeDocked);
                lock (Host.Sync)
                {
                    // A busy Office dock is expected to be left out of the new scan result.
                    AppFixture.Dock(Office).Busy = true;
                }
                int mark = app.Transcript().Length;
                app.Call(fmMain.WifiConnect, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Contains("GetDockStatus()", Since(mark));
                Assert.DoesNotContain(Office, fmMain.CopyDockStationScanResult().Select(s => s.Name));
                // The handler leaves dlgConnect open when it returns; Idle then waits for it to
                // close.
                Assert.NotNull(fmMain.dlgConnect);
                app.Until(() => Idle());
            }
            finally
            {
                Restore();
            }
        }

        [Fact]
        public void BackShowsMainWindowAndDocksTheLinkedHomeDock()
        {
            try
            {
                // Home is linked but not docked, so going back is expected to dock it.
                Setup(Home, null, AllConnect);
                app.Call(fmMain.WifiConnect, "picBack_Click", null, EventArgs.Empty);
                // WifiConnect becomes null once the screen closes; Restore reopens it.
                app.Until(() => fmMain.WifiConnect == null && app.Main.Visible);
                app.Until(() => AppFixture.Dock(Home).Docked);
            }
            finally
            {
                Restore();
            }
        }

        [Fact]
        public void WifiNameHoverColoursAndClickOpensMenu()
        {
            Form form = null;
            UCWifiName name = null;
            // The control is built on its own form on the UI thread, so these checks do not touch
            // the app's windows; finally closes the menu and disposes the form.
            app.Ui(() =>
            {
                form = new Form();
                name = new UCWifiName();
                form.Controls.Add(name);
                form.Show();
            });
            try
            {
                MouseEventArgs at = new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0);
                app.Call(name, "labDockName_MouseMove", name.labDockName, at);
                // Hover colour on mouse move, grey again on leave.
                Assert.Equal(Color.FromArgb(155, 215, 30).ToArgb(), app.Ui(() => name.labDockName.ForeColor.ToArgb()));
                app.Call(name, "labDockName_MouseLeave", name.labDockName, EventArgs.Empty);
                Assert.Equal(Color.FromArgb(204, 204, 204).ToArgb(), app.Ui(() => name.labDockName.ForeColor.ToArgb()));
                app.Call(name, "labDockName_MouseClick", name.labDockName, at);
                Assert.True(app.Ui(() => name.contextMenuStrip1.Visible));
                Assert.Equal("Connect,Disconnect", app.Ui(() => string.Join(",", name.contextMenuStrip1.Items.Cast<ToolStripItem>().Select(i => i.Text))));
            }
            finally
            {
                app.Ui(() =>
                {
                    name.contextMenuStrip1.Close();
                    form.Dispose();
                });
            }
        }

        /// <summary>
        /// Valid only while the connect screen is open; after Back it is null until Restore reopens
        /// it.
        /// </summary>
        private static UCWiFiConnect Uc
        {
            get { return fmMain.WifiConnect.UcWifiConnect; }
        }

        // The machine in the given state, no dialog or disconnect running, the list showing rows.
        private void Setup(string linked, string docked, string rows)
        {
            // Office is unpaired again so every test that connects it goes through the passcode
            // dialog.
            AppFixture.Machine(linked, docked);
            lock (Host.Sync)
            {
                AppFixture.Dock(Office).Paired = false;
            }
            app.Until(() => Idle() && !UCWiFiConnect.IsDisconnectProcess());
            try
            {
                // The list is rebuilt on each poll until the rows match; a timeout is swallowed so
                // the Assert.Equal below reports the actual rows instead of a bare timeout.
                app.Until(() =>
                {
                    Uc.UpdateWiFiList();
                    return Rows() == rows;
                });
            }
            catch (TimeoutException)
            {
            }
            Assert.Equal(rows, app.Ui(() => Rows()));
        }

        private void Restore()
        {
            app.Ui(() =>
            {
                // Setting DialogResult on a modal form closes it, which ends any ShowDialog still
                // pending from a test; ToList copies the list because closing changes OpenForms.
                foreach (fmGcmp dialog in Application.OpenForms.OfType<fmGcmp>().ToList())
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            });
            lock (Host.Sync)
            {
                AppFixture.Dock(Office).Paired = false;
                AppFixture.Dock(Office).Busy = false;
            }
            // Clears a pending connect click, which otherwise holds back the refresh thread's
            // auto-dock.
            fmMain.setConnectBtnClicked(false);
            app.Default();
            if (fmMain.WifiConnect == null)
            {
                app.Call(app.Main, "btnWifiConnect_Click", AppFixture.Field<Button>(app.Main, "btnWifiConnect"), EventArgs.Empty);
                app.Until(() => fmMain.WifiConnect != null && fmMain.WifiConnect.Visible && !app.Main.Visible);
            }
        }

        private static bool Idle()
        {
            // Idle means no connect progress dialog, no other dialog and an enabled grid, as after
            // a connect or refresh finishes.
            return fmMain.dlgConnect == null && !fmMain.GetDialogExist() && Uc.WifiListView.Enabled;
        }

        private static string Rows()
        {
            // Column 0 holds the ssid and column 3 the button text, giving the "ssid=text,..."
            // form of the row constants.
            return string.Join(",", Uc.WifiListView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[3].Value));
        }

        private static int Row(string ssid)
        {
            // First throws if the ssid has no row, which fails the test at once.
            return Uc.WifiListView.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == ssid).Index;
        }

        private static string Cell(string ssid)
        {
            return (string)Uc.WifiListView.Rows[Row(ssid)].Cells[3].Value;
        }

        private static void Invoke(string ssid, int column)
        {
            // The private handler is called directly with the cell's column and row; it must run
            // on the UI thread, so callers wrap it in app.Ui or BeginInvoke.
            typeof(UCWiFiConnect).GetMethod("WifiListView_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Uc, new object[] { Uc.WifiListView, new DataGridViewCellEventArgs(column, Row(ssid)) });
        }

        private void Click(string ssid, int column)
        {
            app.Ui(() => Invoke(ssid, column));
        }

        // The passcode dialog is modal on the UI thread, so the click must not be waited for.
        private void BeginClick(string ssid)
        {
            app.Main.BeginInvoke(new Action(() => Invoke(ssid, 3)));
        }

        private fmGcmp Gcmp()
        {
            fmGcmp dialog = null;
            // Polls until a passcode dialog is open and returns the first one found.
            app.Until(() => (dialog = Application.OpenForms.OfType<fmGcmp>().FirstOrDefault()) != null);
            return dialog;
        }

        private void Answer(string passcode)
        {
            fmGcmp dialog = Gcmp();
            app.Ui(() =>
            {
                AppFixture.Field<TextBox>(dialog, "txtPasscode").Text = passcode;
                AppFixture.Field<Button>(dialog, "btnOK").PerformClick();
            });
        }

        private static DockStation Station(string ssid)
        {
            // Blocks on a fresh discovery and throws if no station has that name.
            return fmMain.DockManager.DiscoverDocksAsync().Result.First(s => s.Name == ssid);
        }

        private string Since(int mark)
        {
            // Only the transcript text written after the length recorded at mark.
            return app.Transcript().Substring(mark);
        }
    }
}
