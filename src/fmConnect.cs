using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRio
{
    /// <summary>
    /// Small progress box shown over a form while a refresh, connect or disconnect runs.
    /// </summary>
    public partial class fmConnect : Form
    {
        public fmConnect(DEVICE_CONNECT_STATUS status)
        {
            InitializeComponent();
            if (status == DEVICE_CONNECT_STATUS.CONNECTING)
            {
                labStatus.Text = "Connecting...";
            }
            else if (status == DEVICE_CONNECT_STATUS.DISCONNECTING)
            {
                labStatus.Text = "Disconnecting...";
            }
            else
            {
                labStatus.Text = "Refreshing...";
            }
        }

        /// <summary>
        /// Centres the box on a form at the given place and size.
        /// </summary>
        public void MoveLocation(Point location, int width, int height)
        {
            Location = new Point(location.X + (width - Width) / 2, location.Y + (height - Height) / 2);
        }
    }
}
