using System;
using System.Windows.Forms;

namespace ZalvoRio
{
    /// <summary>
    /// Asks for the passcode of a secured dock before pairing. The caller reads passcode after
    /// ShowDialog returns OK.
    /// </summary>
    public partial class fmGcmp : Form
    {
        public static string passcode;

        public fmGcmp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            passcode = txtPasscode.Text;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
