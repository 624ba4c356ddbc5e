using System.Windows.Forms;

namespace IT9000.窗体
{
    public partial class frmSplash : Form
    {
        public frmSplash(IT9000 frmMain)
        {
            InitializeComponent();
            // Without a language table the label keeps its designer text.
            if (frmMain.FlanguageList != null)
                lblText.Text = frmMain.FlanguageList["Initializing"]; 
        }
    }
}
