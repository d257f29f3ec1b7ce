using System.Windows.Forms;

namespace App.PanTiltUi
{
    public partial class CameraProfileDialog : Form
    {
        public CameraProfileDialog()
        {
            InitializeComponent();
        }
    }
}
