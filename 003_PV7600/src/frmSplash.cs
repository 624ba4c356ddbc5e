/*
 * Builds a small splash window entirely in code: one bold italic label on a coloured, borderless,
 * topmost form centred on the screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PV7600
{
    /// <summary>
    /// Shown while the PV7600 window is being built (before any language is loaded).
    /// </summary>
    public class frmSplash : Form
    {
        private Label lblText;

        public frmSplash()
        {
            this.lblText = new Label();
            // Layout is suspended while the label and form properties are set, then applied once
            // by ResumeLayout and PerformLayout at the end.
            this.SuspendLayout();
            this.lblText.AutoSize = true;
            this.lblText.BackColor = Color.Transparent;
            this.lblText.Font = new Font(FontFamily.GenericSansSerif, 15.75F, FontStyle.Bold | FontStyle.Italic);
            this.lblText.ForeColor = Color.Yellow;
            this.lblText.Location = new Point(8, 10);
            this.lblText.Name = "lblText";
            this.lblText.Text = "PV7600: Initializing, please wait...";
            this.BackColor = Color.DarkMagenta;
            this.ClientSize = new Size(420, 46);
            this.ControlBox = false;
            this.Controls.Add(this.lblText);
            // With no border and no control box the window shows no close button, so closing it is
            // left to the code that shows it.
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
