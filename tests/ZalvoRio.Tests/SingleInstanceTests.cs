using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ZalvoRio.Tests
{
    /// <summary>
    /// Two copies of the program started as a user starts it (mono ZalvoRio.exe): the second exits
    /// while the first keeps running.
    /// </summary>
    public class SingleInstanceTests
    {
        private static Process StartCopy(string tempDir, StringBuilder output)
        {
            // As stubs/start.sh runs it: Mono under the program's name, as Windows names the process.
            string exe = typeof(fmMain).Assembly.Location;
            string runtime = Path.Combine(Path.GetDirectoryName(exe), "ZalvoRio");
            Process.Start("sh", "-c 'm=$(readlink -f \"$(command -v mono)\"); ln -f \"$m\" \"$0\" 2>/dev/null || cp \"$m\" \"$0\"' \"" + runtime + "\"").WaitForExit();
            ProcessStartInfo info = new ProcessStartInfo(runtime, "\"" + exe + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["TMPDIR"] = tempDir;
            Process copy = Process.Start(info);
            copy.OutputDataReceived += (s, e) => { lock (output) { output.AppendLine(e.Data); } };
            copy.BeginOutputReadLine();
            return copy;
        }

        [Fact]
        public void SecondCopyExitsWhileFirstRuns()
        {
            string tempDir = Path.Combine(Path.GetTempPath(), "ZalvoRioSingle");
            Directory.CreateDirectory(tempDir);
            StringBuilder output = new StringBuilder();
            Process first = StartCopy(tempDir, output);
            try
            {
                // The first copy is past its own check once it looks for docks.
                AppFixture.Wait(() => { lock (output) { return output.ToString().Contains("DiscoverDocksAsync"); } }, 60000);
                Process second = StartCopy(tempDir, new StringBuilder());
                Assert.True(second.WaitForExit(60000));
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                first.Kill();
                first.WaitForExit(10000);
            }
        }
    }
}
