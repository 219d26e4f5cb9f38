/*
 * Modal prompt for one line of text. The constructor fills the title, the prompt and the default
 * value. OK and Cancel close the dialog through their DialogResult, and Enter and Escape trigger
 * them. The caller reads Value afterwards.
 */
using System;
using System.Windows.Forms;

namespace SpriteAnimator
{
    /// <summary>
    /// Demande une valeur texte : titre, invite et valeur par défaut.
    /// </summary>
    public class frmInputBox : Form
    {
        public frmInputBox(string p_sTitle, string p_sPrompt, string p_sDefault)
        {
            this.InitializeComponent();
            this.Text = p_sTitle;
            this.lblPrompt.Text = p_sPrompt;
            this.txtValue.Text = p_sDefault;
        }

        /// <summary>
        /// La valeur saisie.
        /// </summary>
        public string Value
        {
            // Read straight from the box, so it holds the typed text even after Cancel; check the
            // dialog result first.
            get { return this.txtValue.Text; }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Size = new System.Drawing.Size(300, 20);
            this.txtValue.Location = new System.Drawing.Point(12, 36);
            this.txtValue.Size = new System.Drawing.Size(300, 20);
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(156, 68);
            this.cmdOk.Size = new System.Drawing.Size(75, 25);
            this.cmdOk.Text = "OK";
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(237, 68);
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.Text = "Annuler";
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(324, 105);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
