/*
 * Edits a set of named rectangular zones cut from one texture image: the user picks a texture,
 * adds, edits and removes zones, previews the selected zone, chooses a background colour and saves
 * everything to a file. The constructor or LoadTextureZone fills the form. Each list view item
 * then holds one zone, with its Rectangle in Tag and its name as Text. RefreshZone copies those
 * items into the Textures model just before Save writes it. Each edit calls SetModify, which sets
 * the unsaved flag and rebuilds the title, and FormClosing uses that flag to offer a save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SpriteAnimator.Classes;

namespace SpriteAnimator
{
    /// <summary>
    /// Form for naming rectangular zones on one texture. The list view items hold the working set
    /// of zones, and m_oZones.Zones is rebuilt from them only when saving.
    /// </summary>
    public class frmZoneTexture : System.Windows.Forms.Form
    {
        /// <summary>
        /// The title becomes the zone set's name, which appears in the window title and is the
        /// default file name in Save.
        /// </summary>
        public frmZoneTexture(string p_sTitle)
        {
            // Must run first, because SetBackground and chkCadre below touch controls that it
            // creates.
            this.InitializeComponent();
            // The new model has no texture yet, so CheckInterface disables Add and Remove until a
            // texture is chosen.
            this.m_oZones = new Textures();
            this.m_oZones.Name = p_sTitle;
            // The background is stored as an ARGB integer string, defaulting to CornflowerBlue. A
            // non-numeric value makes Convert.ToInt32 throw.
            this.SetBackground(Color.FromArgb(Convert.ToInt32(Utils.GetRegistryValue("BackColor", Color.CornflowerBlue.ToArgb().ToString(), Utils.REGISTRY_KEY))));
            // Only "1" turns the outline on.
            this.chkCadre.Checked = Utils.GetRegistryValue("SpriteRectangle", "1", Utils.REGISTRY_KEY).Equals("1");
            // Values read at start-up do not count as changes.
            this.m_bSave = false;
            // Rebuilt here because SetBackground already called SetModify(true) and put
            // "(Modifié)" in the title.
            this.BuildTitle();
            this.CheckInterface();
        }

        /// <summary>
        /// Also fires when the constructor changes Checked from its designer value. With no
        /// selection, PreviewZone only clears and invalidates the preview.
        /// </summary>
        private void chkCadre_CheckedChanged(object sender, EventArgs e)
        {
            this.PreviewZone();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Passes null where lstFrames_DoubleClick passes the zone's current rectangle,
            // together with the texture and background colour.
            using (frmFrameEdit oDlg = new frmFrameEdit(null, this.m_oZones.Texture, this.m_oZones.BackColor))
            {
                if (oDlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (frmInputBox oInput = new frmInputBox("Nom zone", "Saisissez un alias", string.Empty))
                {
                    bool bCancel;
                    // Prompts again until the name is unique or the user cancels. On cancel the
                    // edited frame is discarded.
                    do
                    {
                        bCancel = (oInput.ShowDialog() == DialogResult.Cancel);
                    }
                    while (!bCancel && this.ExistName(oInput.Value));
                    if (bCancel)
                    {
                        return;
                    }
                    ListViewItem listViewItem = new ListViewItem();
                    // Tag holds the Rectangle. Sub-items 1 to 4 show X, Y, Width and Height, and
                    // lstFrames_DoubleClick updates them by those indices.
                    listViewItem.Tag = oDlg.Frame;
                    listViewItem.Text = oInput.Value;
                    listViewItem.SubItems.Add(oDlg.Frame.X.ToString());
                    listViewItem.SubItems.Add(oDlg.Frame.Y.ToString());
                    listViewItem.SubItems.Add(oDlg.Frame.Width.ToString());
                    listViewItem.SubItems.Add(oDlg.Frame.Height.ToString());
                    // The list sorts ascending by name, so the new item takes its place in name
                    // order rather than at the end.
                    this.lstFrames.Items.Add(listViewItem);
                    this.SetModify(true);
                }
            }
        }

        /// <summary>
        /// Goes through SetBackground, so it counts as a modification even when the colour is
        /// already CornflowerBlue.
        /// </summary>
        private void cmdReload_Click(object sender, EventArgs e)
        {
            this.SetBackground(Color.CornflowerBlue);
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current background, and cancelling it leaves everything
            // unchanged.
            this.dlgColor.Color = this.picPreview.BackColor;
            if (this.dlgColor.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            this.SetBackground(this.dlgColor.Color);
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (this.lstFrames.SelectedIndices.Count < 1)
            {
                MessageBox.Show(this, "Vous devez sélectionner une zone.", "Suppression", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The list is sorted by name, so the number shown is the position in that sorted
            // order.
            if (MessageBox.Show(this, "Etes-vous sûr de vouloir supprimer la zone " + (this.lstFrames.SelectedIndices[0] + 1) + " ?", "Suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // MultiSelect is off, so index 0 is the only selection. The prompt shows it 1-based.
            this.lstFrames.Items.RemoveAt(this.lstFrames.SelectedIndices[0]);
            this.SetModify(true);
        }

        private void cmdTexture_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the current texture, which is null until one has been chosen
                // or loaded.
                using (frmTexture oDlg = new frmTexture(this.m_oZones.Texture))
                {
                    // Only Cancel returns early, and any other result replaces the texture.
                    if (oDlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }
                    if (this.m_oZones.Texture != null)
                    {
                        this.m_oZones.Texture.Dispose();
                        this.m_oZones.Texture = null;
                    }
                    if (this.picTexture.Image != null)
                    {
                        this.picTexture.Image.Dispose();
                        this.picTexture.Image = null;
                    }
                    // Model and picture box get separate clones, so each can be disposed on its
                    // own. The old images are disposed first.
                    this.m_oZones.Texture = (Image)oDlg.Texture.Clone();
                    this.picTexture.Image = (Image)this.m_oZones.Texture.Clone();
                    // Runs after the new texture is set, so zones are checked against its size.
                    this.CheckZones();
                }
                // Re-evaluated because a texture now exists, which enables Add.
                this.CheckInterface();
                this.SetModify(true);
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, cloning or disposal is reported rather than
                // propagated.
                frmMain.ShowError(ex);
            }
        }

        private void frmZoneTexture_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_bSave)
            {
                // Yes saves to the known path, and a save that did not happen keeps the form open.
                // Cancel keeps the form open.
                DialogResult dialogResult = MessageBox.Show(this, "Des modifications ont été apporté, voulez-vous les enregistrer ?", "Zone", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                // No passes both tests, so the form closes and the unsaved changes are discarded.
                if (dialogResult == DialogResult.Yes)
                {
                    this.Save(false);
                    e.Cancel = this.m_bSave;
                }
            }
        }

        private void lstFrames_DoubleClick(object sender, EventArgs e)
        {
            // A double click with nothing selected does nothing.
            if (this.lstFrames.SelectedIndices.Count < 1)
            {
                return;
            }
            ListViewItem listViewItem = this.lstFrames.Items[this.lstFrames.SelectedIndices[0]];
            // Opens the editor on the zone's current rectangle.
            using (frmFrameEdit oDlg = new frmFrameEdit((Rectangle)listViewItem.Tag, this.m_oZones.Texture, this.m_oZones.BackColor))
            {
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the rectangle and its four coordinate sub-items change, and the zone's
                    // name stays as it was.
                    listViewItem.Tag = oDlg.Frame;
                    listViewItem.SubItems[1].Text = oDlg.Frame.X.ToString();
                    listViewItem.SubItems[2].Text = oDlg.Frame.Y.ToString();
                    listViewItem.SubItems[3].Text = oDlg.Frame.Width.ToString();
                    listViewItem.SubItems[4].Text = oDlg.Frame.Height.ToString();
                    this.SetModify(true);
                }
            }
        }

        /// <summary>
        /// Selection drives both the preview and whether Remove is enabled.
        /// </summary>
        private void lstFrames_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PreviewZone();
            this.CheckInterface();
        }

        private void picTexture_Paint(object sender, PaintEventArgs e)
        {
            // The Paint handler draws the image itself, so the background must be cleared first.
            e.Graphics.Clear(this.picTexture.BackColor);
            if (this.picTexture.Image != null)
            {
                Rectangle destRect;
                // The image is scaled down when either dimension exceeds the box, fitting the
                // longer image side. For example, a 600x300 image in a 289x300 box gets width 289
                // and height 289*0.5=144.5, which Convert.ToInt32 rounds to 144, then
                // Y=(300-144)/2=78.
                if (this.picTexture.Image.Width > this.picTexture.Width || this.picTexture.Image.Height > this.picTexture.Height)
                {
                    // A landscape image is fitted to the box width, and a square or portrait image
                    // to the box height.
                    if (this.picTexture.Image.Width > this.picTexture.Image.Height)
                    {
                        destRect = new Rectangle(0, 0, this.picTexture.Width, Convert.ToInt32(Convert.ToSingle(this.picTexture.Width) * (Convert.ToSingle(this.picTexture.Image.Height) / Convert.ToSingle(this.picTexture.Image.Width))));
                        destRect.Y = (this.picTexture.Height - destRect.Height) / 2;
                    }
                    else
                    {
                        // For example, a 200x600 image in a 289x300 box gets height 300 and width
                        // 300*(200/600)=100, then X=(289-100)/2=94 using integer division.
                        destRect = new Rectangle(0, 0, Convert.ToInt32(Convert.ToSingle(this.picTexture.Height) * (Convert.ToSingle(this.picTexture.Image.Width) / Convert.ToSingle(this.picTexture.Image.Height))), this.picTexture.Height);
                        destRect.X = (this.picTexture.Width - destRect.Width) / 2;
                    }
                }
                else
                {
                    // Images that fit are drawn at native size and centred using integer halves.
                    // For example, a 100-wide image in a 289-wide box gets X=144-50=94.
                    destRect = new Rectangle(this.picTexture.Width / 2 - this.picTexture.Image.Width / 2, this.picTexture.Height / 2 - this.picTexture.Image.Height / 2, this.picTexture.Image.Width, this.picTexture.Image.Height);
                }
                // The source rectangle is the whole image in pixels, so only destRect controls
                // scaling and placement.
                e.Graphics.DrawImage(this.picTexture.Image, destRect, new Rectangle(0, 0, this.picTexture.Image.Width, this.picTexture.Image.Height), GraphicsUnit.Pixel);
            }
        }

        private void BuildTitle()
        {
            // For example, a set named Hero yields "Texture Zones - Hero (Modifié)" while unsaved,
            // and a trailing space once saved.
            this.Text = string.Format("Texture Zones - {0} {1}", this.m_oZones.Name, this.m_bSave ? "(Modifié)" : string.Empty);
        }

        private void CheckInterface()
        {
            // Adding needs a texture because the frame editor works on it.
            this.cmdAdd.Enabled = (this.m_oZones.Texture != null);
            // Remove needs both a texture and a selected row.
            this.cmdRemove.Enabled = (this.m_oZones.Texture != null && this.lstFrames.SelectedIndices.Count > 0);
        }

        /// <summary>
        /// Called only from cmdTexture_Click after the new texture is set, so m_oZones.Texture is
        /// not null here.
        /// </summary>
        private void CheckZones()
        {
            List<int> list = new List<int>();
            foreach (ListViewItem item in lstFrames.Items)
            {
                Rectangle rect = (Rectangle)item.Tag;
                // Only the right and bottom edges are tested. A zone ending exactly on the texture
                // edge (X+Width equal to Width) is kept.
                if (rect.X + rect.Width > m_oZones.Texture.Width || rect.Y + rect.Height > m_oZones.Texture.Height)
                    list.Add(item.Index);
            }
            if (list.Count > 0)
            {
                // Indices are collected first and removed from the highest down, so each removal
                // leaves the remaining indices valid.
                for (int i = list.Count - 1; i > -1; i--)
                    lstFrames.Items.RemoveAt(list[i]);
                // One message is shown however many zones were removed, and none when all zones
                // fit.
                MessageBox.Show(this, "Des zones n'étaient plus compatibles avec la nouvelle texture.\nElles ont été supprimées.", "Zone", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Linear scan over the list items, which is the only place zone names live until
        /// RefreshZone copies them.
        /// </summary>
        private bool ExistName(string p_sName)
        {
            foreach (ListViewItem current in lstFrames.Items)
            {
                // Trimmed, case-insensitive comparison. A null name never matches.
                if (p_sName != null && current.Text.Trim().ToLower().Equals(p_sName.Trim().ToLower()))
                    return true;
            }
            return false;
        }

        private void PreviewZone()
        {
            // The previous preview bitmap is disposed before it is replaced.
            if (this.picPreview.Image != null)
            {
                this.picPreview.Image.Dispose();
                this.picPreview.Image = null;
            }
            // With no selection the preview is left empty.
            if (this.lstFrames.SelectedIndices.Count > 0)
            {
                Rectangle rectangle = (Rectangle)this.lstFrames.Items[this.lstFrames.SelectedIndices[0]].Tag;
                // Source and destination sizes match, so the zone is copied 1:1.
                Bitmap bitmap = new Bitmap(rectangle.Width, rectangle.Height);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Reads from the model's copy of the texture, not from the copy shown in
                    // picTexture.
                    graphics.DrawImage(this.m_oZones.Texture, new Rectangle(0, 0, rectangle.Width, rectangle.Height), rectangle, GraphicsUnit.Pixel);
                    if (this.chkCadre.Checked)
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            // Width-1 and Height-1 keep the one-pixel outline inside the bitmap. A
                            // 32x32 zone is outlined from 0 to 31.
                            graphics.DrawRectangle(pen, new Rectangle(0, 0, rectangle.Width - 1, rectangle.Height - 1));
                        }
                    }
                }
                // The picture box now holds the bitmap, and the next call to this method disposes
                // it.
                this.picPreview.Image = bitmap;
            }
            this.picPreview.Invalidate();
        }

        /// <summary>
        /// Must run before m_oZones.Save, since the list items are the only up-to-date zones.
        /// </summary>
        private void RefreshZone()
        {
            // Rebuilt from the list, where ExistName keeps names unique.
            this.m_oZones.Zones.Clear();
            foreach (ListViewItem item in lstFrames.Items)
            {
                // Names become keys, in the list's sorted order.
                m_oZones.Zones.Add(item.Text, (Rectangle)item.Tag);
            }
        }

        /// <summary>
        /// Also called by the constructor and LoadTextureZone, which reset the modified flag
        /// afterwards.
        /// </summary>
        public void SetBackground(Color p_oColor)
        {
            this.picTexture.BackColor = p_oColor;
            this.picPreview.BackColor = p_oColor;
            // The colour is stored with the zones, so changing it counts as a modification.
            this.m_oZones.BackColor = p_oColor;
            this.SetModify(true);
        }

        private void SetModify(bool p_bMode)
        {
            // Save(false) relies on this flag being cleared only on success, because FormClosing
            // reads it right after.
            this.m_bSave = p_bMode;
            this.BuildTitle();
        }

        public void LoadTextureZone(string p_sPath)
        {
            // Must come first, because the texture clone, the background colour and the zones
            // below are all read from the loaded model.
            this.m_oZones.Load(p_sPath);
            // A clone, so the picture box and the model own separate images.
            this.picTexture.Image = (Image)this.m_oZones.Texture.Clone();
            // Writes the loaded colour back into the model unchanged and applies it to both
            // picture boxes, setting the modified flag along the way.
            this.SetBackground(this.m_oZones.BackColor);
            // Fills the list from the model, and it is this list that Save later writes out.
            this.PopulateZones();
            // A freshly loaded file counts as unmodified.
            this.m_bSave = false;
            this.BuildTitle();
            this.CheckInterface();
            // Repaints the form so the new texture is drawn.
            base.Invalidate();
        }

        private void PopulateZones()
        {
            // Cleared first, so loading again does not append to the earlier zones.
            this.lstFrames.Items.Clear();
            foreach (KeyValuePair<string, Rectangle> keyValuePair in this.m_oZones.Zones)
            {
                // Built with the same layout as in cmdAdd_Click: name, then X, Y, Width and Height
                // sub-items, with the Rectangle in Tag.
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Tag = keyValuePair.Value;
                listViewItem.Text = keyValuePair.Key;
                listViewItem.SubItems.Add(keyValuePair.Value.X.ToString());
                listViewItem.SubItems.Add(keyValuePair.Value.Y.ToString());
                listViewItem.SubItems.Add(keyValuePair.Value.Width.ToString());
                listViewItem.SubItems.Add(keyValuePair.Value.Height.ToString());
                this.lstFrames.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// True forces the file dialog, as with a save under a new name. False reuses FilePath when
        /// one is set, which is how the close prompt saves.
        /// </summary>
        public void Save(bool p_bShowLocation)
        {
            // Without a texture nothing is written.
            if (this.m_oZones.Texture == null)
            {
                MessageBox.Show(this, "Vous devez au moins spécifier une texture pour pouvoir enregistrer.", "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                string sPath;
                string sName;
                // Asks for a location when requested or when nothing has been saved yet. The
                // dialog starts from the previous path, or else the zone set's name.
                if (p_bShowLocation || string.IsNullOrEmpty(this.m_oZones.FilePath))
                {
                    this.dlgSave.FileName = this.m_oZones.FilePath;
                    if (string.IsNullOrEmpty(this.dlgSave.FileName))
                    {
                        this.dlgSave.FileName = this.m_oZones.Name;
                    }
                    if (this.dlgSave.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Only the directory and the name without its extension are passed on.
                    sPath = System.IO.Path.GetDirectoryName(this.dlgSave.FileName);
                    sName = System.IO.Path.GetFileNameWithoutExtension(this.dlgSave.FileName);
                }
                else
                {
                    sPath = System.IO.Path.GetDirectoryName(this.m_oZones.FilePath);
                    sName = System.IO.Path.GetFileNameWithoutExtension(this.m_oZones.FilePath);
                }
                // The zones must be copied from the list before the model is written.
                this.RefreshZone();
                this.m_oZones.Save(sPath, sName);
                // Reached only after a successful save. On an exception the modified flag stays
                // set.
                this.SetModify(false);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the title keeps "(Modifié)".
                MessageBox.Show(this, string.Format("Un erreur est survenue pendant l'enregistrement.\n\n{0}", ex.Message), "Sprite", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds tltMain, so disposing it also releases the tooltip.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. The list's MultiSelect=false and
        /// Sorting=Ascending settings here are what the selection and removal code rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZoneTexture));
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.chkCadre = new System.Windows.Forms.CheckBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.lstFrames = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colSizeX = new System.Windows.Forms.ColumnHeader();
            this.colSizeY = new System.Windows.Forms.ColumnHeader();
            this.colWidth = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.picTexture = new System.Windows.Forms.PictureBox();
            this.lblTexture = new System.Windows.Forms.Label();
            this.cmdTexture = new System.Windows.Forms.Button();
            this.lblApercu = new System.Windows.Forms.Label();
            this.cmdColor = new System.Windows.Forms.Button();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.cmdReload = new System.Windows.Forms.Button();
            this.tltMain = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTexture)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "n2t";
            this.dlgSave.Filter = "Texture 2D Zone definition (*.n2t)|*.n2t";
            this.dlgSave.Title = "Enregistrer la définition texture...";
            // 
            // chkCadre
            // 
            this.chkCadre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCadre.AutoSize = true;
            this.chkCadre.Checked = true;
            this.chkCadre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCadre.Location = new System.Drawing.Point(632, 15);
            this.chkCadre.Name = "chkCadre";
            this.chkCadre.Size = new System.Drawing.Size(101, 17);
            this.chkCadre.TabIndex = 1;
            this.chkCadre.Text = "Cadre délimiteur";
            this.tltMain.SetToolTip(this.chkCadre, "Affiche / Masque le cadre délimeteur autour de la zone");
            this.chkCadre.UseVisualStyleBackColor = true;
            this.chkCadre.CheckedChanged += new System.EventHandler(this.chkCadre_CheckedChanged);
            // 
            // picPreview
            // 
            this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.picPreview.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(307, 38);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(426, 300);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPreview.TabIndex = 15;
            this.picPreview.TabStop = false;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRemove.Image = global::SpriteAnimator.Properties.Resources.Supprimer;
            this.cmdRemove.Location = new System.Drawing.Point(49, 344);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(32, 32);
            this.cmdRemove.TabIndex = 3;
            this.tltMain.SetToolTip(this.cmdRemove, "Supprimer la zone sélectionnée");
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAdd.Image = global::SpriteAnimator.Properties.Resources.Add;
            this.cmdAdd.Location = new System.Drawing.Point(11, 344);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(32, 32);
            this.cmdAdd.TabIndex = 2;
            this.tltMain.SetToolTip(this.cmdAdd, "Ajouter une zone");
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // lstFrames
            // 
            this.lstFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFrames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colSizeX,
            this.colSizeY,
            this.colWidth,
            this.colHeight});
            this.lstFrames.FullRowSelect = true;
            this.lstFrames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFrames.HideSelection = false;
            this.lstFrames.Location = new System.Drawing.Point(11, 382);
            this.lstFrames.MultiSelect = false;
            this.lstFrames.Name = "lstFrames";
            this.lstFrames.Size = new System.Drawing.Size(722, 183);
            this.lstFrames.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstFrames.TabIndex = 6;
            this.lstFrames.UseCompatibleStateImageBehavior = false;
            this.lstFrames.View = System.Windows.Forms.View.Details;
            this.lstFrames.SelectedIndexChanged += new System.EventHandler(this.lstFrames_SelectedIndexChanged);
            this.lstFrames.DoubleClick += new System.EventHandler(this.lstFrames_DoubleClick);
            // 
            // colNumber
            // 
            this.colNumber.Text = "Identifiant";
            this.colNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colNumber.Width = 200;
            // 
            // colSizeX
            // 
            this.colSizeX.Text = "X";
            this.colSizeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSizeX.Width = 80;
            // 
            // colSizeY
            // 
            this.colSizeY.Text = "Y";
            this.colSizeY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSizeY.Width = 80;
            // 
            // colWidth
            // 
            this.colWidth.Text = "Largeur";
            this.colWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colWidth.Width = 80;
            // 
            // colHeight
            // 
            this.colHeight.Text = "Hauteur";
            this.colHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colHeight.Width = 80;
            // 
            // picTexture
            // 
            this.picTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picTexture.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picTexture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTexture.Location = new System.Drawing.Point(12, 38);
            this.picTexture.Name = "picTexture";
            this.picTexture.Size = new System.Drawing.Size(289, 300);
            this.picTexture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picTexture.TabIndex = 17;
            this.picTexture.TabStop = false;
            this.picTexture.Paint += new System.Windows.Forms.PaintEventHandler(this.picTexture_Paint);
            // 
            // lblTexture
            // 
            this.lblTexture.AutoSize = true;
            this.lblTexture.Location = new System.Drawing.Point(50, 14);
            this.lblTexture.Name = "lblTexture";
            this.lblTexture.Size = new System.Drawing.Size(43, 13);
            this.lblTexture.TabIndex = 18;
            this.lblTexture.Text = "Texture";
            // 
            // cmdTexture
            // 
            this.cmdTexture.Location = new System.Drawing.Point(11, 9);
            this.cmdTexture.Name = "cmdTexture";
            this.cmdTexture.Size = new System.Drawing.Size(33, 23);
            this.cmdTexture.TabIndex = 0;
            this.cmdTexture.Text = "...";
            this.tltMain.SetToolTip(this.cmdTexture, "Changer la texture source");
            this.cmdTexture.UseVisualStyleBackColor = true;
            this.cmdTexture.Click += new System.EventHandler(this.cmdTexture_Click);
            // 
            // lblApercu
            // 
            this.lblApercu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblApercu.AutoSize = true;
            this.lblApercu.Location = new System.Drawing.Point(351, 14);
            this.lblApercu.Name = "lblApercu";
            this.lblApercu.Size = new System.Drawing.Size(67, 13);
            this.lblApercu.TabIndex = 20;
            this.lblApercu.Text = "Aperçu zone";
            // 
            // cmdColor
            // 
            this.cmdColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdColor.Image = global::SpriteAnimator.Properties.Resources.Photos;
            this.cmdColor.Location = new System.Drawing.Point(701, 344);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new System.Drawing.Size(32, 32);
            this.cmdColor.TabIndex = 5;
            this.tltMain.SetToolTip(this.cmdColor, "Changer la couleur de fond");
            this.cmdColor.UseVisualStyleBackColor = true;
            this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // dlgColor
            // 
            this.dlgColor.FullOpen = true;
            // 
            // cmdReload
            // 
            this.cmdReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReload.Image = global::SpriteAnimator.Properties.Resources.Reload;
            this.cmdReload.Location = new System.Drawing.Point(663, 344);
            this.cmdReload.Name = "cmdReload";
            this.cmdReload.Size = new System.Drawing.Size(32, 32);
            this.cmdReload.TabIndex = 4;
            this.tltMain.SetToolTip(this.cmdReload, "Réinitialiser la couleur de fond");
            this.cmdReload.UseVisualStyleBackColor = true;
            this.cmdReload.Click += new System.EventHandler(this.cmdReload_Click);
            // 
            // frmZoneTexture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 585);
            this.Controls.Add(this.cmdReload);
            this.Controls.Add(this.cmdColor);
            this.Controls.Add(this.lblApercu);
            this.Controls.Add(this.cmdTexture);
            this.Controls.Add(this.lblTexture);
            this.Controls.Add(this.picTexture);
            this.Controls.Add(this.chkCadre);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lstFrames);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmZoneTexture";
            this.Text = "frmZoneTexture";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZoneTexture_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTexture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// True when there are unsaved changes. It drives the "(Modifié)" title suffix and the
        /// prompt on close.
        /// </summary>
        private bool m_bSave;

        /// <summary>
        /// The model being edited. Its Texture is a separate clone from picTexture.Image, and its
        /// Zones match the list only after RefreshZone.
        /// </summary>
        private SpriteAnimator.Classes.Textures m_oZones;

        /// <summary>
        /// Container that owns tltMain and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.CheckBox chkCadre;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        /// <summary>
        /// Holds the working zones. Each item's Tag is a Rectangle, and sub-items 1 to 4 hold X, Y,
        /// Width and Height.
        /// </summary>
        private System.Windows.Forms.ListView lstFrames;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colSizeX;
        private System.Windows.Forms.ColumnHeader colSizeY;
        private System.Windows.Forms.ColumnHeader colWidth;
        private System.Windows.Forms.ColumnHeader colHeight;
        /// <summary>
        /// Its image is drawn by picTexture_Paint, scaled down to fit and centred.
        /// </summary>
        private System.Windows.Forms.PictureBox picTexture;
        private System.Windows.Forms.Label lblTexture;
        private System.Windows.Forms.Button cmdTexture;
        private System.Windows.Forms.Label lblApercu;
        private System.Windows.Forms.Button cmdColor;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.Button cmdReload;
        private System.Windows.Forms.ToolTip tltMain;
    }
}
