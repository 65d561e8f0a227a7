using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Puts the display area, the four USB slots and the audio controls back to the no-dock
        /// look, as the empty branches of UpdateAllUsbDevice draw them. The SSID text is left as
        /// it is.
        /// </summary>
        private void InitialComponent()
        {
            labVideoOut.Visible = true;
            picDisplayPort.Image = Properties.Resources.LCD00;
            picExitDisplay.Visible = false;
            labDisplay1.Visible = false;
            labDisplay2.Visible = false;
            btnConfigDisplay1.Visible = false;
            btnConfigDisplay2.Visible = false;
            btnVideoConnect.Visible = false;

            btnExplore1.Visible = false;
            labUSB1.Text = Properties.Resources.DEVICE_USB + " 1";
            picUSB1.Image = Properties.Resources.Home_typeC_disable;
            labUSB1.ForeColor = Color.Gray;
            picNasExit1.Visible = false;

            btnExplore2.Visible = false;
            labUSB2.Text = Properties.Resources.DEVICE_USB + " 2";
            picUSB2.Image = Properties.Resources.Home_usb_disable;
            labUSB2.ForeColor = Color.Gray;
            picNasExit2.Visible = false;

            btnExplore3.Visible = false;
            labUSB3.Text = Properties.Resources.DEVICE_USB + " 3";
            picUSB3.Image = Properties.Resources.Home_usb_disable;
            labUSB3.ForeColor = Color.Gray;
            picNasExit3.Visible = false;

            btnExplore4.Visible = false;
            labUSB4.Text = Properties.Resources.DEVICE_USB + " 4";
            picUSB4.Image = Properties.Resources.Home_usb_disable;
            labUSB4.ForeColor = Color.Gray;
            picNasExit4.Visible = false;

            DisableShowAudioIcon();
        }

        // These may be called off the UI thread, so the redraw is queued on the form.
        public void UpdateAllUsbStatus()
        {
            this.BeginInvoke(MiUpdateAllUsbDevice, null);
        }

        public void UpdateUsbNasStatus()
        {
            this.BeginInvoke(MiUpdateUsbNasMethod, null);
        }

        public void UpdateDisplayPortStatus()
        {
            this.BeginInvoke(MiUpdateDisplayPortMethod, null);
        }

        // UpdateAllUsbDevice draws both the NAS slots and the display area.
        private void UpdateUsbNasMethod()
        {
            UpdateAllUsbDevice();
        }

        private void UpdateDisplayPortMethod()
        {
            UpdateAllUsbDevice();
        }

        /// <summary>
        /// Docks every slot device that is not docked yet and keeps the device state the dock
        /// returns. The caller does not wait for it, so failures are logged here.
        /// </summary>
        private async void ConnectUsbDevice()
        {
            try
            {
                if (UsbDevice1 != null && !UsbDevice1.IsDocked)
                {
                    UsbDevice1 = await DockManager.DockToDeviceAsync(CurrentConnectStation, UsbDevice1);
                }
                if (UsbDevice2 != null && !UsbDevice2.IsDocked)
                {
                    UsbDevice2 = await DockManager.DockToDeviceAsync(CurrentConnectStation, UsbDevice2);
                }
                if (UsbDevice3 != null && !UsbDevice3.IsDocked)
                {
                    UsbDevice3 = await DockManager.DockToDeviceAsync(CurrentConnectStation, UsbDevice3);
                }
                if (UsbDevice4 != null && !UsbDevice4.IsDocked)
                {
                    UsbDevice4 = await DockManager.DockToDeviceAsync(CurrentConnectStation, UsbDevice4);
                }
            }
            catch (Exception ex)
            {
                fmMainLog.Error("ConnectUsbDevice fail", ex);
            }
        }

        /// <summary>
        /// The audio controls start hidden, so they get no window yet. Mono's InvokeRequired only
        /// looks at the thread that made a control's own window: AudioInvoke, first called from
        /// the refresh thread, would make picAux there and then re-invoke itself forever. Their
        /// windows are made here, on the UI thread.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            IntPtr handle = picAux.Handle;
            handle = tbAudio.Handle;
            handle = btnVol.Handle;
        }
    }
}
