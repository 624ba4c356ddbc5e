// Stand-in for DevComponents DotNetBar: Office2007Form, a Form whose DialogResult a ButtonX Click handler can veto.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        // Set when code assigns DialogResult; ButtonX then leaves its own result unapplied.
        internal bool FbResultAssigned;

        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set
            {
                FbResultAssigned = true;
                base.DialogResult = value;
            }
        }
    }
}
