/*
 * Lets the user edit three display settings (frame preview, bounding rectangle, default background
 * colour) kept in the registry through Utils. LoadSettings fills the controls when the form is
 * built, and every edit sets m_bToSave, the dirty flag shared by all handlers. Valider writes at
 * once and Annuler discards. Any other close with the flag set asks whether to save, discard or
 * stay open.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Drawing;
using SpriteAnimator.Classes;
#endregion

namespace SpriteAnimator
{
    public partial class frmOptions : Form
    {
        /// <summary>
        /// Also fires when LoadSettings or cmdDefaut_Click set Checked in code, which is why the
        /// constructor clears the flag after loading.
        /// </summary>
        private void chkPreview_CheckedChanged(object sender, EventArgs e)
        {
            m_bToSave = true;
        }

        private void chkRectangle_CheckedChanged(object sender, EventArgs e)
        {
            m_bToSave = true;
        }

        private void cmdCouleur_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current colour; only OK changes it and marks the form
            // dirty.
            dlgColor.Color = lblCouleur.BackColor;

            if (dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                lblCouleur.BackColor = dlgColor.Color;
                m_bToSave = true;
            }
        }

        private void cmdDefaut_Click(object sender, EventArgs e)
        {
            // Same values LoadSettings falls back to when a key is absent; nothing is written
            // until saved.
            lblCouleur.BackColor = Color.CornflowerBlue;
            chkPreview.Checked = true;
            chkRectangle.Checked = true;
            m_bToSave = true;
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // Clearing the flag first keeps FormClosing from prompting.
            m_bToSave = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            // SaveSettings clears m_bToSave, so the closing prompt is skipped.
            SaveSettings();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bToSave)
            {
                DialogResult dResult = MessageBox.Show(this, "Des modifications ont été apportés, voulez-vous les enregistrer ?", "Options", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

                // Cancel keeps the form open; No closes without writing.
                if (dResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (dResult == DialogResult.Yes)
                {
                    SaveSettings();
                }
            }
        }

        private void LoadSettings()
        {
            chkPreview.Checked = (Utils.GetRegistryValue("SpritePreview", "1", Utils.REGISTRY_KEY).Equals("1"));
            chkRectangle.Checked = (Utils.GetRegistryValue("SpriteRectangle", "1", Utils.REGISTRY_KEY).Equals("1"));
            // Stored as the decimal string of the ARGB integer, e.g. "-1" for opaque white.
            lblCouleur.BackColor = Color.FromArgb(Convert.ToInt32(Utils.GetRegistryValue("BackColor", Color.CornflowerBlue.ToArgb().ToString(), Utils.REGISTRY_KEY)));
        }

        private void SaveSettings()
        {
            Utils.SetRegistryValue("SpritePreview", (chkPreview.Checked ? "1" : "0"), Utils.REGISTRY_KEY);
            Utils.SetRegistryValue("SpriteRectangle", (chkRectangle.Checked ? "1" : "0"), Utils.REGISTRY_KEY);
            Utils.SetRegistryValue("BackColor", lblCouleur.BackColor.ToArgb().ToString(), Utils.REGISTRY_KEY);

            m_bToSave = false;
        }
    }
}
