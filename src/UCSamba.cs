using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class UCSamba : UserControl
    {
        // fmSetting reads the text boxes and the selected indexes in its apply handler.
        public UCSamba()
        {
            InitializeComponent();
        }
    }
}
