using System;
using System.Threading;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UCSignal : UserControl
    {
        // fmSetting sets StopPing = true and PingThread = null on Back.
        public Thread PingThread;
        public bool StopPing = false;

        public UCSignal()
        {
            InitializeComponent();
        }

        private void UCSignal_Load(object sender, EventArgs e)
        {
            StopPing = false;
            PingThread = new Thread(PingThreadProc)
            {
                Name = "PingThread",
                IsBackground = true
            };
            PingThread.Start();
        }

        /// <summary>
        /// Reads the 11ad link's signal quality and rates and pings the dock once a second until
        /// StopPing is set. The labels are updated on the UI thread.
        /// </summary>
        private void PingThreadProc()
        {
            while (!StopPing)
            {
                uint quality = WiFiManager.GetSignalQuality();
                // kbps -> Mbps
                uint rxRate = WiFiManager.GetRxRate() / 1000;
                uint txRate = WiFiManager.GetTxRate() / 1000;
                bool dockReachable = WebRequest.PingDock(WebRequest.DockIpAddress);

                // The page can be closed while the values were read.
                if (StopPing || IsDisposed || !IsHandleCreated)
                    break;

                try
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        labSignalValue.Text = string.Format("{0} %", quality);
                        labRxRateValue.Text = string.Format("{0} Mbps", rxRate);
                        labTxRateValue.Text = string.Format("{0} Mbps", txRate);
                        labPingValue.Text = dockReachable ? "Yes" : "No";
                    });
                }
                catch (InvalidOperationException)
                {
                    // the handle went away between the check and the call
                    break;
                }

                Thread.Sleep(1000);
            }
        }
    }
}
