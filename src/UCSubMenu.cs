using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UCSubMenu : UserControl
    {
        /// <summary>
        /// Left-menu item showing text; the caller sets Name and wires Click on the item and on
        /// labMenuName.
        /// </summary>
        public UCSubMenu(string text)
        {
            InitializeComponent();
            labMenuName.Text = text;
        }
    }
}
