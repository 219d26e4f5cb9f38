/*
 * About box that shows the application's product version beside fixed text, with one button to
 * close it.
 */
using System;
using System.Windows.Forms;

namespace SpriteAnimator
{
    /// <summary>
    /// À propos : le nom et la version de l'éditeur.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            this.InitializeComponent();
            this.lblAbout.Text = string.Format("Sprite Animator\nVersion {0}\n\nÉditeur d'animations de sprites (.n2d) et de zones de texture (.n2t).", Application.ProductVersion);
        }

        /// <summary>
        /// OK is both the accept and the cancel button, so Enter and Escape both close the dialog
        /// with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAbout = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblAbout.Location = new System.Drawing.Point(12, 12);
            this.lblAbout.Size = new System.Drawing.Size(300, 85);
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(237, 100);
            this.cmdOk.Size = new System.Drawing.Size(75, 25);
            this.cmdOk.Text = "OK";
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdOk;
            this.ClientSize = new System.Drawing.Size(324, 137);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "A propos";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Button cmdOk;
    }
}
