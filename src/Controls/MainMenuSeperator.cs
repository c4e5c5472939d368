/*
 * A one-pixel-high separator line colored with the resource table's content separator color.
 */
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class MainMenuSeperator : UserControl
    {
        public MainMenuSeperator()
        {
            InitializeComponent();

            Height = 1;
            BackColor = ResMgr.Table.ContentSeperatorColor;
        }
    }
}
