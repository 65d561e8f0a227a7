// Stand-in for the dock maker's DockingManager SDK: discovery, docking and per-dock profiles,
// all answered from HostStandIn.Host.State.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HostStandIn;

namespace DockingManager
{
    public class DockingManager
    {
        // Profiles kept in memory for the run, keyed by DockName (else ProfileName).
        private readonly Dictionary<string, Profile> profiles = new Dictionary<string, Profile>();

        public Task<DockStation[]> DiscoverDocksAsync()
        {
            DockStation[] stations = Snapshot();
            Log("DiscoverDocksAsync()", Names(stations));
            return Task.FromResult(stations);
        }

        public Task<DockStation[]> GetDockStatus()
        {
            DockStation[] stations = Snapshot();
            Log("GetDockStatus()", Names(stations));
            return Task.FromResult(stations);
        }

        public Task<DockResult> DockAllAsync(DockStation station)
        {
            DockError result;
            lock (Host.Sync)
            {
                HostState state = Host.State;
                DockState dock = Find(station);
                if (dock == null || !state.Adapter.Present || !state.Adapter.RadioOn)
                {
                    result = DockError.NoLink;
                }
                else if (dock.Busy)
                {
                    result = DockError.DockBusy;
                }
                else if (dock.Docked)
                {
                    result = DockError.AlreadyDocked;
                }
                else if (dock.Secured && !dock.Paired && station.ChosenNetworkEntry.Passphrase != dock.Passcode)
                {
                    result = DockError.WrongPasscode;
                }
                else
                {
                    if (dock.Secured)
                    {
                        dock.Paired = true;
                    }
                    foreach (DockState other in state.Docks.Where(d => d != dock && d.Docked))
                    {
                        SetDocked(other, false);
                    }
                    state.LinkedSsid = dock.Name;
                    SetDocked(dock, true);
                    result = DockError.Success;
                }
            }
            Log("DockAllAsync(" + Ssid(station) + ")", ErrorName(result));
            return Task.FromResult(new DockResult { Result = result });
        }

        public Task<DockResult> UnDockAllAsync(DockStation station, bool disconnect)
        {
            lock (Host.Sync)
            {
                DockState dock = Find(station);
                if (dock != null)
                {
                    SetDocked(dock, false);
                    if (disconnect && Host.State.LinkedSsid == dock.Name)
                    {
                        Host.State.LinkedSsid = null;
                    }
                }
            }
            Log("UnDockAllAsync(" + Ssid(station) + ", " + disconnect + ")", ErrorName(DockError.Success));
            return Task.FromResult(new DockResult { Result = DockError.Success });
        }

        public Task<UsbDevice[]> GetDevicesAsync(DockStation station)
        {
            UsbDevice[] devices;
            lock (Host.Sync)
            {
                DockState dock = Find(station);
                devices = dock == null ? new UsbDevice[0] : dock.Devices.Select(ToUsbDevice).ToArray();
            }
            Log("GetDevicesAsync(" + Ssid(station) + ")", devices.Length + " devices");
            return Task.FromResult(devices);
        }

        public Task<UsbDevice> DockToDeviceAsync(DockStation station, UsbDevice device)
        {
            UsbDevice result = SetDeviceDocked(station, device, true);
            Log("DockToDeviceAsync(" + Ssid(station) + ", " + device.DeviceName + " " + device.Location + ")", "IsDocked=" + result.IsDocked);
            return Task.FromResult(result);
        }

        public Task<UsbDevice> UnDockFromDeviceAsync(DockStation station, UsbDevice device)
        {
            UsbDevice result = SetDeviceDocked(station, device, false);
            Log("UnDockFromDeviceAsync(" + Ssid(station) + ", " + device.DeviceName + " " + device.Location + ")", "IsDocked=" + result.IsDocked);
            return Task.FromResult(result);
        }

        public Profile GetDockProfile(DockStation station)
        {
            Profile profile;
            lock (Host.Sync)
            {
                Profile stored;
                profile = profiles.TryGetValue(Ssid(station), out stored) ? stored.Copy() : null;
            }
            Log("GetDockProfile(" + Ssid(station) + ")", Describe(profile));
            return profile;
        }

        public Profile UpdateDockProfile(DockStation station)
        {
            Profile profile = new Profile { ProfileName = Ssid(station), DockName = Ssid(station) };
            Store(profile);
            Log("UpdateDockProfile(" + Ssid(station) + ")", Describe(profile));
            return profile.Copy();
        }

        public Profile UpdateDockProfile(Profile profile)
        {
            Store(profile);
            Log("UpdateDockProfile(" + Describe(profile) + ")", Describe(profile));
            return profile.Copy();
        }

        public bool UpdateDockProfile(List<Profile> profiles)
        {
            foreach (Profile profile in profiles)
            {
                Store(profile);
            }
            Log("UpdateDockProfile(" + profiles.Count + " profiles)", "True");
            return true;
        }

        public bool UpdateDockProfileEnableHotPlug(DockStation station, bool enable)
        {
            lock (Host.Sync)
            {
                StoredProfile(station).IsEnabledHotPlug = enable;
            }
            Log("UpdateDockProfileEnableHotPlug(" + Ssid(station) + ", " + enable + ")", "True");
            return true;
        }

        public bool UpdateDockProfileEnableAutoConnect(DockStation station, bool enable)
        {
            lock (Host.Sync)
            {
                StoredProfile(station).IsEnabledAutoDock = enable;
            }
            Log("UpdateDockProfileEnableAutoConnect(" + Ssid(station) + ", " + enable + ")", "True");
            return true;
        }

        public bool IsPairingNeeded(DockStation station)
        {
            bool needed;
            lock (Host.Sync)
            {
                DockState dock = Find(station);
                needed = dock != null && dock.Secured && !dock.Paired;
            }
            Log("IsPairingNeeded(" + Ssid(station) + ")", needed.ToString());
            return needed;
        }

        private static DockStation[] Snapshot()
        {
            lock (Host.Sync)
            {
                HostState state = Host.State;
                return state.Docks.Select(d => new DockStation
                {
                    Name = d.Name,
                    ChosenNetworkEntry = new NetworkEntry
                    {
                        Name = d.Name,
                        Is11ad = d.Is11ad,
                        IsConnected = state.IsLinked(d.Name),
                        IsSecured = d.Secured,
                        SignalLevel = d.SignalLevel
                    },
                    IsDocked = d.Docked,
                    IsBusy = d.Busy,
                    Devices = d.Devices.Select(ToUsbDevice).ToArray()
                }).ToArray();
            }
        }

        private static UsbDevice ToUsbDevice(DeviceState d)
        {
            return new UsbDevice
            {
                DeviceName = d.DeviceName,
                Location = d.Location,
                InstanceId = d.InstanceId,
                IsDocked = d.Docked,
                Class = (UsbDeviceClass)d.Class
            };
        }

        private static UsbDevice SetDeviceDocked(DockStation station, UsbDevice device, bool docked)
        {
            lock (Host.Sync)
            {
                DockState dock = Find(station);
                DeviceState found = dock == null ? null : dock.Devices.FirstOrDefault(d =>
                    string.IsNullOrEmpty(device.InstanceId)
                        ? d.DeviceName == device.DeviceName && d.Location == device.Location
                        : d.InstanceId == device.InstanceId);
                if (found == null)
                {
                    return device;
                }
                found.Docked = docked;
                return ToUsbDevice(found);
            }
        }

        // Docks or undocks the dock and all its devices.
        private static void SetDocked(DockState dock, bool docked)
        {
            dock.Docked = docked;
            foreach (DeviceState device in dock.Devices)
            {
                device.Docked = docked;
            }
        }

        private static DockState Find(DockStation station)
        {
            return Host.State.Docks.FirstOrDefault(d => d.Name == Ssid(station));
        }

        private static string Ssid(DockStation station)
        {
            return station.ChosenNetworkEntry != null ? station.ChosenNetworkEntry.Name : station.Name;
        }

        private void Store(Profile profile)
        {
            lock (Host.Sync)
            {
                profiles[profile.DockName ?? profile.ProfileName] = profile.Copy();
            }
        }

        // The stored profile of the station, created when missing. Caller holds Host.Sync.
        private Profile StoredProfile(DockStation station)
        {
            Profile profile;
            if (!profiles.TryGetValue(Ssid(station), out profile))
            {
                profile = new Profile { ProfileName = Ssid(station), DockName = Ssid(station) };
                profiles[Ssid(station)] = profile;
            }
            return profile;
        }

        private static string Names(DockStation[] stations)
        {
            return stations.Length + " docks [" + string.Join(", ", stations.Select(s => s.Name + (s.IsDocked ? " (docked)" : ""))) + "]";
        }

        private static string Describe(Profile profile)
        {
            return profile == null ? "null" : string.Format("{0} AutoDock={1} HotPlug={2}", profile.DockName, profile.IsEnabledAutoDock, profile.IsEnabledHotPlug);
        }

        // DockError has several names per value; print the first one.
        private static string ErrorName(DockError error)
        {
            return new[] { "Success", "AlreadyDocked", "MSG_DRIVER_BUSY", "DockBusy", "WrongPasscode", "NoLink" }[(int)error];
        }

        private static void Log(string call, string answer)
        {
            Console.WriteLine("[DockingManager] " + call + " -> " + answer);
        }
    }

    public class DockStation
    {
        public string Name { get; set; }
        public NetworkEntry ChosenNetworkEntry { get; set; }
        public bool IsDocked { get; set; }
        public bool IsBusy { get; set; }
        public UsbDevice[] Devices { get; set; }
    }

    public class NetworkEntry
    {
        public string Name { get; set; }
        public bool Is11ad { get; set; }
        public bool IsConnected { get; set; }
        public bool IsSecured { get; set; }
        public ulong SignalLevel { get; set; }
        public string Passphrase { get; set; }
    }

    public class DockResult
    {
        public DockError Result { get; set; }
    }

    public enum DockError
    {
        Success = 0,
        OK = 0,
        ERROR_SUCCESS = 0,
        AlreadyDocked = 1,
        ERROR_DOCK_ALREADY_DOCKED = 1,
        MSG_DRIVER_BUSY = 2,
        DockBusy = 3,
        WrongPasscode = 4,
        NoLink = 5
    }

    public class Profile
    {
        public string ProfileName { get; set; }
        public string DockName { get; set; }
        public bool IsEnabledAutoDock { get; set; }
        public bool IsEnabledHotPlug { get; set; }

        internal Profile Copy()
        {
            return (Profile)MemberwiseClone();
        }
    }

    public class UsbDevice
    {
        public string DeviceName { get; set; }
        public string Location { get; set; }
        public string InstanceId { get; set; }
        public bool IsDocked { get; set; }
        public UsbDeviceClass Class { get; set; }
    }

    public enum UsbDeviceClass
    {
        HID = 3,
        USBSTOR = 8,
        MASS_STORAGE = 8,
        Other = 255
    }
}
