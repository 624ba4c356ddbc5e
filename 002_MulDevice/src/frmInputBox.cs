/*
 * Shows a dialog that asks for a table name. The constructor builds the designer controls and then
 * applies translated captions. The OK handler keeps the dialog from returning OK while the name
 * box is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace MulDevice
{
    public partial class frmInputBox : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Stays null when the constructor receives a null dictionary.
        /// </summary>
        private Dictionary<string, string> FlanguageList = null;
        public frmInputBox(Dictionary<string, string> languageList)
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to the controls that
            // InitializeComponent creates.
            UpdateLanguage(languageList);
        }

        private void UpdateLanguage(Dictionary<string, string> languageList)
        {
            if (languageList == null)
                return;

            FlanguageList = languageList;
            // A missing key throws and is swallowed. Captions set before that key keep their
            // translation, and later ones keep their designer text. FlanguageList is stored before
            // this block, so btnOK_Click still uses it.
            try
            {
                Text = languageList["InputTableName"];
                lblTitle.Text = languageList["TableName"];
                lblSaveInterval.Text = languageList["SaveInterval"];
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
                MessageBox.Show(FlanguageList != null ? FlanguageList["TableNameCannotEmpty"] : "Table name cannot be empty!");
                // Setting DialogResult back to None stops a modal form from closing, so the user
                // can correct the name.
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
