// Stand-in for the Windows Core Audio endpoints as NAudio.CoreAudioApi wraps them: the audio
// endpoints of HostStandIn.Host.State, with volume and mute kept per endpoint for the run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HostStandIn;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }

    public enum Role
    {
        Console,
        Multimedia,
        Communications
    }

    [Flags]
    public enum DeviceState
    {
        Active = 1,
        Disabled = 2,
        NotPresent = 4,
        Unplugged = 8,
        All = 15
    }

    public class MMDeviceEnumerator
    {
        // The Active endpoint marked Default, else the first Active one.
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            lock (Host.Sync)
            {
                // This stub ignores dataFlow and role, while NAudio asks Windows for the default
                // endpoint of that flow and role.
                List<AudioEndpointState> active = Host.State.AudioEndpoints.Where(e => MMDevice.StateOf(e) == DeviceState.Active).ToList();
                AudioEndpointState endpoint = active.FirstOrDefault(e => e.Default) ?? active.FirstOrDefault();
                if (endpoint == null)
                {
                    // With no active endpoint this throws InvalidOperationException, where NAudio
                    // throws a COMException.
                    throw new InvalidOperationException("No active audio endpoint.");
                }
                return new MMDevice(endpoint);
            }
        }

        public MMDeviceCollection EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            lock (Host.Sync)
            {
                // dataFlow is ignored here, unlike NAudio, where Windows lists only render or
                // capture endpoints unless All is passed.
                return new MMDeviceCollection(Host.State.AudioEndpoints
                    .Where(e => (MMDevice.StateOf(e) & stateMask) != 0)
                    .Select(e => new MMDevice(e))
                    .ToList());
            }
        }
    }

    public class MMDeviceCollection : IEnumerable<MMDevice>
    {
        private readonly List<MMDevice> devices;

        internal MMDeviceCollection(List<MMDevice> devices)
        {
            this.devices = devices;
        }

        public IEnumerator<MMDevice> GetEnumerator()
        {
            return devices.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MMDevice
    {
        private readonly AudioEndpointState endpoint;

        internal MMDevice(AudioEndpointState endpoint)
        {
            this.endpoint = endpoint;
        }

        public string FriendlyName
        {
            get { return endpoint.FriendlyName; }
        }

        // Each endpoint's own ID, from its place in the machine's list.
        public string ID
        {
            get
            {
                lock (Host.Sync)
                {
                    return "{0.0.0.00000000}." + Host.State.AudioEndpoints.IndexOf(endpoint);
                }
            }
        }

        public string DeviceFriendlyName
        {
            get { return endpoint.DeviceFriendlyName; }
        }

        public DeviceState State
        {
            get
            {
                lock (Host.Sync)
                {
                    return StateOf(endpoint);
                }
            }
        }

        public AudioEndpointVolume AudioEndpointVolume
        {
            get { return new AudioEndpointVolume(endpoint); }
        }

        // Unplugged while the dock it belongs to is not docked. Caller holds Host.Sync.
        internal static DeviceState StateOf(AudioEndpointState endpoint)
        {
            return endpoint.DockedTo == null || Host.State.IsDocked(endpoint.DockedTo) ? DeviceState.Active : DeviceState.Unplugged;
        }
    }

    public delegate void AudioEndpointVolumeNotificationDelegate(AudioVolumeNotificationData data);

    public class AudioVolumeNotificationData
    {
        public bool Muted { get; private set; }
        public float MasterVolume { get; private set; }

        internal AudioVolumeNotificationData(bool muted, float masterVolume)
        {
            Muted = muted;
            MasterVolume = masterVolume;
        }
    }

    /// <summary>
    /// A view of one endpoint's volume. All views of the same endpoint share the volume, the mute
    /// and the OnVolumeNotification subscribers.
    /// </summary>
    public class AudioEndpointVolume : IDisposable
    {
        // Subscribers per endpoint, for the run.
        private static readonly Dictionary<AudioEndpointState, AudioEndpointVolumeNotificationDelegate> subscribers =
            new Dictionary<AudioEndpointState, AudioEndpointVolumeNotificationDelegate>();

        private readonly AudioEndpointState endpoint;

        internal AudioEndpointVolume(AudioEndpointState endpoint)
        {
            this.endpoint = endpoint;
        }

        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification
        {
            add
            {
                lock (Host.Sync)
                {
                    AudioEndpointVolumeNotificationDelegate handlers;
                    subscribers.TryGetValue(endpoint, out handlers);
                    // Handlers stay for the whole run because Dispose does nothing here, while in
                    // NAudio Dispose unregisters the callback.
                    subscribers[endpoint] = handlers + value;
                }
            }
            remove
            {
                lock (Host.Sync)
                {
                    AudioEndpointVolumeNotificationDelegate handlers;
                    subscribers.TryGetValue(endpoint, out handlers);
                    subscribers[endpoint] = handlers - value;
                }
            }
        }

        public float MasterVolumeLevelScalar
        {
            get
            {
                lock (Host.Sync)
                {
                    return endpoint.Volume;
                }
            }
            set
            {
                // Any float is kept, unlike Windows, which rejects a level outside 0.0 to 1.0, so
                // NAudio throws.
                Change(value, null);
            }
        }

        public bool Mute
        {
            get
            {
                lock (Host.Sync)
                {
                    return endpoint.Mute;
                }
            }
            set
            {
                Change(null, value);
            }
        }

        // Nothing to release: the state lives with the endpoint.
        public void Dispose()
        {
        }

        // Applies a new volume or mute and notifies the subscribers when it changed.
        private void Change(float? volume, bool? mute)
        {
            AudioEndpointVolumeNotificationDelegate handlers = null;
            AudioVolumeNotificationData data = null;
            lock (Host.Sync)
            {
                if ((volume.HasValue && volume.Value != endpoint.Volume) || (mute.HasValue && mute.Value != endpoint.Mute))
                {
                    endpoint.Volume = volume ?? endpoint.Volume;
                    endpoint.Mute = mute ?? endpoint.Mute;
                    subscribers.TryGetValue(endpoint, out handlers);
                    data = new AudioVolumeNotificationData(endpoint.Mute, endpoint.Volume);
                }
            }
            // Raised outside the lock: handlers may wait on the UI thread.
            if (handlers != null)
            {
                // Handlers run on the setter's thread and only for changes made here, while
                // Windows notifies on another thread and also for changes made elsewhere.
                handlers(data);
            }
        }
    }
}
