using System;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UCSystemConfig : UserControl
    {
        // fmSetting reads these when btnApply is clicked and saves them.
        public bool LaunchProgramWhenStart { get { return chkLaunchProgramWhenStart.Checked; } }
        /// <summary>
        /// Each property reads its box at the moment of the call, so nothing here is saved until
        /// fmSetting applies it.
        /// </summary>
        public bool NotShowDockClientWhenStart { get { return chkNotShowDockClientWhenStart.Checked; } }
        public bool HideProgramWhenClose { get { return chkHideProgramWhenClose.Checked; } }
        public bool AutoConnect { get { return chkAutoConnect.Checked; } }

        public UCSystemConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires when the control is first shown, so later changes to fmMain's values reach
        /// the boxes only if the control is loaded again.
        /// </summary>
        private void UCSystemConfig_Load(object sender, EventArgs e)
        {
            // Show the values fmMain currently uses.
            chkLaunchProgramWhenStart.Checked = fmMain.LaunchProgramWhenStart;
            chkNotShowDockClientWhenStart.Checked = fmMain.NotShowDockClientWhenStart;
            chkHideProgramWhenClose.Checked = fmMain.HideProgramWhenClose;
            chkAutoConnect.Checked = fmMain.AutoConnect;
        }
    }
}
