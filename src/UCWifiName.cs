using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRio
{
    /// <summary>
    /// Wi-Fi connect name
    /// </summary>
    public partial class UCWifiName : UserControl
    {
        /// <summary>
        /// When true, hovering leaves the background image unchanged. Only the text colour changes.
        /// </summary>
        public bool connected;

        public UCWifiName()
        {
            InitializeComponent();
        }

        private void UCWifiName_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mouse keeps at Wi-Fi Name and does not move
        /// </summary>
        private void labDockName_MouseMove(object sender, MouseEventArgs e)
        {
            if (!connected)
            {
                BackgroundImage = Properties.Resources.WiFI_But_press;
            }
            labDockName.ForeColor = Color.FromArgb(155, 215, 30);
        }

        /// <summary>
        /// Mouse leaves the Wi-Fi Name after move
        /// </summary>
        private void labDockName_MouseLeave(object sender, EventArgs e)
        {
            if (!connected)
            {
                BackgroundImage = Properties.Resources.WiFI_But;
            }
            labDockName.ForeColor = Color.FromArgb(204, 204, 204);
        }

        /// <summary>
        /// Mouse click
        /// </summary>
        private void labDockName_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens at the click point. Coordinates are taken relative to the label even
            // when the click comes from the control itself.
            contextMenuStrip1.Show(labDockName, e.X, e.Y);
        }
    }
}
