using System;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UCAbout : UserControl
    {
        /// <summary>
        /// About page showing the app version and the dock's firmware version (dockVersion).
        /// </summary>
        public UCAbout(string dockVersion)
        {
            InitializeComponent();
            labAppVersionValue.Text = fmMain.AppVersion;
            labFwVersionValue.Text = dockVersion;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Ask the dock whether new firmware is there.
            if (!WebRequest.GetSystemFwUpdateData(ref WebRequest.SysFwUpdateData))
            {
                labUpdateStatus.Text = "The dock could not be reached.";
            }
            else if (WebRequest.SysFwUpdateData.system.fwupdate.newfw == 1)
            {
                labUpdateStatus.Text = "New firmware is available.";
            }
            else
            {
                labUpdateStatus.Text = "The firmware is up to date.";
            }
        }
    }
}
