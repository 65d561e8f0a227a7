using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HostStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvoRio.Tests
{
    /// <summary>
    /// The program started once, as Program.Main starts it (Application.Run(new fmMain())), on its
    /// own UI thread, over the stand-ins of stubs/ and the dock web service stand-in on
    /// 127.0.0.1:8000. Tests drive it through Ui(...) and wait with Until(...).
    /// </summary>
    public class AppFixture : IDisposable
    {
        public fmMain Main;
        public string StartupDir;
        /// <summary>What the stand-ins printed while the program started.</summary>
        public string StartTranscript;
        public readonly StringBuilder Output = new StringBuilder();
        private readonly Dockd.DockdServer dockd;

        public AppFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "ZalvoRio.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            StartupDir = Path.Combine(Path.GetTempPath(), "ZalvoRioStartup");
            Environment.SetEnvironmentVariable("ZALVORIO_STARTUP_DIR", StartupDir);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // On Windows the Run key always exists; Mono's registry needs its folder.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                ".mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"));
            Console.SetOut(new TeeWriter(Console.Out, Output));

            // A first start: no settings file yet.
            File.Delete(Path.Combine(Path.GetTempPath(), "ZalvoRio.ini"));
            dockd = Dockd.DockdServer.Start(null, "http://127.0.0.1:8000/");
            WebRequest.DockIpAddress = "127.0.0.1";

            Exception failed = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Main = new fmMain();
                    Application.Run(Main);
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Wait(() => failed != null || (Main != null && Main.IsHandleCreated), 60000);
            if (failed != null)
            {
                throw new InvalidOperationException("the program did not start", failed);
            }
            // Started: the refresh thread runs, and the Wi-Fi window has taken the main one's place.
            Until(() => fmMain.RefreshThread != null && fmMain.dlgConnect == null && fmMain.WifiConnect != null && fmMain.WifiConnect.Visible && !Main.Visible, 60000);
            StartTranscript = Transcript();
        }

        public string Transcript()
        {
            lock (Output)
            {
                return Output.ToString();
            }
        }

        /// <summary>Runs f on the program's UI thread.</summary>
        public T Ui<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Ui(Action a)
        {
            Main.Invoke(a);
        }

        /// <summary>Waits until cond, read on the UI thread, holds.</summary>
        public void Until(Func<bool> cond, int timeoutMs = 15000)
        {
            Wait(() => Ui(cond), timeoutMs);
        }

        public static void Wait(Func<bool> cond, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!cond())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("condition not met in " + timeoutMs + " ms");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>Calls a non-public method, e.g. an event handler, on the UI thread.</summary>
        public object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return Ui(() => m.Invoke(target is Type ? null : target, args));
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)f.GetValue(target is Type ? null : target);
        }

        public static void SetField(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(target is Type ? null : target, value);
        }

        public T Control<T>(object form, string name) where T : Control
        {
            return Field<T>(form, name);
        }

        /// <summary>The simulated machine: the adapter linked to ssid and that dock docked (or nothing).</summary>
        public static void Machine(string linkedSsid, string dockedSsid)
        {
            lock (Host.Sync)
            {
                Host.State.LinkedSsid = linkedSsid;
                foreach (DockState dock in Host.State.Docks)
                {
                    dock.Docked = dock.Name == dockedSsid;
                    foreach (DeviceState device in dock.Devices ?? new System.Collections.Generic.List<DeviceState>())
                    {
                        device.Docked = dock.Docked;
                    }
                }
            }
        }

        /// <summary>
        /// Back to the default machine (linked to and docked with ProDock-Home) once the refresh
        /// thread has seen it: a disconnected round clears the dock's address, so it is set again
        /// after the next connected round.
        /// </summary>
        public void Default()
        {
            Machine("ProDock-Home", "ProDock-Home");
            fmMain.CurrentConnectStation = null;
            Wait(() => fmMain.CurrentConnectStation != null, 30000);
            WebRequest.DockIpAddress = "127.0.0.1";
        }

        public static DockState Dock(string ssid)
        {
            lock (Host.Sync)
            {
                return Host.State.Docks.First(d => d.Name == ssid);
            }
        }

        public void Dispose()
        {
            dockd.Stop();
        }

        private class TeeWriter : TextWriter
        {
            private readonly TextWriter inner;
            private readonly StringBuilder copy;

            public TeeWriter(TextWriter inner, StringBuilder copy)
            {
                this.inner = inner;
                this.copy = copy;
            }

            public override Encoding Encoding
            {
                get { return inner.Encoding; }
            }

            public override void Write(char value)
            {
                lock (copy)
                {
                    copy.Append(value);
                }
                inner.Write(value);
            }

            public override void WriteLine(string value)
            {
                lock (copy)
                {
                    copy.AppendLine(value);
                }
                inner.WriteLine(value);
            }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
