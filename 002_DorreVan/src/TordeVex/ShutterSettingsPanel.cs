/*
 * Hosts the shutter settings editor, building its controls through InitializeComponent.
 */
using System.Windows.Forms;

using TordeVex;
using TalmeVio;

namespace TordeVex
{
    public partial class ShutterSettingsPanel : UserControl
    {
        public ShutterSettingsPanel()
        {
            InitializeComponent();
        }
    }
}
