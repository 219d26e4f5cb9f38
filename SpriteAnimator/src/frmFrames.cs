/*
 * Lets the user edit a sprite's list of frame rectangles in a ListView. Each row keeps its
 * Rectangle in Tag, shows an empty-then-numbered first column and X, Y, width and height
 * sub-items, and the rectangle is rebuilt from Tag, never from the text. Add, double-click edit,
 * remove, move up/down and reload change only these rows, and Renumeroter rewrites the numbers
 * after each change. Selection and border changes redraw a preview cut from the sprite texture.
 * Only Valider copies the Tags, in list order, into Frames before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SpriteAnimator.Classes;

namespace SpriteAnimator
{
    /// <summary>
    /// Frame Gestion form
    /// </summary>
    public partial class frmFrames : Form
    {
        #region Member Fields

        /// <summary>
        /// Source of the texture, back color and starting frames; the form reads it but never
        /// writes frames back to it.
        /// </summary>
        private Sprite m_oSprite;

        #endregion

        #region Constructors

        public frmFrames(Sprite p_oSprite)
        {
            InitializeComponent();
            
            // set default
            this.Frames = null;
            // Frames stays null until Valider, so a caller that reads it after Cancel gets null.
            m_oSprite = p_oSprite;
            picPreview.BackColor = p_oSprite.BackColor;


            // Get app values
            chkCadre.Checked = Utils.GetRegistryValue("SpriteRectangle", "1", Utils.REGISTRY_KEY).Equals("1");
            // A stored value of "1" means checked, and a missing value defaults to "1". Changing
            // Checked here can raise the handlers before any row exists; PreviewFrame then finds
            // no selection and only clears the image.
            chkPreview.Checked = Utils.GetRegistryValue("SpritePreview", "1", Utils.REGISTRY_KEY).Equals("1");
            
            // Called directly because CheckedChanged does not fire when the stored value matches
            // the designer's default of checked.
            ShowPreview(chkPreview.Checked);
            lblInformation.Text = string.Format("Information texture : {0} x {1}",
                                                m_oSprite.Texture.Width ,m_oSprite.Texture.Height);
            GenerateFrames();

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Frame List
        /// </summary>
        public List<Rectangle> Frames { get; private set; }

        #endregion

        #region Event Handlers

        private void chkCadre_CheckedChanged(object sender, EventArgs e)
        {
            PreviewFrame();
        }

        private void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            ShowPreview(chkPreview.Checked);   
        }

        /// <summary>
        /// The new row gets the same layout as GenerateFrames: empty text, then X, Y, width and
        /// height at sub-items 1 to 4, which the double-click handler relies on.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Add new frame
            using (frmFrameEdit form = new frmFrameEdit(null, m_oSprite.Texture, m_oSprite.BackColor))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ListViewItem oItem = new ListViewItem();
                    oItem.Tag = form.Frame;
                    oItem.Text = string.Empty;
                    oItem.SubItems.Add(form.Frame.X.ToString());
                    oItem.SubItems.Add(form.Frame.Y.ToString());
                    oItem.SubItems.Add(form.Frame.Width.ToString());
                    oItem.SubItems.Add(form.Frame.Height.ToString());
                    lstFrames.Items.Add(oItem);
                }
            }
            // Runs even when the edit dialog was cancelled; renumbering an unchanged list has no
            // effect.
            this.Renumeroter();
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            // Delete Selected frame
            if (lstFrames.SelectedIndices.Count < 1)
            {
                MessageBox.Show(
                    this,
                    "Vous devez sélectionner une frame.",
                    "Suppression",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            // The prompt shows the 1-based position, so a selected index of 2 is asked about as
            // frame 3.
            if (MessageBox.Show(
                    this,
                   "Etes-vous sûr de vouloir supprimer la frame " +
                   (lstFrames.SelectedIndices[0] + 1).ToString() + " ?",
                   "Suppression",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            lstFrames.Items.RemoveAt(lstFrames.SelectedIndices[0]);
            this.Renumeroter();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            // Must run before closing so that Frames is filled when the caller's ShowDialog
            // returns OK.
            this.GenerateRectangle();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            // Move up
            if (lstFrames.SelectedIndices.Count < 1)
            {
                MessageBox.Show(
                    this,
                    "Vous devez sélectionner une frame.",
                    "Mouvement",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            int nCurrent = lstFrames.SelectedIndices[0];
            // Index 0 is already the first row and stays where it is.
            if (nCurrent < 1)
            {
                // Deja au sommet
                return;
            }
            ListViewItem oItem = lstFrames.Items[nCurrent];
            lstFrames.Items.RemoveAt(nCurrent);
            // The item is removed and then reinserted one place higher, so the row at index 2 ends
            // up at index 1.
            lstFrames.Items.Insert(nCurrent-1, oItem);
            this.Renumeroter();
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            // Move down
            if (lstFrames.SelectedIndices.Count < 1)
            {
                MessageBox.Show(
                    this,
                    "Vous devez sélectionner une frame.",
                    "Mouvement",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            int nCurrent = lstFrames.SelectedIndices[0];
            // True only for the last row: with 5 rows, index 4 > 3 returns. With a single row, 0 >
            // -1 also returns.
            if (nCurrent > lstFrames.Items.Count - 2)
            {
                // Deja en bas
                return;
            }
            ListViewItem oItem = lstFrames.Items[nCurrent];
            lstFrames.Items.RemoveAt(nCurrent);
            lstFrames.Items.Insert(nCurrent+1, oItem);
            this.Renumeroter();
        }

        private void cmdReload_Click(object sender, EventArgs e)
        {
            // Regenerate the frame
            if (MessageBox.Show(
                this,
                "Cette action va réinitialiser les frames comme à l'ouverture de la fenêtre.\nCela effacera tout ce qui a été fait, voulez-vous continuer ?",
                "Avertissement",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Rebuilds the rows from the sprite's frames, which this form never changes, so every
            // edit made so far is discarded.
            this.GenerateFrames();
        }

        private void lstFrames_DoubleClick(object sender, EventArgs e)
        {
            if (lstFrames.SelectedIndices.Count < 1)
            {
                return;
            }
            ListViewItem oItem = lstFrames.Items[lstFrames.SelectedIndices[0]];
            // The existing rectangle is passed in for editing. Only the Tag and sub-items 1 to 4
            // are updated, and the row keeps its place in the list.
            using (frmFrameEdit form = new frmFrameEdit((Rectangle) oItem.Tag, m_oSprite.Texture, m_oSprite.BackColor))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    oItem.Tag = form.Frame;
                    oItem.SubItems[1].Text = form.Frame.X.ToString();
                    oItem.SubItems[2].Text = form.Frame.Y.ToString();
                    oItem.SubItems[3].Text = form.Frame.Width.ToString();
                    oItem.SubItems[4].Text = form.Frame.Height.ToString();
                }
            }
            Renumeroter();
        }

        private void lstFrames_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreviewFrame();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generate the frame form original sprite
        /// </summary>
        private void GenerateFrames()
        {
            // Clearing first keeps repeated reloads from appending duplicate rows.
            lstFrames.Items.Clear();

            // Number Frame
            ListViewItem oItem;
            foreach(Rectangle rect in m_oSprite.Frames)
            {
                oItem = new ListViewItem();
                oItem.Tag = rect;
                oItem.Text = string.Empty;
                oItem.SubItems.Add(rect.X.ToString());
                oItem.SubItems.Add(rect.Y.ToString());
                oItem.SubItems.Add(rect.Width.ToString());
                oItem.SubItems.Add(rect.Height.ToString());
                lstFrames.Items.Add(oItem);
            }

            // Re-numéroté
            Renumeroter();

            // Select first frame
            if (lstFrames.Items.Count > 0)
            {
                // Selecting the first row gives the preview something to show when the list is not
                // empty.
                lstFrames.Items[0].Selected = true;
            }
        }

        private void GenerateRectangle()
        {
            // A new list is built on each call, so a second Valider does not append to the first.
            Frames = new List<Rectangle>();
            foreach (ListViewItem oItem in lstFrames.Items)
            {
                Frames.Add((Rectangle) oItem.Tag);
            }

        }

        private void PreviewFrame()
        {
            // Each preview is a new Bitmap held by the PictureBox, so the previous one is disposed
            // before it is dropped.
            if (picPreview.Image != null)
            {
                picPreview.Image.Dispose();
                picPreview.Image = null;
            }
            if (lstFrames.SelectedIndices.Count > 0)
            {
                Rectangle oFrame = (Rectangle)lstFrames.Items[lstFrames.SelectedIndices[0]].Tag;
                // Generate bitmap
                Bitmap oBitmap = new Bitmap(oFrame.Width, oFrame.Height);

                using(Graphics g = Graphics.FromImage(oBitmap))
                {
                    // Copies only the frame's area of the texture to the bitmap's origin. A frame
                    // at (32, 64) sized 16 x 16 becomes a 16 x 16 image.
                    g.DrawImage(m_oSprite.Texture,
                                new Rectangle(0,0,oFrame.Width, oFrame.Height),
                                oFrame,
                                GraphicsUnit.Pixel);

                    if (this.chkCadre.Checked)
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            // One pixel is taken from the width and height because DrawRectangle
                            // reaches Width and Height inclusively. For a 16 x 16 frame the border
                            // runs from 0 to 15 and stays inside the image.
                            g.DrawRectangle(pen, new Rectangle(0, 0, oFrame.Width - 1, oFrame.Height - 1));    
                        }
                    }
                   
                }

                picPreview.Image = oBitmap;
            }
            // Also runs when nothing is selected, so the cleared image is repainted as empty.
            picPreview.Invalidate();
        }

        private void Renumeroter()
        {
            // Re-numeroter la liste

            int nNumber = 1;
            foreach (ListViewItem oItem in lstFrames.Items)
            {
                // Numbers start at 1 and follow the current row order, matching the position shown
                // in the delete prompt.
                oItem.Text = nNumber.ToString();
                nNumber++;
            }
        }

        /// <summary>
        /// The form width is set to end 15 pixels past the right edge of the preview (402 + 373 +
        /// 15 = 790) or of the list (12 + 384 + 15 = 411). The border checkbox is hidden along with
        /// the preview.
        /// </summary>
        private void ShowPreview(bool p_bView)
        {
            // Show or Hide the preview
            this.Width = (p_bView) ? picPreview.Left + picPreview.Width + 15 : lstFrames.Left + lstFrames.Width + 15;
            picPreview.Visible = p_bView;
            chkCadre.Visible = p_bView;
        }

        #endregion
    }
}
