/*
 * Edits and previews one sprite: a texture, a list of frame rectangles cut from it, and sequences
 * of frame indexes. The texture, frames and animations dialogs each edit a copy, and after an
 * accepted dialog the form checks the sprite against its texture, rebuilds the sequence combo,
 * re-enables controls and marks the sprite modified. Choosing a sequence expands it into
 * m_oFrameToPlay, and m_iCurrentFrame points into that list, with -1 meaning nothing to show. The
 * timer and the navigation buttons move that index and invalidate the picture box, whose Paint
 * handler draws the current frame centered and scaled. Public methods let the owning window drive
 * playback, zoom, loop, background, loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using SpriteAnimator.Classes;

namespace SpriteAnimator
{
    public partial class frmSprite : Form
    {
        #region Attributs

        /// <summary>
        /// Position in m_oFrameToPlay, not in m_oSprite.Frames; -1 means no sequence is loaded,
        /// which the navigation buttons and the Paint handler check before doing anything.
        /// </summary>
        private int m_iCurrentFrame;
        /// <summary>
        /// Scale applied when drawing a frame; 1.0 is 100%, and only the zoom handlers change it,
        /// to values from 1 to 3.
        /// </summary>
        private float m_fZoomCoef;

        /// <summary>
        /// True makes the timer wrap to the first frame at the end; false makes it stop on the
        /// last. Starts true to match the menu item the designer creates checked.
        /// </summary>
        private bool m_bLoopMode;
        /// <summary>
        /// True means there are unsaved changes; it drives the "(Modifié)" title suffix and the
        /// prompt on closing.
        /// </summary>
        private bool m_bSave;

        private Sprite m_oSprite;
        /// <summary>
        /// Entries are indexes into m_oSprite.Frames, filled by LoadSequence.
        /// </summary>
        private List<int> m_oFrameToPlay; //Liste des frames à jouer au cours de l'animation

        #endregion

        #region Ctor

        /// <summary>
        /// InitializeComponent has to run first because every later call in the constructor reads
        /// or sets controls.
        /// </summary>
        public frmSprite(string p_sTitle)
        {
            InitializeComponent();

            //base
            m_bLoopMode = true;

            m_oFrameToPlay = new List<int>();
            m_iCurrentFrame = -1;
            m_fZoomCoef = 1.0f;

            //sprite
            m_oSprite = new Sprite();
            m_oSprite.Name = p_sTitle;
            // The background is stored as an ARGB integer in text form, defaulting to
            // CornflowerBlue; Convert.ToInt32 throws if the stored text is not a number.
            int iColor = Convert.ToInt32(Utils.GetRegistryValue("BackColor", Color.CornflowerBlue.ToArgb().ToString(), Utils.REGISTRY_KEY));
            m_oSprite.BackColor = Color.FromArgb(iColor);

            //Divers
            m_bSave = false;

            //Ajustements
            CheckInterface();
            // With an empty sprite, CheckInterface disables all controls but the texture button,
            // and CheckIcons shows Stop pushed because the timer is off.
            CheckIcons();
            BuildTitle();
        }

        #endregion

        #region Evenements UI

        /// <summary>
        /// Changing the sequence stops playback and empties the play list before loading the new
        /// one, so the timer never ticks over a list being rebuilt. LoadSequence then sets the
        /// index back to 0.
        /// </summary>
        private void cboAnimation_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_iCurrentFrame = -1;
            tmrMain.Enabled = false;
            m_oFrameToPlay.Clear();

            CheckInterface();
            if (cboAnimation.SelectedItem != null)
            {
                // The combo only holds SpriteSequence objects, added by PopulateCombo.
                LoadSequence(cboAnimation.SelectedItem as SpriteSequence);
            }
            picSprite.Invalidate();
        }

        /// <summary>
        /// The dialog gets a clone, so Cancel leaves the sprite untouched. On OK the frames are
        /// replaced and VerifySprite then drops frames outside the texture, possibly clearing every
        /// sequence, before the combo is rebuilt.
        /// </summary>
        private void cmdFrames_Click(object sender, EventArgs e)
        {
            using (frmFrames oDlg = new frmFrames(m_oSprite.Clone()))
            {
                SetAnimationMode(AnimationMode.Stop);
                if (oDlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                ChangeFrames(oDlg.Frames);

                VerifySprite();

                PopulateCombo();
                CheckInterface();
                CheckIcons();
                SetModify(true);
            }
        }

        /// <summary>
        /// bReset is taken before the dialog, so only a sprite that already had a texture is asked
        /// whether to clear frames and sequences. The old image is disposed before being replaced,
        /// and the dialog's texture is cloned because the dialog is disposed when the using block
        /// ends. Cancel returns from inside the try, skipping the refresh steps; exceptions go to
        /// frmMain.ShowError.
        /// </summary>
        private void cmdTexture_Click(object sender, EventArgs e)
        {
            try
            {
                bool bReset = (m_oSprite.Texture != null);
                SetAnimationMode(AnimationMode.Stop);

                using (frmTexture oDlg = new frmTexture(m_oSprite.Texture))
                {
                    if (oDlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (m_oSprite.Texture != null)
                    {
                        m_oSprite.Texture.Dispose();
                        m_oSprite.Texture = null;
                    }
                    m_oSprite.Texture = (Image)oDlg.Texture.Clone();

                    if (bReset)
                    {
                        if (MessageBox.Show(this, "Voulez-vous réinitialiser les frames et animation du sprite ?", "Changement de texture", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            m_oSprite.Frames.Clear();
                            m_oSprite.Sequences.Clear();
                            ClearSequence();
                        }
                    }
                }

                // VerifySprite reads Texture.Width and Height for each frame, and on this path the
                // texture has just been set.
                VerifySprite();

                PopulateCombo();
                CheckInterface();
                CheckIcons();
                SetModify(true);
            }
            catch (Exception oEx)
            {
                frmMain.ShowError(oEx);
            }
        }

        /// <summary>
        /// Sequences with no frame indexes are dropped and the rest are cloned into the sprite;
        /// frames are not touched, so VerifySprite is not called here.
        /// </summary>
        private void cmdAnimations_Click(object sender, EventArgs e)
        {
            using (frmAnimation oDlg = new frmAnimation(m_oSprite.Clone()))
            {
                SetAnimationMode(AnimationMode.Stop);
                if (oDlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                m_oSprite.Sequences.Clear();
                foreach (SpriteSequence oSeq in oDlg.Animations)
                {
                    if (oSeq.FramesIndexes.Count > 0)
                    {
                        m_oSprite.Sequences.Add(oSeq.Clone());
                    }
                }
                PopulateCombo();
                CheckInterface();
                CheckIcons();
                SetModify(true);
            }
        }

        /// <summary>
        /// Playback starts only when a sequence is loaded; the icons are refreshed either way.
        /// </summary>
        private void cmdPlay_Click(object sender, EventArgs e)
        {
            if (m_iCurrentFrame > -1)
            {
                tmrMain.Start();
            }

            CheckIcons();
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            tmrMain.Stop();
            CheckIcons();
        }

        /// <summary>
        /// Begin, End, Previous and Next each stop the timer first, so a manual step is not
        /// overwritten by the next tick.
        /// </summary>
        private void cmdDebut_Click(object sender, EventArgs e)
        {
            if (m_iCurrentFrame > -1)
            {
                tmrMain.Stop();
                m_iCurrentFrame = 0;
                picSprite.Invalidate();
            }

            CheckIcons();
        }

        private void cmdFin_Click(object sender, EventArgs e)
        {
            if (m_iCurrentFrame > -1)
            {
                tmrMain.Stop();
                m_iCurrentFrame = m_oFrameToPlay.Count - 1;
                picSprite.Invalidate();
            }

            CheckIcons();
        }

        /// <summary>
        /// Stepping back from the first frame wraps to the last: with 4 frames, index 0 becomes -1
        /// and then 3.
        /// </summary>
        private void cmdPrecedent_Click(object sender, EventArgs e)
        {
            if (m_iCurrentFrame > -1)
            {
                tmrMain.Stop();
                m_iCurrentFrame--;
                if (m_iCurrentFrame < 0)
                {
                    m_iCurrentFrame = m_oFrameToPlay.Count - 1;
                }
                picSprite.Invalidate();
            }

            CheckIcons();
        }

        /// <summary>
        /// Stepping past the last frame wraps to the first: with 4 frames, index 3 becomes 4 and
        /// then 0.
        /// </summary>
        private void cmdSuivant_Click(object sender, EventArgs e)
        {
            if (m_iCurrentFrame > -1)
            {
                tmrMain.Stop();
                m_iCurrentFrame++;
                if (m_iCurrentFrame > (m_oFrameToPlay.Count - 1))
                {
                    m_iCurrentFrame = 0;
                }
                picSprite.Invalidate();
            }

            CheckIcons();
        }
        #region Menu Loop

        /// <summary>
        /// Flips the flag and writes it to the menu check, so the two stay in step also when
        /// SetLoop calls this with a null sender. The drop-down image shows the current mode.
        /// </summary>
        private void mnuLoopActif_Click(object sender, EventArgs e)
        {
            m_bLoopMode = !m_bLoopMode;
            mnuLoopActif.Checked = m_bLoopMode;

            if (m_bLoopMode)
            {
                mnuLoop.Image = Properties.Resources.Reload;
            }
            else
            {
                mnuLoop.Image = Properties.Resources.Erreur;
            }
        }

        #endregion

        #region Background
        /// <summary>
        /// The dialog opens on the current picture box color; only OK applies a new one.
        /// </summary>
        private void mnuColorChange_Click(object sender, EventArgs e)
        {
            dlgColor.Color = picSprite.BackColor;
            if (dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                SetBackground(dlgColor.Color);
            }
        }

        /// <summary>
        /// Resets to the same CornflowerBlue the designer and the registry default use; this also
        /// marks the sprite modified.
        /// </summary>
        private void mnuColorInit_Click(object sender, EventArgs e)
        {
            SetBackground(Color.CornflowerBlue);
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Each zoom handler clears every check with PurgeCheck before checking its own item, so
        /// exactly one zoom item is checked.
        /// </summary>
        private void mnuZoom100_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 1.0f;
            mnuZoom100.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom125_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 1.25f;
            mnuZoom125.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom150_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 1.5f;
            mnuZoom150.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom175_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 1.75f;
            mnuZoom175.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom200_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 2f;
            mnuZoom200.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom250_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 2.5f;
            mnuZoom250.Checked = true;
            picSprite.Invalidate();
        }

        private void mnuZoom300_Click(object sender, EventArgs e)
        {
            PurgeCheck();
            m_fZoomCoef = 3.00f;
            mnuZoom300.Checked = true;
            picSprite.Invalidate();
        }
        #endregion

        #endregion

        #region Evenement

        /// <summary>
        /// Draws only when a sequence is loaded and the sprite has a texture and frames. The frame
        /// goes through two lookups, play list position to frame index to rectangle, and is
        /// centered: for a 714x443 box, a 32x48 frame and zoom 2, the destination is 64x96 at (325,
        /// 173.5). The counter is 1-based.
        /// </summary>
        private void picSprite_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(m_oSprite.BackColor);

            if ((m_iCurrentFrame > -1) && (m_oSprite.Texture != null) && (m_oSprite.Frames.Count > 0))
            {
                Rectangle oRectSrc = m_oSprite.Frames[m_oFrameToPlay[m_iCurrentFrame]];
                RectangleF oDrawSrc = new RectangleF(oRectSrc.X, oRectSrc.Y, oRectSrc.Width, oRectSrc.Height);
                RectangleF oDrawDest = new RectangleF(picSprite.Width / 2f - oDrawSrc.Width * m_fZoomCoef / 2, 
                                                      picSprite.Height / 2f - oDrawSrc.Height * m_fZoomCoef / 2, 
                                                      oDrawSrc.Width * m_fZoomCoef, oDrawSrc.Height * m_fZoomCoef);

                e.Graphics.DrawImage(m_oSprite.Texture, oDrawDest, oDrawSrc, GraphicsUnit.Pixel);

                using (SolidBrush oB = new SolidBrush(Color.Black))
                {
                    e.Graphics.DrawString(string.Format("Frame : {0} / {1}", m_iCurrentFrame + 1, m_oFrameToPlay.Count), Font, oB, 10, 10);
                }
            }
        }

        #endregion

        #region Evenements

        /// <summary>
        /// Advances one frame and handles running past the end. With 5 frames, index 4 becomes 5,
        /// which is past 4, so loop mode wraps to 0; otherwise the index goes back to 4, the timer
        /// stops and the icons are refreshed.
        /// </summary>
        private void tmrMain_Tick(object sender, EventArgs e)
        {
            m_iCurrentFrame++;
            if (m_iCurrentFrame > (m_oFrameToPlay.Count - 1))
            {
                if (m_bLoopMode)
                {
                    m_iCurrentFrame = 0;
                }
                else
                {
                    m_iCurrentFrame = m_oFrameToPlay.Count - 1;
                    tmrMain.Stop();

                    CheckIcons();
                }
            }
            picSprite.Invalidate();
        }

        /// <summary>
        /// Empty, non-numeric, zero or negative text is replaced by the timer's current interval.
        /// Setting Text raises this handler again, which parses that valid value and sets the same
        /// interval.
        /// </summary>
        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            int iValue;
            if (!int.TryParse(txtInterval.Text, out iValue) || iValue <= 0)
            {
                txtInterval.Text = tmrMain.Interval.ToString();
                return;
            }
            tmrMain.Interval = iValue;
        }

        #endregion

        #region Fonctions internes

        /// <summary>
        /// The title shows the sprite name and, while there are unsaved changes, the "(Modifié)"
        /// suffix.
        /// </summary>
        private void BuildTitle()
        {
            Text = string.Format("Sprite - {0} {1}", m_oSprite.Name, m_bSave ? "(Modifié)" : string.Empty);
        }

        /// <summary>
        /// Replaces the sprite's frames with a copy of the dialog's list, so the sprite keeps its
        /// own list.
        /// </summary>
        private void ChangeFrames(List<Rectangle> p_oList)
        {
            m_oSprite.Frames.Clear();
            foreach (Rectangle oRect in p_oList)
            {
                m_oSprite.Frames.Add(oRect);
            }
        }

        /// <summary>
        /// Both buttons are reset to their normal images, then the one matching the timer state
        /// shows pushed: Play while running, Stop otherwise.
        /// </summary>
        private void CheckIcons()
        {
            cmdStop.Image = Properties.Resources.Stop;
            cmdPlay.Image = Properties.Resources.Play;

            if (tmrMain.Enabled)
            {
                cmdPlay.Image = Properties.Resources.PlayPush;
            }
            else
            {
                cmdStop.Image = Properties.Resources.StopPush;
            }
        }

        /// <summary>
        /// Controls unlock in a chain: frames need a texture, animations need texture and frames,
        /// the sequence combo needs texture, frames and sequences, and interval and playback
        /// controls also need a selected sequence. The texture button is never changed here.
        /// </summary>
        private void CheckInterface()
        {
            bool bHaveTexture = (m_oSprite.Texture != null);
            bool bHaveFrame = (m_oSprite.Frames.Count > 0);
            bool bHaveSeq = (m_oSprite.Sequences.Count > 0);
            bool bHaveSelect = (cboAnimation.SelectedItem != null);

            lblSequence.Enabled = (!bHaveTexture || !bHaveFrame ? false : bHaveSeq);
            cboAnimation.Enabled = (!bHaveTexture || !bHaveFrame ? false : bHaveSeq);

            lblInterval.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            txtInterval.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);

            cmdDebut.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdPrecedent.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdStop.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdPlay.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdSuivant.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdFin.Enabled = (!bHaveTexture || !bHaveFrame || !bHaveSeq ? false : bHaveSelect);
            cmdFrames.Enabled = bHaveTexture;
            cmdAnimations.Enabled = (!bHaveTexture ? false : bHaveFrame);
        }

        /// <summary>
        /// Returns to the nothing-to-show state without touching the combo or the timer.
        /// </summary>
        private void ClearSequence()
        {
            m_iCurrentFrame = -1;
            m_oFrameToPlay.Clear();
            picSprite.Invalidate();
        }

        /// <summary>
        /// A Range sequence expands its two bounds inclusively, so [2, 5] plays 2, 3, 4, 5; a List
        /// sequence is copied as is, repeats and order included. Index 0 is set so the first frame
        /// shows at once.
        /// </summary>
        private void LoadSequence(SpriteSequence p_oSequence)
        {
            m_iCurrentFrame = 0;
            m_oFrameToPlay.Clear();
            if (p_oSequence.Type == SpriteAnimationType.Range)
            {
                for (int range = p_oSequence.FramesIndexes[0]; range <= p_oSequence.FramesIndexes[1]; range++)
                {
                    m_oFrameToPlay.Add(range);
                }
            }
            else
            {
                foreach (int oFrame in p_oSequence.FramesIndexes)
                {
                    m_oFrameToPlay.Add(oFrame);
                }
            }
        }

        /// <summary>
        /// Sorting is off while items are added and on afterwards, which orders them by their
        /// display text. Selecting index 0 raises SelectedIndexChanged, which loads that sequence.
        /// </summary>
        private void PopulateCombo()
        {
            cboAnimation.Items.Clear();

            cboAnimation.Sorted = false;
            foreach (SpriteSequence oSeq in m_oSprite.Sequences)
            {
                cboAnimation.Items.Add(oSeq);
            }
            cboAnimation.Sorted = true;

            if (cboAnimation.Items.Count > 0)
            {
                cboAnimation.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unchecks every zoom item so the caller can check one.
        /// </summary>
        private void PurgeCheck()
        {
            mnuZoom100.Checked = false;
            mnuZoom125.Checked = false;
            mnuZoom150.Checked = false;
            mnuZoom175.Checked = false;
            mnuZoom200.Checked = false;
            mnuZoom250.Checked = false;
            mnuZoom300.Checked = false;
        }

        /// <summary>
        /// Sets the unsaved-changes flag and refreshes the title to show it.
        /// </summary>
        private void SetModify(bool p_bMode)
        {
            m_bSave = p_bMode;
            BuildTitle();
        }

        /// <summary>
        /// Any frame reaching past the texture's right or bottom edge is removed; the i-- keeps the
        /// loop from skipping the frame that slides into the freed slot. Removing a frame shifts
        /// indexes, so every sequence is treated as invalid and the sequence checks are skipped.
        /// </summary>
        private void VerifySprite()
        {
            bool bResetSeq = false;
            //Vérification des frames
            for (int i = 0; i < m_oSprite.Frames.Count; i++)
            {
                Rectangle oRect = m_oSprite.Frames[i];
                if ((oRect.X + oRect.Width) > m_oSprite.Texture.Width)
                {
                    m_oSprite.Frames.RemoveAt(i);
                    bResetSeq = true;
                    i--;
                }
                else if ((oRect.Y + oRect.Height) > m_oSprite.Texture.Height)
                {
                    m_oSprite.Frames.RemoveAt(i);
                    bResetSeq = true;
                    i--;
                }
            }

            //Verification des séquences
            for (int iSeq = 0; iSeq < m_oSprite.Sequences.Count; iSeq++)
            {
                // Once a problem is found, the remaining sequences need no check because all of
                // them are cleared.
                if (bResetSeq)
                {
                    break;
                }
                SpriteSequence oSeq = m_oSprite.Sequences[iSeq];
                // A List sequence is invalid if any index is at or beyond the frame count.
                if (oSeq.Type == SpriteAnimationType.List)
                {
                    for (int i = 0; i < oSeq.FramesIndexes.Count; i++)
                    {
                        if (oSeq.FramesIndexes[i] >= m_oSprite.Frames.Count)
                        {
                            bResetSeq = true;
                            break;
                        }
                    }
                }
                else if (oSeq.Type == SpriteAnimationType.Range)
                {
                    // A Range sequence needs exactly two indexes, a start strictly below the end,
                    // and an end inside the frame list: with 6 frames, [2, 6] and [4, 4] both
                    // fail.
                    if((oSeq.FramesIndexes.Count != 2) || 
                      (oSeq.FramesIndexes[0] >= oSeq.FramesIndexes[1]) ||
                      (oSeq.FramesIndexes[1] >= m_oSprite.Frames.Count))
                    {
                        bResetSeq = true;
                        break;
                    }
                }
            }

            // One invalid sequence clears all sequences and the play list, and the user is told.
            if (bResetSeq)
            {
                m_oSprite.Sequences.Clear();
                ClearSequence();

                MessageBox.Show(this, "Certaines données n'étant plus cohérantes, toutes les animations ont été supprimée.", "Vérification", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Fonction publiques

        /// <summary>
        /// The sprite loads itself from the path; then the title, background, controls and combo
        /// are refreshed, and the combo's first selection loads a sequence.
        /// </summary>
        public void LoadSprite(string p_sPath)
        {
            m_oSprite.Load(p_sPath);

            BuildTitle();
            picSprite.BackColor = m_oSprite.BackColor;
            CheckInterface();
            PopulateCombo();
        }

        /// <summary>
        /// Saving needs a texture. The dialog appears when asked for or when the sprite has no path
        /// yet, starting from the existing path or else the sprite name. Sprite.Save takes the
        /// folder and the name without extension separately. Only a save that finishes clears the
        /// modified flag; errors are shown and the flag stays set.
        /// </summary>
        public void Save(bool p_bShowLocation)
        {
            if (m_oSprite.Texture == null)
            {
                MessageBox.Show(this, "Vous devez au moins spécifier une texture pour pouvoir enregistrer.", "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                string sPath;
                string sName;

                if (p_bShowLocation || string.IsNullOrEmpty(m_oSprite.FilePath))
                {
                    dlgSave.FileName = m_oSprite.FilePath;
                    if (string.IsNullOrEmpty(dlgSave.FileName))
                    {
                        dlgSave.FileName = m_oSprite.Name;
                    }
                    if (dlgSave.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }
                    sPath = Path.GetDirectoryName(dlgSave.FileName);
                    sName = Path.GetFileNameWithoutExtension(dlgSave.FileName);
                }
                else
                {
                    sPath = Path.GetDirectoryName(m_oSprite.FilePath);
                    sName = Path.GetFileNameWithoutExtension(m_oSprite.FilePath);
                }

                m_oSprite.Save(sPath, sName);
                SetModify(false);
            }
            catch (Exception oEx)
            {
                MessageBox.Show(this, string.Format("Un erreur est survenue pendant l'enregistrement.\n\n{0}", oEx.Message), "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the same handlers as the toolbar buttons; they do not read sender or arguments, so
        /// null is passed. A value not listed does nothing.
        /// </summary>
        public void SetAnimationMode(AnimationMode p_eMode)
        {
            switch (p_eMode)
            {
                case AnimationMode.Begin:
                    cmdDebut_Click(null, null);
                    break;
                case AnimationMode.Previous:
                    cmdPrecedent_Click(null, null);
                    break;
                case AnimationMode.Stop:
                    cmdStop_Click(null, null);
                    break;
                case AnimationMode.Play:
                    cmdPlay_Click(null, null);
                    break;
                case AnimationMode.Next:
                    cmdSuivant_Click(null, null);
                    break;
                case AnimationMode.End:
                    cmdFin_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Updates both the picture box and the sprite, so the color is saved with it, and marks
        /// the sprite modified.
        /// </summary>
        public void SetBackground(Color p_oColor)
        {
            picSprite.BackColor = p_oColor;
            m_oSprite.BackColor = p_oColor;
            SetModify(true);
        }

        public void SetLoop(bool p_bLoop)
        {
            // Sets the flag to the opposite of the request, so the toggle below flips it back to
            // p_bLoop and updates the check and image.
            m_bLoopMode = !p_bLoop;
            mnuLoopActif_Click(null, null);
        }
        /// <summary>
        /// Runs the matching zoom handler; a value not listed leaves the zoom unchanged.
        /// </summary>
        public void SetZoom(ZoomMode p_eZoom)
        {
            switch (p_eZoom)
            {
                case ZoomMode.Zoom100:
                    mnuZoom100_Click(null, null);
                    break;
                case ZoomMode.Zoom125:
                    mnuZoom125_Click(null, null);
                    break;
                case ZoomMode.Zoom150:
                    mnuZoom150_Click(null, null);
                    break;
                case ZoomMode.Zoom175:
                    mnuZoom175_Click(null, null);
                    break;
                case ZoomMode.Zoom200:
                    mnuZoom200_Click(null, null);
                    break;
                case ZoomMode.Zoom250:
                    mnuZoom250_Click(null, null);
                    break;
                case ZoomMode.Zoom300:
                    mnuZoom300_Click(null, null);
                    break;
            }
        }
        
        /// <summary>
        /// Opens the animations dialog only when its button is enabled, which needs a texture and
        /// frames; otherwise the user is told.
        /// </summary>
        public void ShowAnimation()
        {
            if (cmdAnimations.Enabled)
            {
                cmdAnimations_Click(cmdAnimations, EventArgs.Empty);
            }
            else
            {
                MessageBox.Show(this, "Vous ne pouvez pas ouvrir la fenêtre des animations.", "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the frames dialog only when its button is enabled, which needs a texture.
        /// </summary>
        public void ShowFrames()
        {
            if (cmdFrames.Enabled)
            {
                cmdFrames_Click(cmdFrames, EventArgs.Empty);
            }
            else
            {
                MessageBox.Show(this, "Vous ne pouvez pas ouvrir la fenêtre des frames.", "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The texture dialog has no precondition, so it always opens.
        /// </summary>
        public void ShowTexture()
        {
            cmdTexture_Click(cmdTexture, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Asks only when there are unsaved changes; No lets the form close and drops them.
        /// </summary>
        private void frmSprite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bSave)
            {
                DialogResult dResult = MessageBox.Show(this, "Des modifications ont été apporté, voulez-vous les enregistrer ?", "Sprite", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                // Cancel keeps the form open. Yes saves to the existing path when there is one,
                // and a save that did not happen keeps the form open.
                if (dResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dResult == DialogResult.Yes)
                {
                    Save(false);
                    e.Cancel = m_bSave;
                }
            }
        }

        /// <summary>
        /// The frame is centered on the picture box's size, so a resize needs a repaint.
        /// </summary>
        private void frmSprite_Resize(object sender, EventArgs e)
        {
            picSprite.Invalidate();
        }
    }
}
