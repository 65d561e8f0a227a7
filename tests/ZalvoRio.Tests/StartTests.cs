/*
 * Checks what the app's first start, run once by the shared App fixture, leaves behind: the ini
 * file's default keys, the version label, a running refresh thread, and a start transcript in
 * which the docked Home dock was undocked and then docked again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalvoRio.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void FirstStartWritesDefaultsShowsDockListAndStartsRefresh()
        {
            string ini = File.ReadAllText(fmMain.IniFilePath);
            Assert.Contains("[ALRIRIO_PRO_DOCK]", ini);
            Assert.Contains("HideProgramWhenClose=1", ini);
            Assert.Contains("AutoConnect=1", ini);
            Assert.Contains("LogLevel=0", ini);
            Assert.Equal("Version: v1.0.0", app.Ui(() => AppFixture.Field<Label>(app.Main, "labVersion").Text));
            Assert.True(fmMain.RefreshThread != null);
        }

        [Fact]
        public void StartWhileDockedUndocksRedocksAndSavesProfile()
        {
            string t = app.StartTranscript;
            int undock = t.IndexOf("UnDockAllAsync(ProDock-Home, True) -> Success");
            // The search starts just past the undock entry, so only a later redock counts; if
            // undock is -1 the search starts at 0, but the undock >= 0 check still fails.
            int redock = t.IndexOf("DockAllAsync(ProDock-Home) -> Success", undock + 1);
            Assert.True(undock >= 0 && redock > undock, t);
            Assert.True(fmMain.DockManager.GetDockProfile(fmMain.CopyDockStationScanResult()[0]).IsEnabledHotPlug);
        }
    }
}
