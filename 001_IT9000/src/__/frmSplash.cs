using System.Windows.Forms;

namespace IT9000.窗体
{
    public partial class frmSplash : Form
    {
        public frmSplash(IT9000 frmMain)
        {
            InitializeComponent();
            // Unlike the data field dialog, this has no null check, so it needs a main window with
            // a language table that holds the "Initializing" key.
            lblText.Text = frmMain.FlanguageList["Initializing"]; 
        }
    }
}
