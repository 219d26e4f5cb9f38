/*
 * Dialog for picking a sprite or a texture-zone document and naming it; after an OK result the
 * caller reads ProjectType and ProjectName. The name box gets a proposal built from frmMain's
 * counters, and that proposal overwrites the name each time the type changes. OK is handled in
 * code instead of by a DialogResult on the button, so a blank name shows a message and keeps the
 * dialog open.
 */
using System;
using System.Windows.Forms;
using SpriteAnimator.Classes;

namespace SpriteAnimator
{
    /// <summary>
    /// Choix du document à créer : un sprite ou des zones de texture, et son nom.
    /// </summary>
    public class frmItemChoice : Form
    {
        public frmItemChoice()
        {
            this.InitializeComponent();
            // Checked is set to true in InitializeComponent before the handler is attached, so
            // without this call the name box would start empty.
            this.rbSprite_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Le type de document choisi.
        /// </summary>
        public ProjectType ProjectType
        {
            get { return this.rbSprite.Checked ? ProjectType.Sprite : ProjectType.Texture; }
        }

        /// <summary>
        /// Le nom du document.
        /// </summary>
        public string ProjectName
        {
            // Trimmed, so a name of only spaces counts as empty in cmdOk_Click.
            get { return this.txtName.Text.Trim(); }
        }

        private void rbSprite_CheckedChanged(object sender, EventArgs e)
        {
            // The proposed name numbers the documents of each type, like "Sprite1" then "Sprite2".
            this.txtName.Text = this.rbSprite.Checked ? "Sprite" + frmMain.SPRITE_INDEX : "Texture" + frmMain.TEXTURE_INDEX;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.ProjectName))
            {
                MessageBox.Show(this, "Vous devez saisir un nom.", "Nouveau", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.rbSprite = new System.Windows.Forms.RadioButton();
            this.rbTexture = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.rbSprite.Checked = true;
            this.rbSprite.Location = new System.Drawing.Point(12, 12);
            this.rbSprite.Size = new System.Drawing.Size(300, 20);
            this.rbSprite.Text = "Sprite animé (.n2d)";
            this.rbSprite.CheckedChanged += new System.EventHandler(this.rbSprite_CheckedChanged);
            this.rbTexture.Location = new System.Drawing.Point(12, 36);
            this.rbTexture.Size = new System.Drawing.Size(300, 20);
            this.rbTexture.Text = "Zones de texture (.n2t)";
            this.lblName.Location = new System.Drawing.Point(12, 66);
            this.lblName.Size = new System.Drawing.Size(300, 20);
            this.lblName.Text = "Nom :";
            this.txtName.Location = new System.Drawing.Point(12, 88);
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.cmdOk.Location = new System.Drawing.Point(156, 120);
            this.cmdOk.Size = new System.Drawing.Size(75, 25);
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(237, 120);
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.Text = "Annuler";
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(324, 157);
            this.Controls.Add(this.rbSprite);
            this.Controls.Add(this.rbTexture);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nouveau";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbSprite;
        private System.Windows.Forms.RadioButton rbTexture;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
