using System;
using System.Collections.Generic;
using System.Management;

namespace ZalvoRio
{
    /// <summary>
    /// Looks up the USB devices present and the drive letters of USB disks through WMI.
    /// </summary>
    public static class USBDeviceInfo
    {
        /// <summary>
        /// Drive letters already found, by USB port (1 to 4).
        /// </summary>
        private static Dictionary<int, string> DriveLetters = new Dictionary<int, string>();

        public static void InitUsbInfo()
        {
            DriveLetters.Clear();
        }

        /// <summary>
        /// The lower-cased instance ids of the USB devices present, e.g. "usb\vid_1234&pid_5678\serial".
        /// </summary>
        public static List<string> GetAllUsbPidVid()
        {
            List<string> instanceIds = new List<string>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT DeviceID FROM Win32_PnPEntity");
            foreach (ManagementObject device in searcher.Get())
            {
                string deviceId = (string)device["DeviceID"];
                if (deviceId != null && deviceId.StartsWith("USB\\VID_", StringComparison.OrdinalIgnoreCase))
                {
                    instanceIds.Add(deviceId.ToLower());
                }
            }
            return instanceIds;
        }

        /// <summary>
        /// The drive of the USB disk of this instance, e.g. "E:"; "MyComputer" when the disk is
        /// there without a drive letter; "" when there is no such disk.
        /// </summary>
        public static string GetDriveLetter(string instanceId, int port)
        {
            if (DriveLetters.ContainsKey(port))
            {
                return DriveLetters[port];
            }

            // The last part of the instance id is the serial number that the disk's PNPDeviceID
            // holds.
            string serial = instanceId.Substring(instanceId.LastIndexOf('\\') + 1).ToUpper();
            string driveLetter = string.Empty;
            ManagementObjectSearcher diskSearcher = new ManagementObjectSearcher("SELECT Index, PNPDeviceID FROM Win32_DiskDrive");
            foreach (ManagementObject disk in diskSearcher.Get())
            {
                string pnpDeviceId = (string)disk["PNPDeviceID"];
                if (pnpDeviceId == null || !pnpDeviceId.ToUpper().Contains(serial))
                {
                    continue;
                }

                driveLetter = "MyComputer";
                string partition = string.Format("Disk #{0},", Convert.ToInt32(disk["Index"]));
                ManagementObjectSearcher driveSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDiskToPartition");
                foreach (ManagementObject link in driveSearcher.Get())
                {
                    // Dependent ends in Win32_LogicalDisk.DeviceID="E:".
                    string dependent = (string)link["Dependent"];
                    if (((string)link["Antecedent"]).Contains(partition))
                    {
                        driveLetter = dependent.Substring(dependent.LastIndexOf('=') + 1).Trim('"');
                    }
                }
                break;
            }

            if (driveLetter != string.Empty)
            {
                DriveLetters[port] = driveLetter;
            }
            return driveLetter;
        }
    }
}
