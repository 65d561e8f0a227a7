/*
 * Keeps the dock panel of the main form in step with the connected dock station. The
 * GetAllUsbDevicesFromStation overloads empty the shared fields UsbDevice1 to UsbDevice4 and
 * DisplayPortDevices, then refill them from a station's device list, using one character of each
 * device's Location to choose the slot. UpdateAllUsbDevice reads those fields, the NAS settings in
 * WebRequest.ApplicationUsb, the Samba mount strings and the Usb1Exist to Usb4Exist flags, and
 * sets the display-port picture, labels and buttons and those of the four slots. It draws whatever
 * the fields hold at that moment, so a redraw shows a new station only after a gather has
 * finished. The rest of the file handles the minimize and close buttons and closes the connect
 * dialog after a short delay.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DockingManager;

namespace ZalvoRio
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Unlike the gather methods, this sets control properties directly and does not use
        /// Invoke, so it has to run on the thread that owns the form. Every branch sets the image,
        /// colour and button visibility in full, so calling it again with unchanged state gives the
        /// same screen.
        /// </summary>
        public void UpdateAllUsbDevice()
        {
            // Any exception ends the redraw at the point of failure. Slots after the failing one
            // keep their previous look, and the error is only logged in the catch at the end.
            try
            {
                // If ApplicationUsb is null, the first use of appUsb throws and the USB slots are
                // not redrawn.
                JSON_APP_USB appUsb = WebRequest.ApplicationUsb;
                // When no display device was gathered, slot 0 of DisplayPortDevices is null,
                // because both gather methods clear the array first. In that case this block is
                // skipped, and the display-port controls keep whatever they showed before.
                if (DisplayPortDevices[0] != null)
                {
                    if (DisplayPortDevices[0].IsDocked)
                    {
                        // MonitorDisplayCount picks the layout: 2 shows one display label, 3 shows
                        // both, and 1 or any other value shows labVideoOut and the connect button.
                        if (MonitorDisplayCount == 1)
                        {
                            labVideoOut.Visible = true;
                            picDisplayPort.Image = Properties.Resources.LCD00;
                            labVideoOut.ForeColor = Color.White;
                            btnVideoConnect.Visible = true;
                            picExitDisplay.Visible = false;
                            labDisplay1.Visible = false;
                            labDisplay2.Visible = false;
                            btnConfigDisplay1.Visible = false;
                            btnConfigDisplay2.Visible = false;
                        }
                        else if (MonitorDisplayCount == 2)
                        {
                            // Two displays use the LCD03 picture and show only the first label and
                            // its config button, plus the exit picture.
                            picDisplayPort.Image = Properties.Resources.LCD03;
                            labVideoOut.Visible = false;
                            btnVideoConnect.Visible = false;
                            picExitDisplay.Visible = true;
                            labDisplay1.Visible = true;
                            labDisplay2.Visible = false;
                            btnConfigDisplay1.Visible = true;
                            btnConfigDisplay2.Visible = false;
                        }
                        else if (MonitorDisplayCount == 3)
                        {
                            // Three displays show both labels and both config buttons.
                            picDisplayPort.Image = Properties.Resources.LCD02;
                            labVideoOut.Visible = false;
                            btnVideoConnect.Visible = false;
                            picExitDisplay.Visible = true;
                            labDisplay1.Visible = true;
                            labDisplay2.Visible = true;
                            btnConfigDisplay1.Visible = true;
                            btnConfigDisplay2.Visible = true;
                        }
                        else
                        {
                            // The fallback sets exactly the same controls as the single-display
                            // case, so a count of 0, a negative count or a count above 3 looks
                            // like one display.
                            labVideoOut.Visible = true;
                            picDisplayPort.Image = Properties.Resources.LCD00;
                            labVideoOut.ForeColor = Color.White;
                            btnVideoConnect.Visible = true;
                            picExitDisplay.Visible = false;
                            labDisplay1.Visible = false;
                            labDisplay2.Visible = false;
                            btnConfigDisplay1.Visible = false;
                            btnConfigDisplay2.Visible = false;
                        }
                    }
                    else
                    {
                        // An undocked display device hides the connect button as well, and leaves
                        // labVideoOut's colour as it was, which differs from the docked
                        // single-display case.
                        labVideoOut.Visible = true;
                        picDisplayPort.Image = Properties.Resources.LCD00;
                        picExitDisplay.Visible = false;
                        labDisplay1.Visible = false;
                        labDisplay2.Visible = false;
                        btnConfigDisplay1.Visible = false;
                        btnConfigDisplay2.Visible = false;
                        btnVideoConnect.Visible = false;
                    }
                }

                // A slot counts as NAS when the application's usb1 setting equals the lower-cased
                // DEVICE_NAS resource. This test comes first, so a NAS setting wins over any
                // physical device gathered into UsbDevice1. The other three slots repeat this
                // whole pattern with their own fields, so any change here has to be copied to
                // them.
                if (appUsb.application != null && appUsb.application.usb.usb1 == Properties.Resources.DEVICE_NAS.ToLower())
                {
                    // The text is written only when it differs, for example "NAS 1" if the
                    // resource upper-cases to NAS, which saves a redundant set on each refresh.
                    if (labUSB1.Text != Properties.Resources.DEVICE_NAS.ToUpper() + " 1")
                    {
                        labUSB1.Text = Properties.Resources.DEVICE_NAS.ToUpper() + " 1";
                    }
                    // Only a port value of exactly 1 can make the NAS look active. Any other value
                    // greys the slot and loads the Enter image into picNasExit1, but leaves it
                    // hidden.
                    if (appUsb.application.port.usb1 == 1)
                    {
                        // Even with the port at 1, a null or empty SambaMount1 greys the slot and
                        // hides both the exit picture and Explore. A non-empty mount shows the Esc
                        // exit picture and enables Explore.
                        if (!string.IsNullOrEmpty(WebRequest.SambaMount1))
                        {
                            picNasExit1.Visible = true;
                            picNasExit1.Image = Properties.Resources.Esc;
                            btnExplore1.Visible = true;
                            picUSB1.Image = Properties.Resources.Home_nas;
                            labUSB1.ForeColor = Color.White;
                        }
                        else
                        {
                            picNasExit1.Visible = false;
                            btnExplore1.Visible = false;
                            picUSB1.Image = Properties.Resources.Home_nas_disable;
                            labUSB1.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        picNasExit1.Visible = false;
                        picNasExit1.Image = Properties.Resources.Enter;
                        btnExplore1.Visible = false;
                        picUSB1.Image = Properties.Resources.Home_nas_disable;
                        labUSB1.ForeColor = Color.Gray;
                    }
                }
                else if (UsbDevice1 != null && UsbDevice1.IsDocked)
                {
                    labUSB1.ForeColor = Color.White;
                    picNasExit1.Visible = false;
                    // The device class picks the look: USBSTOR is storage, HID is shown as
                    // keyboard/mouse, and any other class gets the generic USB picture and the
                    // DEVICE_USB_OTHERS text.
                    if (UsbDevice1.Class == UsbDeviceClass.USBSTOR)
                    {
                        // Usb1Exist decides whether docked storage is usable. When it is false,
                        // the slot gets the same text, image, colour and hidden buttons as an
                        // empty slot.
                        if (Usb1Exist)
                        {
                            picUSB1.Image = Properties.Resources.Home_usbDevice;
                            labUSB1.Text = Properties.Resources.DEVICE_USB_STORAGE;
                            btnExplore1.Visible = true;
                        }
                        else
                        {
                            btnExplore1.Visible = false;
                            labUSB1.Text = Properties.Resources.DEVICE_USB + " 1";
                            // Slot 1 uses the Home_typeC_disable picture for its empty look, while
                            // slots 2 to 4 use Home_usb_disable.
                            picUSB1.Image = Properties.Resources.Home_typeC_disable;
                            labUSB1.ForeColor = Color.Gray;
                            picNasExit1.Visible = false;
                        }
                    }
                    else if (UsbDevice1.Class == UsbDeviceClass.HID)
                    {
                        // HID devices never get the Explore button, and the exit picture was
                        // already hidden above.
                        picUSB1.Image = Properties.Resources.Home_mouse01;
                        labUSB1.Text = Properties.Resources.DEVICE_USB_KM;
                        btnExplore1.Visible = false;
                    }
                    else
                    {
                        picUSB1.Image = Properties.Resources.Home_usb;
                        labUSB1.Text = Properties.Resources.DEVICE_USB_OTHERS;
                        btnExplore1.Visible = false;
                    }
                }
                else
                {
                    // Empty or undocked slot: the label falls back to the generic USB text plus
                    // the slot number, for example DEVICE_USB followed by " 1".
                    btnExplore1.Visible = false;
                    labUSB1.Text = Properties.Resources.DEVICE_USB + " 1";
                    picUSB1.Image = Properties.Resources.Home_typeC_disable;
                    labUSB1.ForeColor = Color.Gray;
                    picNasExit1.Visible = false;
                }

                // Slot 2 follows slot 1's rules, but reads the usb2 and port.usb2 settings,
                // SambaMount2, UsbDevice2 and Usb2Exist.
                if (appUsb.application != null && appUsb.application.usb.usb2 == Properties.Resources.DEVICE_NAS.ToLower())
                {
                    if (labUSB2.Text != Properties.Resources.DEVICE_NAS.ToUpper() + " 2")
                    {
                        labUSB2.Text = Properties.Resources.DEVICE_NAS.ToUpper() + " 2";
                    }
                    // As in slot 1, only a port value of 1 with a non-empty SambaMount2 shows the
                    // NAS as active.
                    if (appUsb.application.port.usb2 == 1)
                    {
                        if (!string.IsNullOrEmpty(WebRequest.SambaMount2))
                        {
                            picNasExit2.Visible = true;
                            btnExplore2.Visible = true;
                            picNasExit2.Image = Properties.Resources.Esc;
                            picUSB2.Image = Properties.Resources.Home_nas;
                            labUSB2.ForeColor = Color.White;
                        }
                        else
                        {
                            picNasExit2.Visible = false;
                            btnExplore2.Visible = false;
                            picUSB2.Image = Properties.Resources.Home_nas_disable;
                            labUSB2.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        picNasExit2.Visible = false;
                        btnExplore2.Visible = false;
                        picNasExit2.Image = Properties.Resources.Enter;
                        picUSB2.Image = Properties.Resources.Home_nas_disable;
                        labUSB2.ForeColor = Color.Gray;
                    }
                }
                else if (UsbDevice2 != null && UsbDevice2.IsDocked)
                {
                    labUSB2.ForeColor = Color.White;
                    picNasExit2.Visible = false;
                    if (UsbDevice2.Class == UsbDeviceClass.USBSTOR)
                    {
                        // Without Usb2Exist the slot looks empty, using the Home_usb_disable
                        // picture.
                        if (Usb2Exist)
                        {
                            picUSB2.Image = Properties.Resources.Home_usbDevice;
                            labUSB2.Text = Properties.Resources.DEVICE_USB_STORAGE;
                            btnExplore2.Visible = true;
                        }
                        else
                        {
                            labUSB2.Text = Properties.Resources.DEVICE_USB + " 2";
                            btnExplore2.Visible = false;
                            picUSB2.Image = Properties.Resources.Home_usb_disable;
                            labUSB2.ForeColor = Color.Gray;
                            picNasExit2.Visible = false;
                        }
                    }
                    else if (UsbDevice2.Class == UsbDeviceClass.HID)
                    {
                        picUSB2.Image = Properties.Resources.Home_mouse01;
                        labUSB2.Text = Properties.Resources.DEVICE_USB_KM;
                        btnExplore2.Visible = false;
                    }
                    else
                    {
                        picUSB2.Image = Properties.Resources.Home_usb;
                        labUSB2.Text = Properties.Resources.DEVICE_USB_OTHERS;
                        btnExplore2.Visible = false;
                    }
                }
                else
                {
                    labUSB2.Text = Properties.Resources.DEVICE_USB + " 2";
                    btnExplore2.Visible = false;
                    picUSB2.Image = Properties.Resources.Home_usb_disable;
                    labUSB2.ForeColor = Color.Gray;
                    picNasExit2.Visible = false;
                }

                // Slot 3 applies the same rules to the usb3 settings, SambaMount3, UsbDevice3 and
                // Usb3Exist.
                if (appUsb.application != null && appUsb.application.usb.usb3 == Properties.Resources.DEVICE_NAS.ToLower())
                {
                    if (labUSB3.Text != Properties.Resources.DEVICE_NAS.ToUpper() + " 3")
                    {
                        labUSB3.Text = Properties.Resources.DEVICE_NAS.ToUpper() + " 3";
                    }
                    if (appUsb.application.port.usb3 == 1)
                    {
                        if (!string.IsNullOrEmpty(WebRequest.SambaMount3))
                        {
                            picNasExit3.Visible = true;
                            picNasExit3.Image = Properties.Resources.Esc;
                            btnExplore3.Visible = true;
                            picUSB3.Image = Properties.Resources.Home_nas;
                            labUSB3.ForeColor = Color.White;
                        }
                        else
                        {
                            picNasExit3.Visible = false;
                            btnExplore3.Visible = false;
                            picUSB3.Image = Properties.Resources.Home_nas_disable;
                            labUSB3.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        picNasExit3.Visible = false;
                        picNasExit3.Image = Properties.Resources.Enter;
                        btnExplore3.Visible = false;
                        picUSB3.Image = Properties.Resources.Home_nas_disable;
                        labUSB3.ForeColor = Color.Gray;
                    }
                }
                else if (UsbDevice3 != null && UsbDevice3.IsDocked)
                {
                    labUSB3.ForeColor = Color.White;
                    picNasExit3.Visible = false;
                    if (UsbDevice3.Class == UsbDeviceClass.USBSTOR)
                    {
                        if (Usb3Exist)
                        {
                            picUSB3.Image = Properties.Resources.Home_usbDevice;
                            labUSB3.Text = Properties.Resources.DEVICE_USB_STORAGE;
                            btnExplore3.Visible = true;
                        }
                        else
                        {
                            labUSB3.Text = Properties.Resources.DEVICE_USB + " 3";
                            picUSB3.Image = Properties.Resources.Home_usb_disable;
                            btnExplore3.Visible = false;
                            picNasExit3.Visible = false;
                            labUSB3.ForeColor = Color.Gray;
                        }
                    }
                    else if (UsbDevice3.Class == UsbDeviceClass.HID)
                    {
                        picUSB3.Image = Properties.Resources.Home_mouse01;
                        labUSB3.Text = Properties.Resources.DEVICE_USB_KM;
                        btnExplore3.Visible = false;
                    }
                    else
                    {
                        picUSB3.Image = Properties.Resources.Home_usb;
                        labUSB3.Text = Properties.Resources.DEVICE_USB_OTHERS;
                        btnExplore3.Visible = false;
                    }
                }
                else
                {
                    labUSB3.Text = Properties.Resources.DEVICE_USB + " 3";
                    picUSB3.Image = Properties.Resources.Home_usb_disable;
                    btnExplore3.Visible = false;
                    picNasExit3.Visible = false;
                    labUSB3.ForeColor = Color.Gray;
                }

                // Slot 4 applies the same rules to the usb4 settings, SambaMount4, UsbDevice4 and
                // Usb4Exist.
                if (appUsb.application != null && appUsb.application.usb.usb4 == Properties.Resources.DEVICE_NAS.ToLower())
                {
                    if (labUSB4.Text != Properties.Resources.DEVICE_NAS.ToUpper() + " 4")
                    {
                        labUSB4.Text = Properties.Resources.DEVICE_NAS.ToUpper() + " 4";
                    }
                    if (appUsb.application.port.usb4 == 1)
                    {
                        if (!string.IsNullOrEmpty(WebRequest.SambaMount4))
                        {
                            picNasExit4.Visible = true;
                            picNasExit4.Image = Properties.Resources.Esc;
                            btnExplore4.Visible = true;
                            picUSB4.Image = Properties.Resources.Home_nas;
                            labUSB4.ForeColor = Color.White;
                        }
                        else
                        {
                            picNasExit4.Visible = false;
                            btnExplore4.Visible = false;
                            picUSB4.Image = Properties.Resources.Home_nas_disable;
                            labUSB4.ForeColor = Color.Gray;
                        }
                    }
                    else
                    {
                        picNasExit4.Visible = false;
                        picNasExit4.Image = Properties.Resources.Enter;
                        btnExplore4.Visible = false;
                        picUSB4.Image = Properties.Resources.Home_nas_disable;
                        labUSB4.ForeColor = Color.Gray;
                    }
                }
                else if (UsbDevice4 != null && UsbDevice4.IsDocked)
                {
                    labUSB4.ForeColor = Color.White;
                    picNasExit4.Visible = false;
                    if (UsbDevice4.Class == UsbDeviceClass.USBSTOR)
                    {
                        if (Usb4Exist)
                        {
                            picUSB4.Image = Properties.Resources.Home_usbDevice;
                            labUSB4.Text = Properties.Resources.DEVICE_USB_STORAGE;
                            btnExplore4.Visible = true;
                        }
                        else
                        {
                            btnExplore4.Visible = false;
                            picNasExit4.Visible = false;
                            labUSB4.Text = Properties.Resources.DEVICE_USB + " 4";
                            picUSB4.Image = Properties.Resources.Home_usb_disable;
                            labUSB4.ForeColor = Color.Gray;
                        }
                    }
                    else if (UsbDevice4.Class == UsbDeviceClass.HID)
                    {
                        picUSB4.Image = Properties.Resources.Home_mouse01;
                        labUSB4.Text = Properties.Resources.DEVICE_USB_KM;
                        btnExplore4.Visible = false;
                    }
                    else
                    {
                        picUSB4.Image = Properties.Resources.Home_usb;
                        labUSB4.Text = Properties.Resources.DEVICE_USB_OTHERS;
                        btnExplore4.Visible = false;
                    }
                }
                else
                {
                    btnExplore4.Visible = false;
                    picNasExit4.Visible = false;
                    labUSB4.Text = Properties.Resources.DEVICE_USB + " 4";
                    picUSB4.Image = Properties.Resources.Home_usb_disable;
                    labUSB4.ForeColor = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                // The message is the same for every slot, so only the exception itself shows which
                // step failed.
                fmMainLog.Error("UpdateAllUsbDevice fail", ex);
            }
        }

        /// <summary>
        /// Because this is async void, it returns to the caller at the first await, and the caller
        /// cannot wait for it. When ConnectToUsb is true, the slot fields are still null when the
        /// call returns, and a redraw made straight away shows empty slots. Unlike the array
        /// overload, it never calls CheckUsbDeviceExist or ConnectUsbDevice.
        /// </summary>
        public async void GetAllUsbDevicesFromStation(DockStation Station, bool ConnectToUsb)
        {
            // Each display device with a Location goes into the next array index. If there are
            // more of them than DisplayPortDevices can hold, the store throws, and the catch ends
            // the whole scan.
            int DisplayPortIndex = 0;
            int deviceCount = 0;
            // The reset runs before the null check, so a null station leaves all four slots and
            // the display array empty.
            UsbDevice4 = null;
            UsbDevice3 = null;
            UsbDevice2 = null;
            UsbDevice1 = null;
            Array.Clear(DisplayPortDevices, 0, DisplayPortDevices.Length);
            try
            {
                if (Station == null)
                {
                    // Invoke runs the change on the thread that owns txtSsid. That way the method
                    // can update the text from whatever thread the code after the await resumes
                    // on.
                    txtSsid.Invoke(new MethodInvoker(() => { txtSsid.Text = string.Empty; }));
                    return;
                }
                // If ChosenNetworkEntry is null, this throws into the catch, and the slots stay
                // cleared.
                txtSsid.Invoke(new MethodInvoker(() => { txtSsid.Text = string.Format("SSID: {0}", Station.ChosenNetworkEntry.Name); }));
                // With ConnectToUsb, a fresh list from DockManager.GetDevicesAsync is scanned, and
                // the method returns after it. Otherwise, the Devices array already held by the
                // station is scanned below.
                if (ConnectToUsb)
                {
                    UsbDevice[] devices = await DockManager.GetDevicesAsync(Station);
                    deviceCount = devices.Length;
                    for (int i = 0; i < deviceCount; i++)
                    {
                        UsbDevice device = devices[i];
                        // Only the device name is lower-cased before the Contains test, so the
                        // DISPLAYLINK_NAME resource matches only if it is itself lower case.
                        if (device.DeviceName.ToLower().Contains(Properties.Resources.DISPLAYLINK_NAME))
                        {
                            // A display device with a null Location is skipped and takes no array
                            // index.
                            if (device.Location != null)
                            {
                                DisplayPortDevices[DisplayPortIndex] = device;
                                DisplayPortIndex++;
                            }
                        }
                        else if (device.Location != null)
                        {
                            int addNo = -1;
                            bool multiPort = device.Location.Contains("M");
                            // Names containing "apple" are always read as single-port, whatever
                            // their Location holds.
                            if (device.DeviceName.ToLower().Contains("apple"))
                            {
                                multiPort = false;
                            }
                            if (multiPort)
                            {
                                // The character at index 3 of Location is parsed as the port
                                // number, and it maps to slots this way: 4 to UsbDevice1, 1 to
                                // UsbDevice2, 2 to UsbDevice3 and 3 to UsbDevice4. For example, a
                                // '1' in that position fills UsbDevice2. A Location shorter than
                                // four characters, or a non-digit in that spot, throws into the
                                // catch and stops the scan for all later devices.
                                addNo = int.Parse(device.Location.Substring(3, 1));
                                if (addNo == 4)
                                {
                                    // Each slot keeps the first device mapped to it, and later
                                    // devices with the same port number are ignored.
                                    if (UsbDevice1 == null)
                                    {
                                        UsbDevice1 = device;
                                    }
                                }
                                else if (addNo == 1)
                                {
                                    if (UsbDevice2 == null)
                                    {
                                        UsbDevice2 = device;
                                    }
                                }
                                else if (addNo == 2)
                                {
                                    if (UsbDevice3 == null)
                                    {
                                        UsbDevice3 = device;
                                    }
                                }
                                else if (addNo == 3 && UsbDevice4 == null)
                                {
                                    UsbDevice4 = device;
                                }
                            }
                            else
                            {
                                addNo = int.Parse(device.Location.Substring(3, 1));
                                if (addNo == 4)
                                {
                                    if (UsbDevice1 == null)
                                    {
                                        UsbDevice1 = device;
                                    }
                                }
                                else if (addNo == 1)
                                {
                                    if (UsbDevice2 == null)
                                    {
                                        UsbDevice2 = device;
                                    }
                                }
                                else if (addNo == 2)
                                {
                                    if (UsbDevice3 == null)
                                    {
                                        UsbDevice3 = device;
                                    }
                                }
                                else if (addNo == 3 && UsbDevice4 == null)
                                {
                                    UsbDevice4 = device;
                                }
                            }
                        }
                    }
                    // Returning here skips the scan of Station.Devices below, so only the freshly
                    // fetched list is used.
                    return;
                }
                // When ConnectToUsb is false, the scan runs on the station's own Devices array,
                // with the same mapping rules as above.
                deviceCount = Station.Devices.Length;
                for (int k = 0; k < deviceCount; k++)
                {
                    UsbDevice device = Station.Devices[k];
                    if (device.DeviceName.ToLower().Contains(Properties.Resources.DISPLAYLINK_NAME))
                    {
                        if (device.Location != null)
                        {
                            DisplayPortDevices[DisplayPortIndex] = device;
                            DisplayPortIndex++;
                        }
                    }
                    else if (device.Location != null)
                    {
                        int addNo = -1;
                        bool multiPort = device.Location.Contains("M");
                        if (device.DeviceName.ToLower().Contains("apple"))
                        {
                            multiPort = false;
                        }
                        if (multiPort)
                        {
                            // Same index-3 mapping as the fetched-list path: 4, 1, 2 and 3 go to
                            // slots 1, 2, 3 and 4.
                            addNo = int.Parse(device.Location.Substring(3, 1));
                            if (addNo == 4)
                            {
                                if (UsbDevice1 == null)
                                {
                                    UsbDevice1 = device;
                                }
                            }
                            else if (addNo == 1)
                            {
                                if (UsbDevice2 == null)
                                {
                                    UsbDevice2 = device;
                                }
                            }
                            else if (addNo == 2)
                            {
                                if (UsbDevice3 == null)
                                {
                                    UsbDevice3 = device;
                                }
                            }
                            else if (addNo == 3 && UsbDevice4 == null)
                            {
                                UsbDevice4 = device;
                            }
                        }
                        else
                        {
                            addNo = int.Parse(device.Location.Substring(3, 1));
                            if (addNo == 4)
                            {
                                if (UsbDevice1 == null)
                                {
                                    UsbDevice1 = device;
                                }
                            }
                            else if (addNo == 1)
                            {
                                if (UsbDevice2 == null)
                                {
                                    UsbDevice2 = device;
                                }
                            }
                            else if (addNo == 2)
                            {
                                if (UsbDevice3 == null)
                                {
                                    UsbDevice3 = device;
                                }
                            }
                            else if (addNo == 3 && UsbDevice4 == null)
                            {
                                UsbDevice4 = device;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("GetAllUsbDevicesFromStation fail", ex);
            }
        }

        /// <summary>
        /// Synchronous overload that first picks, from several stations, the one the machine is
        /// linked to now. It then fills the slots, checks each device with CheckUsbDeviceExist, and
        /// finally calls ConnectUsbDevice when asked to.
        /// </summary>
        public void GetAllUsbDevicesFromStation(DockStation[] Station, bool ConnectToUsb)
        {
            int j = 0;
            DockStation CurrentLinkStation = null;
            // Station.Length is read before the try, so a null array throws to the caller and is
            // not logged here.
            int count = Station.Length;
            Array.Clear(DisplayPortDevices, 0, DisplayPortDevices.Length);
            UsbDevice4 = null;
            UsbDevice3 = null;
            UsbDevice2 = null;
            UsbDevice1 = null;
            // The current SSID is read and stored in WiFiManager.CurrentLinkSsid, which the loop
            // below compares against. Any exception from this read also escapes the method.
            WiFiManager.CurrentLinkSsid = WiFiManager.GetCurrentConnectedSSID();
            try
            {
                for (int k = 0; k < count; k++)
                {
                    // A station qualifies only if its chosen network entry is connected, is 11ad,
                    // and has a name equal to the current SSID. The break keeps the first match.
                    if (Station[k].ChosenNetworkEntry.IsConnected && Station[k].ChosenNetworkEntry.Is11ad && WiFiManager.CurrentLinkSsid == Station[k].ChosenNetworkEntry.Name)
                    {
                        CurrentLinkStation = Station[k];
                        break;
                    }
                }
                // When no station qualifies, the SSID box is cleared and the method returns. This
                // also skips the ConnectUsbDevice step after the try.
                if (CurrentLinkStation == null)
                {
                    txtSsid.Invoke(new MethodInvoker(() => { txtSsid.Text = string.Empty; }));
                    return;
                }
                // Gives the same "SSID: " text as the single-station overload, built with Insert
                // instead of Format.
                txtSsid.Invoke(new MethodInvoker(() => { txtSsid.Text = CurrentLinkStation.ChosenNetworkEntry.Name.Insert(0, "SSID: "); }));
                count = CurrentLinkStation.Devices.Length;
                for (int i = 0; i < count; i++)
                {
                    UsbDevice device = CurrentLinkStation.Devices[i];
                    if (device.DeviceName.ToLower().Contains(Properties.Resources.DISPLAYLINK_NAME))
                    {
                        if (device.Location != null)
                        {
                            // j counts only display devices that have a Location, so the array
                            // fills from index 0 with no gaps.
                            DisplayPortDevices[j] = device;
                            j++;
                        }
                    }
                    else if (device.Location != null)
                    {
                        int addNo = -1;
                        // This overload has no exception for names containing "apple". The slot
                        // number is taken from index 3 of Location in both branches.
                        if (device.Location.Contains("M"))
                        {
                            // Same mapping as the other overload: 4, 1, 2 and 3 go to UsbDevice1,
                            // UsbDevice2, UsbDevice3 and UsbDevice4, and the first device for a
                            // slot wins.
                            addNo = int.Parse(device.Location.Substring(3, 1));
                            if (addNo == 4)
                            {
                                if (UsbDevice1 == null)
                                {
                                    UsbDevice1 = device;
                                }
                            }
                            else if (addNo == 1)
                            {
                                if (UsbDevice2 == null)
                                {
                                    UsbDevice2 = device;
                                }
                            }
                            else if (addNo == 2)
                            {
                                if (UsbDevice3 == null)
                                {
                                    UsbDevice3 = device;
                                }
                            }
                            else if (addNo == 3 && UsbDevice4 == null)
                            {
                                UsbDevice4 = device;
                            }
                        }
                        else
                        {
                            addNo = int.Parse(device.Location.Substring(3, 1));
                            if (addNo == 4)
                            {
                                if (UsbDevice1 == null)
                                {
                                    UsbDevice1 = device;
                                }
                            }
                            else if (addNo == 1)
                            {
                                if (UsbDevice2 == null)
                                {
                                    UsbDevice2 = device;
                                }
                            }
                            else if (addNo == 2)
                            {
                                if (UsbDevice3 == null)
                                {
                                    UsbDevice3 = device;
                                }
                            }
                            else if (addNo == 3 && UsbDevice4 == null)
                            {
                                UsbDevice4 = device;
                            }
                        }
                        // This runs after every non-display device that has a Location, even one
                        // whose port digit matched no slot.
                        CheckUsbDeviceExist();
                    }
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("GetAllUsbDevicesFromStation fail", ex);
            }
            // This sits outside the try, so ConnectUsbDevice still runs after a scan that failed
            // partway, using whatever slots were filled before the error.
            if (ConnectToUsb)
            {
                try
                {
                    ConnectUsbDevice();
                }
                catch (Exception ex)
                {
                    fmMainLog.Error("ConnectUsbDevice fail", ex);
                }
            }
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Leaving the button restores the normal image. The MouseMove handler sets the pressed
        /// image again on every mouse move over it.
        /// </summary>
        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.BackgroundImage = Properties.Resources.Minimize;
        }

        private void btnMin_MouseMove(object sender, MouseEventArgs e)
        {
            btnMin.BackgroundImage = Properties.Resources.Minimize_press;
        }

        /// <summary>
        /// The method is marked async but has no await, so it runs straight through.
        /// Environment.Exit(0) ends the process at once. Otherwise the window hides, and the tray
        /// icon shows its balloon tip with a 1000 ms timeout.
        /// </summary>
        private async void btnExit_Click(object sender, EventArgs e)
        {
            if (!HideProgramWhenClose)
            {
                Environment.Exit(0);
            }
            else
            {
                TrayIcon.Visible = true;
                TrayIcon.ShowBalloonTip(1000);
                Hide();
            }
        }

        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            btnExit.BackgroundImage = Properties.Resources.Close;
        }

        private void btnExit_MouseMove(object sender, MouseEventArgs e)
        {
            btnExit.BackgroundImage = Properties.Resources.Close_press;
        }

        /// <summary>
        /// Thread.Sleep blocks whichever thread calls this for 1.5 seconds. BeginInvoke then queues
        /// CloseConnectDialog on the form's thread and returns without waiting for it, so the
        /// caller does not block while the dialog closes.
        /// </summary>
        private void CloseConnectDialogThread()
        {
            Thread.Sleep(1500);
            MethodInvoker updateuiaction = new MethodInvoker(CloseConnectDialog);
            BeginInvoke(updateuiaction, null);
        }
    }
}
