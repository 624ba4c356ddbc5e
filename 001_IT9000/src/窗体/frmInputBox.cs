/*
 * Modal dialog that asks for a table name, with captions taken from an optional language
 * dictionary. OK is refused while the text box is empty: the click handler shows a message and
 * resets DialogResult to None, which cancels the close that btnOK's designer DialogResult would
 * trigger. edtTableName is public, so the entered name can be read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace IT9000.窗体
{
    public partial class frmInputBox : DevComponents.DotNetBar.Office2007Form
    {
        private Dictionary<string, string> FlanguageList = null;
        public frmInputBox(Dictionary<string, string> languageList)
        {
            InitializeComponent();

            UpdateLanguage(languageList);
        }

        private void UpdateLanguage(Dictionary<string, string> languageList)
        {
            if (languageList == null)
                return;

            FlanguageList = languageList;
            // A missing key throws and the empty catch skips the rest, so captions set before that
            // key are translated and the later ones keep their designer text.
            try
            {
                Text = languageList["InputTableName"];
                lblTitle.Text = languageList["TableName"]; 
                btnOK.Text = languageList["OK"];
                btnCancel.Text = languageList["Cancel"]; 
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (edtTableName.Text == "")
            {
                if (FlanguageList != null && FlanguageList.ContainsKey("TableNameCannotEmpty"))
                    MessageBox.Show(FlanguageList["TableNameCannotEmpty"]);
                else
                    MessageBox.Show("The table name cannot be empty!");
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
