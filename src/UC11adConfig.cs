using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UC11adConfig : UserControl
    {
        // fmSetting reads txtSsid and txtKey in its apply handler.
        public UC11adConfig()
        {
            InitializeComponent();
        }
    }
}
