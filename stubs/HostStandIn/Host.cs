// Stand-in for the Windows machine the app runs on: the 802.11ad adapter, the docks in range,
// the audio endpoints and the WMI rows, loaded from host.json.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace HostStandIn
{
    /// <summary>
    /// The simulated machine. Read and change State only while holding Sync.
    /// </summary>
    public static class Host
    {
        private static readonly object sync = new object();
        private static HostState state;

        public static object Sync
        {
            get { return sync; }
        }

        // Loaded lazily on first use.
        public static HostState State
        {
            get
            {
                lock (sync)
                {
                    if (state == null)
                    {
                        Load();
                    }
                    return state;
                }
            }
        }

        // (Re)loads the machine; null = ZALVORIO_HOST_FILE, else host.json beside this assembly.
        public static void Load(string path = null)
        {
            if (path == null)
            {
                path = Environment.GetEnvironmentVariable("ZALVORIO_HOST_FILE");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "host.json");
                }
            }
            HostState loaded = JsonConvert.DeserializeObject<HostState>(File.ReadAllText(path));
            lock (sync)
            {
                state = loaded;
            }
        }
    }

    public class HostState
    {
        public AdapterState Adapter = new AdapterState();
        public string LinkedSsid;
        public List<DockState> Docks = new List<DockState>();
        public List<AudioEndpointState> AudioEndpoints = new List<AudioEndpointState>();
        public Dictionary<string, List<Dictionary<string, object>>> Wmi = new Dictionary<string, List<Dictionary<string, object>>>();

        public bool IsDocked(string ssid)
        {
            return Docks.Exists(d => d.Name == ssid && d.Docked);
        }

        // The adapter is up and linked to this SSID.
        internal bool IsLinked(string ssid)
        {
            return Adapter.Present && Adapter.RadioOn && LinkedSsid != null && LinkedSsid == ssid;
        }
    }

    public class AdapterState
    {
        public string Description;
        public bool Present;
        public bool RadioOn;
        public uint SignalQuality;
        public uint RxRate;
        public uint TxRate;
    }

    public class DockState
    {
        public string Name;
        public bool Is11ad;
        public bool Secured;
        public string Passcode;
        public bool Paired;
        public bool Busy;
        public bool Docked;
        public ulong SignalLevel;
        public List<DeviceState> Devices = new List<DeviceState>();
    }

    public class DeviceState
    {
        public string DeviceName;
        public string Location;
        public string InstanceId;
        public int Class;
        public bool Docked;
    }

    public class AudioEndpointState
    {
        public string FriendlyName;
        public string DeviceFriendlyName;
        public string DockedTo;
        public bool Default;
        public float Volume;
        public bool Mute;
    }
}
