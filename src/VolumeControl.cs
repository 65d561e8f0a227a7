/*
 * Reports and changes speaker volume through two Windows audio interfaces. AudioIsEnable asks WMI
 * for sound devices and checks their captions to tell whether the target adapter is present.
 * SetVolume, GetVolume and IsMute use the shared Core Audio enumerator instead. SetVolume writes
 * to every render endpoint at once. The two readers prefer an active endpoint whose friendly name
 * contains the configured device name, then fall back to the current default multimedia endpoint,
 * and on failure they log and return false or 0.
 */
using log4net;
using NAudio.CoreAudioApi;
using System;
using System.Linq;
using System.Management;
using System.Diagnostics;
using System.Reflection;

namespace ZalvoRio
{
    class VolumeControl
    {
        /// <summary>
        /// Created once when the class loads and shared by SetVolume, GetVolume and IsMute, each of
        /// which enumerates endpoints from it again on every call.
        /// </summary>
        public static MMDeviceEnumerator MMDE = new MMDeviceEnumerator();
        /// <summary>
        /// Set by the refresh thread before it is read. Neither endpoint is looked up here, so the
        /// class loads on a machine with no active audio output.
        /// </summary>
        public static MMDevice MMdev = null;
        /// <summary>
        /// GetVolume and IsMute set it to the current default endpoint on each call before using it.
        /// </summary>
        public static MMDevice CurMMdev = null;
        /// <summary>
        /// Kept for the life of the class. Each Get call in AudioIsEnable runs the query again, so
        /// a device attached after startup can still be found.
        /// </summary>
        public static ManagementObjectSearcher objSearcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice");

        /// <summary>
        /// Returns true on the first sound device whose caption equals the configured name ignoring
        /// case, or contains the fixed substring tested below. A null result object stops the scan
        /// with false, and a query failure is logged and also gives false.
        /// </summary>
        public static bool AudioIsEnable()
        {
            string deviceId = string.Empty;
            try
            {
                foreach (ManagementObject obj in objSearcher.Get())
                {
                    if (obj == null)
                    {
                        fmMain.fmMainLog.Debug("AudioIsEnable() ---- Cannot find the object xxxxxxxxxxxxxxxxx");
                        return false;
                    }
                  
                    // A device with no caption reads as empty and is skipped.
                    deviceId = Convert.ToString(obj.GetPropertyValue("Caption"));
                    if (string.IsNullOrEmpty(deviceId))
                    {
                        fmMain.fmMainLog.Debug("obj.GetPropertyValue(\"Caption\"), deviceId= null xxxxxxxxxxxxxxxx");
                        continue;
                    }
                    fmMain.fmMainLog.Debug("deviceId=" + deviceId + ",Properties.Resources.AUDIO_DEVICE_NAME=" + Properties.Resources.AUDIO_DEVICE_NAME);
                    if (deviceId.ToLower() == Properties.Resources.AUDIO_DEVICE_NAME.ToLower() || deviceId.Contains("DisplayLink"))
                    {
                        fmMain.fmMainLog.Debug("Get Alririo audio succeed, deviceId=" + deviceId + ",AudioIsEnable = true");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                fmMain.fmMainLog.Error("Get Alririo audio fail", ex);
            }
            // At this point deviceId holds the last caption read, or stays empty if the query
            // returned no devices.
            fmMain.fmMainLog.Debug("AudioIsEnable = false, and deviceId = " + deviceId);
            return false;
        }
        /// <summary>
        /// Applies one level to every render endpoint in any state, including disabled or unplugged
        /// ones, and returns nothing to the caller.
        /// </summary>
        public static void SetVolume(int level)
        {
            try
            {
                float iLevel = 0F;
                MMDeviceCollection listDevs = MMDE.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.All);

                foreach (var item in listDevs)
                {
                    // The try around each endpoint lets one that rejects the change be logged and
                    // skipped while the remaining endpoints are still set.
                    try
                    {
                        if (item != null && item.AudioEndpointVolume != null)
                        {
                            fmMain.fmMainLog.Debug("SetVolume() Dev : " + item.FriendlyName + ", vol : " + item.AudioEndpointVolume.MasterVolumeLevelScalar);

                            // Clamps to 0..100 and scales to the 0..1 scalar the endpoint expects.
                            // For example, 150 gives 1.0, 37 gives 0.37 and -5 gives 0.0.
                            iLevel = Math.Max(Math.Min(level, 100), 0) / 100f;
                            item.AudioEndpointVolume.MasterVolumeLevelScalar = iLevel;
                            // Only a requested level of exactly 0 mutes; any other level unmutes
                            // the endpoint.
                            item.AudioEndpointVolume.Mute = level == 0;
                            item.AudioEndpointVolume.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        fmMain.fmMainLog.Error(MethodBase.GetCurrentMethod().Name + ", (1)Exception: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                fmMain.fmMainLog.Error(MethodBase.GetCurrentMethod().Name + ", (2)Exception: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the volume on a 0 to 100 scale, or 0 when no endpoint qualifies or any call
        /// fails.
        /// </summary>
        public static int GetVolume()
        {
            int level = 0;
            try
            {
                var devices = MMDE.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.All);
                if (devices == null)
                {
                    fmMain.fmMainLog.Debug("GetVolume() ------ Cannot find the object xxxxxxxxxxxxxxxxx");
                    return 0;
                }
                //先只檢查Acer device
                foreach (var dev in devices)
                {
                    // Contains is case-sensitive here, unlike the caption test in AudioIsEnable. A
                    // named endpoint that is not active falls through to the default-endpoint pass
                    // below.
                    if (dev.FriendlyName.Contains(Properties.Resources.AUDIO_DEVICE_NAME))
                    {
                        if (dev.State == DeviceState.Active)
                        {
                            // Rounded, so a value set by SetVolume reads back as set.
                            level = (int)Math.Round(dev.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
                            dev.AudioEndpointVolume.Dispose();
                            return level;
                        }
                    }
                }

                //檢查當前 預設值 是否為Acer device
                CurMMdev = MMDE.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
                foreach (var dev in devices)
                {
                    // Matched by endpoint ID: endpoints of one adapter share its name.
                    if (dev.State == DeviceState.Active && dev.ID == CurMMdev.ID)
                    {
                        System.Diagnostics.Debug.Print("GetVolume: " + dev.FriendlyName + ",vol: " + dev.AudioEndpointVolume.MasterVolumeLevelScalar);
                        // A scalar of 0.3699 becomes 36.99 and rounds to 37.
                        level = (int)Math.Round(dev.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
                        dev.AudioEndpointVolume.Dispose();
                        return level;
                    }
                }
            }
            catch (Exception ex)
            {
                fmMain.fmMainLog.Error(MethodBase.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return level;
        }

        /// <summary>
        /// Uses the same two-pass lookup as GetVolume but reads the mute flag. When nothing
        /// qualifies or a call fails it returns false, the same value as unmuted.
        /// </summary>
        public static bool IsMute()
        {
            bool IsMute = false;
            try
            {
                var devices = MMDE.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.All);
                if (devices == null)
                {
                    fmMain.fmMainLog.Debug("GetVolume() ------ Cannot find the object xxxxxxxxxxxxxxxxx");
                    return false;
                }

                //先只檢查Acer device
                foreach (var dev in devices)
                {
                    if (dev.FriendlyName.Contains(Properties.Resources.AUDIO_DEVICE_NAME))
                    {
                        if (dev.State == DeviceState.Active)
                        {
                            IsMute = dev.AudioEndpointVolume.Mute;
                            dev.AudioEndpointVolume.Dispose();
                            return IsMute;
                        }
                    }
                }
                //檢查當前 預設值 是否為Acer device
                CurMMdev = MMDE.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
                foreach (var dev in devices)
                {
                    // If the default endpoint is not active, no entry matches and the result stays
                    // false.
                    if (dev.State == DeviceState.Active && dev.ID == CurMMdev.ID)
                    {
                        System.Diagnostics.Debug.Print("GetVolume: " + dev.FriendlyName + ",vol: " + dev.AudioEndpointVolume.Mute);
                        IsMute = dev.AudioEndpointVolume.Mute;
                        dev.AudioEndpointVolume.Dispose();
                        return IsMute;
                    }
                }
            }
            catch (Exception ex)
            {
                fmMain.fmMainLog.Error(MethodBase.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return IsMute;
        }
    }
}
