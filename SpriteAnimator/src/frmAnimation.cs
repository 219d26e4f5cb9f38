/*
 * Edits the named animation sequences of a Sprite: the sprite's frame rectangles are listed with a
 * zoomable-free 1:1 preview, its sequences are listed on the right, and one sequence at a time is
 * loaded into the picAnimation storyboard control for editing. The constructor copies the texture
 * and frame rectangles into picAnimation, so frame indexes mean the same rectangle in lstFrames,
 * m_oSprite.Frames and the storyboard. Créer adds a sequence and loads it through
 * cmdModifier_Click and LoadStoryBoard; Sauvegarder validates and writes back through
 * SaveAnimation, which finds the sequence by m_sCurrentEdit. m_bRefresh mutes the change handlers
 * while code fills controls, m_bSave tracks form-level changes, and picAnimation.ToSave tracks the
 * storyboard, which CheckModify offers to save before another load or closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SpriteAnimator.Classes;

namespace SpriteAnimator
{
    public partial class frmAnimation : Form
    {
        #region Variables
        /// <summary>
        /// Suffix for proposed names; it grows on every Créer click, even a cancelled one, so the
        /// third click proposes "Anim03".
        /// </summary>
        private int m_iCount;
        /// <summary>
        /// m_bSave is the form-level "modified" flag shown in the title and asked about on closing;
        /// m_bRefresh is true while code itself sets controls, so txtIdent, rbListe and
        /// picAnimation.Modified handlers do not count that as a user change.
        /// </summary>
        private bool m_bSave, m_bRefresh;
        /// <summary>
        /// Name of the loaded sequence as it was when loaded, empty when none; it must keep the old
        /// name until saving, because SaveAnimation looks the sequence up by it even after txtIdent
        /// has been edited.
        /// </summary>
        private string m_sCurrentEdit;
        private Sprite m_oSprite;
        #endregion

        #region Constructeur
        public frmAnimation(Sprite p_oSprite)
        {
            //Pré
            InitializeComponent();

            m_iCount = 0;
            m_bRefresh = false;
            m_bSave = false;
            m_sCurrentEdit = string.Empty;
            m_oSprite = p_oSprite;

            picPreview.BackColor = p_oSprite.BackColor;
            // Reads "SpriteRectangle" with default "1"; the box is on unless the stored value is
            // something else.
            chkCadre.Checked = Utils.GetRegistryValue("SpriteRectangle", "1", Utils.REGISTRY_KEY).Equals("1");

            picAnimation.BackColor = p_oSprite.BackColor;
            picAnimation.Texture = p_oSprite.Texture;
            // Copied one by one so the storyboard holds its own list entries, indexed like
            // m_oSprite.Frames.
            foreach (Rectangle oRectFrame in p_oSprite.Frames)
            {
                picAnimation.Frames.Add(oRectFrame);
            }

            // Reads Texture.Width, so the sprite must already have a texture here.
            lblInformation.Text = string.Format("Information texture : {0} x {1}", m_oSprite.Texture.Width, m_oSprite.Texture.Height);
            //Init
            LoadAnimation(null);
            // LoadAnimation(null) fills the sequence list with nothing selected; GenerateFrames
            // fills the frame list and selects its first row, which shows the first preview.
            GenerateFrames();
        }
        #endregion

        #region Propriétés
        public List<SpriteSequence> Animations
        {
            // Returns the sprite's own list, so creations, renames and deletions made in this form
            // are already in it.
            get { return m_oSprite.Sequences; }
        }
        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the Sprite passed to the constructor along with the form's components.
                m_oSprite.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Evènements

        private void frmAnimation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A pending storyboard is handled first; Cancel there keeps the form open.
            if (!CheckModify())
            {
                e.Cancel = true;
                return;
            }

            if (m_bSave)
            {
                // Valider clears m_bSave beforehand, so this prompt only appears for Fermer, the
                // close box or Escape; Yes turns the result into OK, No keeps the current result.
                DialogResult dResult = MessageBox.Show(this, "Des modifications ont été apporté, voulez-vous les enregistrer ?", "Animation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (dResult == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void chkCadre_CheckedChanged(object sender, System.EventArgs e)
        {
            PreviewFrame();
        }

        private void lstFrames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PreviewFrame();
        }

        private void lstFrames_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click behaves exactly like the Add button.
            cmdAdd_Click(cmdAdd, EventArgs.Empty);
        }

        private void lstAnim_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Buttons are disabled and the report cleared first, so an empty selection leaves them
            // off.
            txtInfoAnim.Clear();
            cmdModifier.Enabled = false;
            cmdSupprimer.Enabled = false;

            if (lstAnim.SelectedItem != null)
            {
                cmdModifier.Enabled = true;
                cmdSupprimer.Enabled = true;
                txtInfoAnim.AppendText((lstAnim.SelectedItem as SpriteSequence).GenerateRapport());
            }
        }

        private void cmdFermer_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            m_bSave = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            if (lstFrames.SelectedIndices.Count > 0)
            {
                // The list row index is the frame index, since lstFrames is built in
                // m_oSprite.Frames order.
                picAnimation.Add(lstFrames.SelectedIndices[0]);
            }
        }

        private void cmdModifier_Click(object sender, System.EventArgs e)
        {
            if (lstAnim.SelectedItem != null)
            {
                //Texte
                txtInfoAnim.Clear();
                txtInfoAnim.AppendText((lstAnim.SelectedItem as SpriteSequence).GenerateRapport());
                // LoadStoryBoard may stop without loading if the user cancels its save prompt.
                LoadStoryBoard(lstAnim.SelectedItem as SpriteSequence);
            }
        }

        private void cmdCreer_Click(object sender, System.EventArgs e)
        {
            m_iCount++;
            // Name check is case-insensitive through ExistName.
            using (frmInputBox oInput = new frmInputBox("Créer une animation", "Saisir le nom de l'animation", "Anim" + m_iCount.ToString("00")))
            {
                if (oInput.ShowDialog(this) == DialogResult.Cancel) return;
                if (ExistName(oInput.Value))
                {
                    MessageBox.Show(this, "Ce nom d'animation existe déjà.", "Animation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                SpriteSequence oSeq = new SpriteSequence(oInput.Value);
                //Ajout
                oSeq.Type = SpriteAnimationType.List;
                m_oSprite.Sequences.Add(oSeq);

                // Selecting the new sequence by name lets cmdModifier_Click load it into the
                // storyboard at once.
                LoadAnimation(oInput.Value);
                cmdModifier_Click(cmdModifier, EventArgs.Empty);
                SetModify(true);
            }
        }

        private void cmdSupprimer_Click(object sender, System.EventArgs e)
        {
            if (lstAnim.SelectedItem == null) return;

            if (MessageBox.Show(this, string.Format("Voulez-vous vraiment supprimer l'animation {0} ?", (lstAnim.SelectedItem as SpriteSequence).Name), "Animation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // If the deleted sequence is the one being edited, the storyboard is emptied first so
            // m_sCurrentEdit no longer names a removed sequence; this comparison is
            // case-sensitive.
            if ((lstAnim.SelectedItem as SpriteSequence).Name.Equals(m_sCurrentEdit))
            {
                ClearAnimation();
            }

            m_oSprite.Sequences.Remove(lstAnim.SelectedItem as SpriteSequence);
            lstAnim.Items.Remove(lstAnim.SelectedItem);
            SetModify(true);
        }

        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            string sSelected = null;
            string sMessage = string.Empty;

            //Animation
            if (string.IsNullOrEmpty(m_sCurrentEdit)) return;

            //Verif
            if (string.IsNullOrEmpty(txtIdent.Text))
            {
                MessageBox.Show(this, "Vous devez saisir un nom d'animation.", "Animation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The duplicate check is skipped when only the case changes, so renaming "Anim01" to
            // "ANIM01" is not refused as a clash with itself.
            if (!txtIdent.Text.ToLower().Equals(m_sCurrentEdit.ToLower()))
            {
                if (ExistName(txtIdent.Text))
                {
                    MessageBox.Show(this, "Ce nom d'animation existe déjà.", "Animation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Verify fills sMessage with the text to show when the storyboard is refused.
            if (!picAnimation.Verify(ref sMessage))
            {
                MessageBox.Show(this, sMessage, "Animation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // SaveAnimation finds the sequence by m_sCurrentEdit and stores the typed name, frames
            // and type.
            SaveAnimation();

            //Reload
            if (lstAnim.SelectedItem != null)
            {
                // Read after SaveAnimation, so a renamed sequence is found under its new name when
                // the list is rebuilt.
                sSelected = (lstAnim.SelectedItem as SpriteSequence).Name;
            }

            LoadAnimation(sSelected);
            // After a save the storyboard is emptied and the information group disabled until
            // another sequence is loaded.
            ClearAnimation();
        }

        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            picAnimation.FramePrevious();
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            picAnimation.FrameNext();
        }

        private void cmdRemove_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when no storyboard frame is selected.
            if (picAnimation.SelectedIndex < 0)
                return;

            picAnimation.RemoveAt(picAnimation.SelectedIndex);
        }

        private void picAnimation_SelectedIndexChange(object sender, EventArgs e)
        {
            cmdRemove.Enabled = (picAnimation.SelectedIndex > -1);
        }

        private void picAnimation_ControlPageChange(object sender, Controls.ControlPageArgs e)
        {
            // The control reports whether earlier and later pages exist, so the arrow buttons
            // follow its paging.
            cmdPrevious.Enabled = e.HavePageReturn;
            cmdNext.Enabled = e.HavePageForward;
        }

        private void picAnimation_Modified(object sender, EventArgs e)
        {
            if (m_bRefresh) return;
            SetModify(true);
        }

        private void rbListe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_bRefresh) return;
            // Only user clicks reach this line; the two radio buttons share a group, so clicking
            // Range also fires this handler through rbListe.
            picAnimation.RangeMode=!rbListe.Checked;
        }

        private void txtIdent_TextChanged(object sender, System.EventArgs e)
        {
            if (m_bRefresh) return;
            SetModify(true);
        }
        #endregion

        #region Méthodes

        private void BuildTitle()
        {
            // Gives "Animation (Modifié)" when modified and "Animation " otherwise.
            Text = string.Format("Animation {0}", m_bSave ? "(Modifié)" : string.Empty);
        }

        private bool CheckModify()
        {
            // Returns false only when the user cancels; Yes runs the same save as the Sauvegarder
            // button.
            if (picAnimation.ToSave)
            {
                DialogResult dResult = MessageBox.Show(this, "Le story board n'a pas été enregistré. Voulez-vous sauvegarder les modifications ?", "Animation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dResult == DialogResult.Cancel) return false;
                if (dResult == DialogResult.Yes)
                {
                    cmdSave_Click(cmdSave, EventArgs.Empty);
                }
            }

            return true;
        }

        private void ClearAnimation()
        {
            try
            {
                // Set before the controls change so clearing txtIdent does not mark the form
                // modified.
                m_bRefresh = true;
                picAnimation.Clear();
                rbListe.Checked = true;
                rbRange.Checked = true;
                m_sCurrentEdit = string.Empty;
                txtIdent.Text = string.Empty;
                cmdRemove.Enabled = false;
                gbxInformation.Enabled = false;
                // ToSave reset so the next CheckModify does not ask about an emptied storyboard.
                picAnimation.ToSave = false;
            }
            finally
            {
                m_bRefresh = true;
            }
        }

        private bool ExistName(string p_sName)
        {
            // Lower-casing both sides makes "ANIM01" and "anim01" the same name.
            p_sName = p_sName.ToLower();

            foreach (SpriteSequence oSeq in m_oSprite.Sequences)
            {
                if (oSeq.Name.ToLower().Equals(p_sName)) return true;
            }
            return false;
        }

        private void GenerateFrames()
        {
            #region Frames
            lstFrames.Items.Clear();
            ListViewItem oItem;
            foreach (Rectangle oFrameRect in m_oSprite.Frames)
            {
                oItem = new ListViewItem();
                // Tag keeps the rectangle that PreviewFrame reads back; the first column is left
                // empty for Renumeroter.
                oItem.Tag = oFrameRect;
                oItem.Text = string.Empty;
                oItem.SubItems.Add(oFrameRect.X.ToString());
                oItem.SubItems.Add(oFrameRect.Y.ToString());
                oItem.SubItems.Add(oFrameRect.Width.ToString());
                oItem.SubItems.Add(oFrameRect.Height.ToString());
                lstFrames.Items.Add(oItem);
            }

            Renumeroter();
            // Selecting row 0 raises SelectedIndexChanged and so draws the preview.
            if (lstFrames.Items.Count > 0)
                lstFrames.Items[0].Selected = true;
            #endregion
        }

        private void LoadAnimation(string p_sName)
        {
            int iIndex = 0, iSelect = -1;

            lstAnim.Items.Clear();
            foreach (SpriteSequence oSeq in m_oSprite.Sequences)
            {
                lstAnim.Items.Add(oSeq);
                // Match is case-sensitive; with no match iSelect stays -1, which clears the
                // selection and disables Modifier and Supprimer.
                if (oSeq.Name.Equals(p_sName))
                {
                    iSelect = iIndex;
                }
                iIndex++;
            }

            if (lstAnim.Items.Count > 0)
            {
                lstAnim.SelectedIndex = iSelect;
            }
        }

        private void LoadStoryBoard(SpriteSequence p_oSequence)
        {
            try
            {
                // Pending storyboard edits are offered for saving before they are cleared; the
                // finally block still runs on this return.
                if (!CheckModify())
                    return;

                m_bRefresh = true;
                // Redraw is off while frames are added one by one, and the finally block turns it
                // back on.
                picAnimation.ReDraw = false;
                picAnimation.Clear();

                m_sCurrentEdit = p_oSequence.Name;
                txtIdent.Text = p_oSequence.Name;

                // Radio buttons are set while m_bRefresh is true, so rbListe_CheckedChanged does
                // not set RangeMode again.
                picAnimation.RangeMode = p_oSequence.Type == SpriteAnimationType.Range;
                rbRange.Checked = picAnimation.RangeMode;
                rbListe.Checked = !picAnimation.RangeMode;

                //Frame
                foreach (int iFrame in p_oSequence.FramesIndexes)
                {
                    picAnimation.Add(iFrame);
                }
                //Go
                picAnimation.GoFirst();
                gbxInformation.Enabled = true;
                // Clears both m_bSave and picAnimation.ToSave, since loading is not an edit.
                SetModify(false);
            }
            finally
            {
                m_bRefresh = false;
                picAnimation.ReDraw = true;
            }
        }

        private void PreviewFrame()
        {
            #region Frame to Picture
            if (picPreview.Image != null)
            {
                // The previous bitmap is disposed before a new one replaces it.
                picPreview.Image.Dispose();
                picPreview.Image = null;
            }

            if (lstFrames.SelectedIndices.Count > 0)
            {
                Rectangle oFrameRect = (Rectangle)lstFrames.Items[lstFrames.SelectedIndices[0]].Tag;
                // Bitmap has the frame's size and the copy is 1:1; a 32x16 frame at (64,0) gives a
                // 32x16 image of texture pixels 64..95, 0..15.
                Bitmap oBmp = new Bitmap(oFrameRect.Width, oFrameRect.Height);
                using (Graphics g = Graphics.FromImage(oBmp))
                {
                    g.DrawImage(m_oSprite.Texture, new Rectangle(0, 0, oFrameRect.Width, oFrameRect.Height), oFrameRect, GraphicsUnit.Pixel);
                    
                    //Cadre délimiteur
                    if (chkCadre.Checked)
                    {
                        using (Pen oPen = new Pen(Color.Black))
                        {
                            // Width-1 and Height-1 put the 1-pixel border on the last column and
                            // row; full width would draw it outside the bitmap.
                            g.DrawRectangle(oPen, new Rectangle(0, 0, oFrameRect.Width - 1, oFrameRect.Height - 1));
                        }
                    }
                }

                picPreview.Image = oBmp;
            }

            picPreview.Invalidate();
            #endregion
        }

        private void Renumeroter()
        {
            // Numbers rows from 1, while frame indexes used elsewhere start at 0.
            int j = 1;
            foreach (ListViewItem oItem in lstFrames.Items)
            {
                oItem.Text = j.ToString();
                j++;
            }
        }

        private void SaveAnimation()
        {
            SpriteSequence oSeq = null;

            foreach (SpriteSequence oItemSeq in m_oSprite.Sequences)
            {
                // Found by the name held at load time, compared case-insensitively; if none
                // matches, nothing is written.
                if (oItemSeq.Name.ToLower().Equals(m_sCurrentEdit.ToLower()))
                {
                    oSeq = oItemSeq;
                    break;
                }
            }

            if (oSeq == null)
                return;

            // Name, type and frame indexes are overwritten in the existing object, so the sequence
            // keeps its place in the list.
            oSeq.Name = txtIdent.Text;
            oSeq.FramesIndexes.Clear();
            oSeq.Type = rbListe.Checked ? SpriteAnimationType.List : SpriteAnimationType.Range;
            foreach(int iIndex in picAnimation.Animation)
            {
                oSeq.FramesIndexes.Add(iIndex);
            }
        }

        private void SetModify(bool p_bMode)
        {
            m_bSave = p_bMode;
            BuildTitle();
            // Only false clears the storyboard's ToSave; true leaves that flag to picAnimation.
            if (!m_bSave)
            {
                picAnimation.ToSave = false;
            }
        }
        #endregion
    }
}
