/*
 * Tests the settings window, which is opened from the main window and closed through its Back
 * picture so that the shared program keeps running. Open leaves the Wi-Fi connect window if the
 * program is on it, clicks the settings button and returns fmMain.setting. Page and FrontPage look
 * into the right-hand panel, and Menu clicks a left-hand item. Each test puts back the flags, ini
 * values, dock profile or adapter signal it changed and calls Back in a finally; Back does nothing
 * once the window is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DockingManager;
using HostStandIn;
using Xunit;

namespace ZalvoRio.Tests
{
    /// <summary>
    /// Shares the "App" fixture and its serial order with MainWindowTests, so the window state has
    /// to be left as it was found.
    /// </summary>
    [Collection("App")]
    public class SettingsTests
    {
        private readonly AppFixture app;

        public SettingsTests(AppFixture app)
        {
            this.app = app;
        }

        // Opens settings from the main window as its button does; the Wi-Fi connect window the
        // program starts on (the main window hides 100 ms after it shows) is left by its Back.
        private fmSetting Open()
        {
            // No connect dialog may be open before the windows are switched.
            app.Until(() => fmMain.dlgConnect == null);
            fmWifiConnect wifi = fmMain.WifiConnect;
            if (wifi != null)
            {
                // The main window must first have hidden, or its late hide could race the Back
                // click.
                app.Until(() => !app.Main.Visible);
                app.Call(wifi, "picBack_Click", F<PictureBox>(wifi, "picBack"), EventArgs.Empty);
                app.Until(() => fmMain.WifiConnect == null);
            }
            app.Until(() => app.Main.Visible);
            app.Call(app.Main, "btnSetting_Click", F<Button>(app.Main, "btnSetting"), EventArgs.Empty);
            // Settings replaces the main window; Open returns only once that has happened.
            app.Until(() => fmMain.setting != null && fmMain.setting.Visible && !app.Main.Visible);
            return fmMain.setting;
        }

        // Back: the only way to close the settings window that keeps the program running.
        private void Back(fmSetting setting)
        {
            // Returns at once when Open failed or the window is already closed, so tests can call
            // Back both in their body and in the finally.
            if (setting == null || setting.IsDisposed)
            {
                return;
            }
            app.Call(setting, "picBack_Click", F<PictureBox>(setting, "picBack"), EventArgs.Empty);
            app.Until(() => fmMain.setting == null && setting.IsDisposed && app.Main.Visible);
        }

        private T Page<T>(fmSetting setting) where T : Control
        {
            // Single throws unless exactly one page of this type is in the panel.
            return app.Ui(() => F<FlowLayoutPanel>(setting, "flpRightSubMenu").Controls.OfType<T>().Single());
        }

        private Control FrontPage(fmSetting setting)
        {
            // The first control in the panel is the page in front.
            return app.Ui(() => F<FlowLayoutPanel>(setting, "flpRightSubMenu").Controls[0]);
        }

        // Clicks the left-menu item with this text (or its label).
        private void Menu(fmSetting setting, string text, bool onLabel)
        {
            UCSubMenu item = app.Ui(() => setting.flpLeftSubMenu.Controls.Cast<UCSubMenu>().Single(m => m.labMenuName.Text == text));
            // Passing either the item or its label as sender covers both ways a user can click.
            app.Call(setting, "UCSubMenu_Click", onLabel ? (object)item.labMenuName : item, EventArgs.Empty);
        }

        private static T F<T>(object target, string name)
        {
            return AppFixture.Field<T>(target, name);
        }

        private static CheckBox Chk(UCSystemConfig page, string name)
        {
            return F<CheckBox>(page, "chk" + name);
        }

        // Launch-at-start, do-not-show, hide-on-close, auto-connect.
        private static string Flags()
        {
            // Order: launch-at-start, do-not-show, hide-on-close, auto-connect.
            return string.Join(" ", fmMain.LaunchProgramWhenStart, fmMain.NotShowDockClientWhenStart, fmMain.HideProgramWhenClose, fmMain.AutoConnect);
        }

        /// <summary>
        /// The values tests leave behind; HideProgramWhenClose true is what MainWindowTests assume.
        /// </summary>
        private static void SetDefaultFlags()
        {
            fmMain.LaunchProgramWhenStart = false;
            fmMain.NotShowDockClientWhenStart = false;
            fmMain.HideProgramWhenClose = true;
            fmMain.AutoConnect = true;
        }

        [Fact]
        public void OpensOnSystemConfigAndMenuBringsChosenPageToFront()
        {
            fmSetting setting = Open();
            try
            {
                Assert.IsType<UCSystemConfig>(FrontPage(setting));
                Menu(setting, "PHY Rate", false);
                Assert.IsType<UCSignal>(FrontPage(setting));
                Menu(setting, "About", true);
                Assert.IsType<UCAbout>(FrontPage(setting));
            }
            finally
            {
                Back(setting);
            }
        }

        [Fact]
        public void SystemConfigApplySavesChoicesAndStartupScript()
        {
            string vbs = Path.Combine(app.StartupDir, "AlririoProDockStartUp.vbs");
            fmSetting setting = Open();
            try
            {
                UCSystemConfig page = Page<UCSystemConfig>(setting);
                app.Ui(() =>
                {
                    Chk(page, "LaunchProgramWhenStart").Checked = true;
                    Chk(page, "NotShowDockClientWhenStart").Checked = true;
                    Chk(page, "HideProgramWhenClose").Checked = false;
                    Chk(page, "AutoConnect").Checked = false;
                    page.btnApply.PerformClick();
                });
                // Each choice is stored as 1 or 0 under its own key.
                string ini = File.ReadAllText(fmMain.IniFilePath);
                foreach (string line in new[] { "LaunchProgramWhenStart=1", "NotShowDockClientWhenStart=1", "HideProgramWhenClose=0", "AutoConnect=0" })
                {
                    Assert.Contains(line, ini);
                }
                Assert.True(File.Exists(vbs), "startup script not in " + app.StartupDir);
                Assert.Contains("WshShell.Run", File.ReadAllText(vbs));

                // A later start reads the choices back.
                app.Ui(() => SetDefaultFlags());
                // Resetting the flags in memory first shows that the values come from the file.
                Assert.True(app.Ui(() => fmMain.GetSystemParameters()));
                Assert.Equal("True True False False", Flags());

                app.Ui(() =>
                {
                    Chk(page, "LaunchProgramWhenStart").Checked = false;
                    page.btnApply.PerformClick();
                });
                // Unchecking launch-at-start deletes the startup script and writes 0.
                Assert.False(File.Exists(vbs));
                Assert.Contains("LaunchProgramWhenStart=0", File.ReadAllText(fmMain.IniFilePath));
            }
            finally
            {
                // The read also removes the Run-key entry added by the read above.
                app.Ui(() =>
                {
                    fmMain.WriteDefaultSystemParameters();
                    fmMain.GetSystemParameters();
                    SetDefaultFlags();
                });
                // Deletes the script in case an assert failed before the uncheck.
                File.Delete(vbs);
                Back(setting);
            }
        }

        [Fact]
        public void FirstStartWritesDefaultsAndLaterStartReadsThemBack()
        {
            fmSetting setting = null;
            try
            {
                // With no ini file, the check writes one with the defaults and reports success.
                File.Delete(fmMain.IniFilePath);
                Assert.True(app.Ui(() => fmMain.CheckIniFileExist()));
                string ini = File.ReadAllText(fmMain.IniFilePath);
                Assert.Contains("[ALRIRIO_PRO_DOCK]", ini);
                Assert.Contains("HideProgramWhenClose=1", ini);
                Assert.Contains("LogLevel=0", ini);

                app.Ui(() =>
                {
                    // The file gets LogLevel 2 while the flags in memory are set opposite to the
                    // defaults; the second check must bring back 2 and "False False True True"
                    // from the file.
                    fmMain.WriteSystemParameters("LogLevel", "2");
                    fmMain.LaunchProgramWhenStart = true;
                    fmMain.NotShowDockClientWhenStart = true;
                    fmMain.HideProgramWhenClose = false;
                    fmMain.AutoConnect = false;
                    fmMain.DebugLogLevel = 0;
                });
                Assert.True(app.Ui(() => fmMain.CheckIniFileExist()));
                Assert.Equal(2, fmMain.DebugLogLevel);
                Assert.Equal("False False True True", Flags());

                // The settings window shows what was read.
                setting = Open();
                UCSystemConfig page = Page<UCSystemConfig>(setting);
                Assert.Equal("False False True True", app.Ui(() => string.Join(" ", new[] { "LaunchProgramWhenStart",
                    "NotShowDockClientWhenStart", "HideProgramWhenClose", "AutoConnect" }.Select(n => Chk(page, n).Checked))));
            }
            finally
            {
                app.Ui(() =>
                {
                    // Restores the file's LogLevel and the flags in memory.
                    fmMain.WriteSystemParameters("LogLevel", "0");
                    fmMain.DebugLogLevel = 0;
                    SetDefaultFlags();
                });
                Back(setting);
            }
        }

        [Fact]
        public void PhyRatePageShowsLinkSignalAndRatesWhileOpen()
        {
            AppFixture.Machine("ProDock-Home", "ProDock-Home");
            fmSetting setting = Open();
            try
            {
                UCSignal page = Page<UCSignal>(setting);
                Menu(setting, "PHY Rate", false);
                app.Until(() => F<Label>(page, "labSignalValue").Text == "88 %"
                    && F<Label>(page, "labRxRateValue").Text == "4620 Mbps" && F<Label>(page, "labTxRateValue").Text == "4620 Mbps");

                lock (Host.Sync)
                {
                    Host.State.Adapter.SignalQuality = 42;
                }
                app.Until(() => F<Label>(page, "labSignalValue").Text == "42 %");

                // The thread is kept before Back, which must set StopPing and let the thread end.
                Thread ping = page.PingThread;
                Back(setting);
                Assert.True(page.StopPing);
                AppFixture.Wait(() => !ping.IsAlive);
            }
            finally
            {
                lock (Host.Sync)
                {
                    Host.State.Adapter.SignalQuality = 88;
                }
                // Back returns at once here when the body already closed the window.
                Back(setting);
            }
        }

        [Fact]
        public void WifiProfileApplySavesChangedFlagsThroughDockSdk()
        {
            AppFixture.Machine("ProDock-Home", "ProDock-Home");
            DockStation home = fmMain.CopyDockStationScanResult().First(s => s.ChosenNetworkEntry.Name == "ProDock-Home");
            // The stored profile is kept to flip its flags and to restore it in the finally.
            Profile saved = fmMain.DockManager.GetDockProfile(home);
            Assert.NotNull(saved);
            fmSetting setting = Open();
            try
            {
                UC11adProfile page = Page<UC11adProfile>(setting);
                DataGridView grid = F<DataGridView>(page, "ProfileListView");
                // The grid lists, in scan order, exactly the scanned docks that have a profile.
                Assert.Equal(fmMain.CopyDockStationScanResult().Where(s => fmMain.DockManager.GetDockProfile(s) != null).Select(s => s.Name),
                    app.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList()));

                Menu(setting, "Wi-Fi Profile", false);
                app.Ui(() =>
                {
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "ProDock-Home");
                    // Both flags are flipped, so Apply has a change to save for each.
                    row.Cells[F<DataGridViewColumn>(page, "colAutoDock").Index].Value = !saved.IsEnabledAutoDock;
                    row.Cells[F<DataGridViewColumn>(page, "colHotPlug").Index].Value = !saved.IsEnabledHotPlug;
                    page.btnApply.PerformClick();
                });

                Profile stored = fmMain.DockManager.GetDockProfile(home);
                Assert.Equal(!saved.IsEnabledAutoDock, stored.IsEnabledAutoDock);
                Assert.Equal(!saved.IsEnabledHotPlug, stored.IsEnabledHotPlug);
            }
            finally
            {
                fmMain.DockManager.UpdateDockProfile(saved);
                Back(setting);
            }
        }

        [Fact]
        public void AboutShowsVersionsAndUpdateReportsDockAnswer()
        {
            app.Default();
            // Waits until the dock's system info, with firmware 1.0.8, has been fetched.
            app.Until(() => !string.IsNullOrEmpty(WebRequest.HTTP_URL) && WebRequest.SysInfoData.system != null
                && WebRequest.SysInfoData.system.sysinfo.version == "1.0.8");
            fmSetting setting = Open();
            try
            {
                UCAbout page = Page<UCAbout>(setting);
                Assert.Equal(fmMain.AppVersion, app.Ui(() => F<Label>(page, "labAppVersionValue").Text));
                Assert.Equal("1.0.8", app.Ui(() => F<Label>(page, "labFwVersionValue").Text));

                Menu(setting, "About", false);
                app.Ui(() => page.btnUpdate.PerformClick());
                // The dock's answer to the update check is shown as this status text.
                Assert.Equal("The firmware is up to date.", app.Ui(() => F<Label>(page, "labUpdateStatus").Text));
            }
            finally
            {
                Back(setting);
            }
        }
    }
}
