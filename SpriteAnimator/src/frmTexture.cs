/*
 * Dialog that previews an image and lets the user load another one from a file; after an OK result
 * the caller reads Texture. ShowTexture keeps the preview, the size label and the OK button in
 * step with Texture, so OK stays disabled while there is no image. A load that throws is reported
 * through frmMain.ShowError, and the previous texture is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpriteAnimator
{
    /// <summary>
    /// Choix de la texture : une image prise dans un fichier, montrée avant validation.
    /// </summary>
    public class frmTexture : Form
    {
        /// <summary>
        /// A null image opens with "Aucune texture" and with OK disabled until a file is loaded.
        /// </summary>
        public frmTexture(Image p_oTexture)
        {
            this.InitializeComponent();
            this.Texture = p_oTexture;
            this.ShowTexture();
        }

        /// <summary>
        /// La texture choisie, ou celle reçue si aucune autre ne l'a été.
        /// </summary>
        public Image Texture { get; private set; }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (this.dlgOpen.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The image is copied so that the file is not kept open.
                using (Image oImage = Image.FromFile(this.dlgOpen.FileName))
                {
                    this.Texture = new Bitmap(oImage);
                }
                this.ShowTexture();
            }
            catch (Exception ex)
            {
                frmMain.ShowError(ex);
            }
        }

        private void ShowTexture()
        {
            this.picTexture.Image = this.Texture;
            // A 256 by 128 image, for example, reads "Information texture : 256 x 128".
            this.lblInformation.Text = this.Texture == null ? "Aucune texture" : string.Format("Information texture : {0} x {1}", this.Texture.Width, this.Texture.Height);
            this.cmdOk.Enabled = (this.Texture != null);
        }

        private void InitializeComponent()
        {
            this.picTexture = new System.Windows.Forms.PictureBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            this.picTexture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTexture.Location = new System.Drawing.Point(12, 12);
            this.picTexture.Size = new System.Drawing.Size(400, 300);
            this.picTexture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblInformation.Location = new System.Drawing.Point(12, 320);
            this.lblInformation.Size = new System.Drawing.Size(400, 20);
            this.cmdBrowse.Location = new System.Drawing.Point(12, 348);
            this.cmdBrowse.Size = new System.Drawing.Size(100, 25);
            this.cmdBrowse.Text = "Parcourir...";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(256, 348);
            this.cmdOk.Size = new System.Drawing.Size(75, 25);
            this.cmdOk.Text = "OK";
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(337, 348);
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.Text = "Annuler";
            this.dlgOpen.Filter = "Image PNG (*.png)|*.png|Toutes les images|*.png;*.bmp;*.jpg;*.gif";
            this.dlgOpen.Title = "Choisir une texture...";
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(424, 385);
            this.Controls.Add(this.picTexture);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Texture";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picTexture;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
    }
}
