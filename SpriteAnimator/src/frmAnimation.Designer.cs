using System.Windows.Forms;
using System;
using SpriteAnimator.Properties;
namespace SpriteAnimator
{
    partial class frmAnimation
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnimation));
            this.chkCadre = new System.Windows.Forms.CheckBox();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.lstFrames = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colSizeX = new System.Windows.Forms.ColumnHeader();
            this.colSizeY = new System.Windows.Forms.ColumnHeader();
            this.colWidth = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.lblFrames = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.gbxInformation = new System.Windows.Forms.GroupBox();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.rbListe = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.picAnimation = new SpriteAnimator.Controls.usrAnimation();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdPrevious = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.lblFrame = new System.Windows.Forms.Label();
            this.lblFrameLib = new System.Windows.Forms.Label();
            this.txtIdent = new System.Windows.Forms.TextBox();
            this.lblIdentLib = new System.Windows.Forms.Label();
            this.gbxAnimation = new System.Windows.Forms.GroupBox();
            this.txtInfoAnim = new System.Windows.Forms.RichTextBox();
            this.cmdCreer = new System.Windows.Forms.Button();
            this.cmdModifier = new System.Windows.Forms.Button();
            this.cmdSupprimer = new System.Windows.Forms.Button();
            this.lstAnim = new System.Windows.Forms.ListBox();
            this.cmdFermer = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.tltMain = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.gbxInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).BeginInit();
            this.gbxAnimation.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCadre
            // 
            this.chkCadre.AutoSize = true;
            this.chkCadre.Checked = true;
            this.chkCadre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCadre.Location = new System.Drawing.Point(401, 12);
            this.chkCadre.Name = "chkCadre";
            this.chkCadre.Size = new System.Drawing.Size(101, 17);
            this.chkCadre.TabIndex = 1;
            this.chkCadre.Text = "Cadre délimiteur";
            this.chkCadre.UseVisualStyleBackColor = true;
            this.chkCadre.CheckedChanged += new System.EventHandler(this.chkCadre_CheckedChanged);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(401, 35);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(257, 257);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPreview.TabIndex = 13;
            this.picPreview.TabStop = false;
            // 
            // lstFrames
            // 
            this.lstFrames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNumber,
            this.colSizeX,
            this.colSizeY,
            this.colWidth,
            this.colHeight});
            this.lstFrames.FullRowSelect = true;
            this.lstFrames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFrames.HideSelection = false;
            this.lstFrames.Location = new System.Drawing.Point(11, 35);
            this.lstFrames.MultiSelect = false;
            this.lstFrames.Name = "lstFrames";
            this.lstFrames.Size = new System.Drawing.Size(384, 257);
            this.lstFrames.TabIndex = 0;
            this.lstFrames.UseCompatibleStateImageBehavior = false;
            this.lstFrames.View = System.Windows.Forms.View.Details;
            this.lstFrames.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFrames_MouseDoubleClick);
            this.lstFrames.SelectedIndexChanged += new System.EventHandler(this.lstFrames_SelectedIndexChanged);
            // 
            // colNumber
            // 
            this.colNumber.Text = "#";
            this.colNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colNumber.Width = 40;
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
            // lblFrames
            // 
            this.lblFrames.AutoSize = true;
            this.lblFrames.Location = new System.Drawing.Point(12, 13);
            this.lblFrames.Name = "lblFrames";
            this.lblFrames.Size = new System.Drawing.Size(41, 13);
            this.lblFrames.TabIndex = 15;
            this.lblFrames.Text = "Frames";
            // 
            // lblInformation
            // 
            this.lblInformation.Location = new System.Drawing.Point(59, 13);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(336, 13);
            this.lblInformation.TabIndex = 16;
            this.lblInformation.Text = "Information...";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxInformation
            // 
            this.gbxInformation.Controls.Add(this.rbRange);
            this.gbxInformation.Controls.Add(this.rbListe);
            this.gbxInformation.Controls.Add(this.label1);
            this.gbxInformation.Controls.Add(this.cmdAdd);
            this.gbxInformation.Controls.Add(this.cmdRemove);
            this.gbxInformation.Controls.Add(this.picAnimation);
            this.gbxInformation.Controls.Add(this.cmdNext);
            this.gbxInformation.Controls.Add(this.cmdPrevious);
            this.gbxInformation.Controls.Add(this.cmdSave);
            this.gbxInformation.Controls.Add(this.lblFrame);
            this.gbxInformation.Controls.Add(this.lblFrameLib);
            this.gbxInformation.Controls.Add(this.txtIdent);
            this.gbxInformation.Controls.Add(this.lblIdentLib);
            this.gbxInformation.Enabled = false;
            this.gbxInformation.Location = new System.Drawing.Point(15, 298);
            this.gbxInformation.Name = "gbxInformation";
            this.gbxInformation.Size = new System.Drawing.Size(992, 219);
            this.gbxInformation.TabIndex = 9;
            this.gbxInformation.TabStop = false;
            this.gbxInformation.Text = "Informations";
            // 
            // rbRange
            // 
            this.rbRange.AutoSize = true;
            this.rbRange.Location = new System.Drawing.Point(327, 27);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(57, 17);
            this.rbRange.TabIndex = 18;
            this.rbRange.Text = "Range";
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // rbListe
            // 
            this.rbListe.AutoSize = true;
            this.rbListe.Checked = true;
            this.rbListe.Location = new System.Drawing.Point(274, 27);
            this.rbListe.Name = "rbListe";
            this.rbListe.Size = new System.Drawing.Size(47, 17);
            this.rbListe.TabIndex = 17;
            this.rbListe.TabStop = true;
            this.rbListe.Text = "Liste";
            this.rbListe.UseVisualStyleBackColor = true;
            this.rbListe.CheckedChanged += new System.EventHandler(this.rbListe_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Type :";
            // 
            // cmdAdd
            // 
            this.cmdAdd.Image = global::SpriteAnimator.Properties.Resources.Add;
            this.cmdAdd.Location = new System.Drawing.Point(894, 13);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(32, 32);
            this.cmdAdd.TabIndex = 12;
            this.tltMain.SetToolTip(this.cmdAdd, "Ajouter une frame à l\'animation");
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Enabled = false;
            this.cmdRemove.Image = global::SpriteAnimator.Properties.Resources.Supprimer;
            this.cmdRemove.Location = new System.Drawing.Point(932, 13);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(32, 32);
            this.cmdRemove.TabIndex = 13;
            this.tltMain.SetToolTip(this.cmdRemove, "Supprimer une frame de l\'animation");
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // picAnimation
            // 
            this.picAnimation.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picAnimation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAnimation.Frames = ((System.Collections.Generic.List<System.Drawing.Rectangle>)(resources.GetObject("picAnimation.Frames")));
            this.picAnimation.Location = new System.Drawing.Point(28, 50);
            this.picAnimation.Name = "picAnimation";
            this.picAnimation.SelectedIndex = -1;
            this.picAnimation.Size = new System.Drawing.Size(936, 163);
            this.picAnimation.TabIndex = 7;
            this.picAnimation.TabStop = false;
            this.picAnimation.Texture = null;
            this.picAnimation.ToSave = false;
            this.picAnimation.Modified += new System.EventHandler(this.picAnimation_Modified);
            this.picAnimation.ControlPageChange += new System.EventHandler<SpriteAnimator.Controls.ControlPageArgs>(this.picAnimation_ControlPageChange);
            this.picAnimation.SelectedIndexChange += new System.EventHandler(this.picAnimation_SelectedIndexChange);
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(970, 50);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(16, 163);
            this.cmdNext.TabIndex = 15;
            this.cmdNext.Text = ">";
            this.tltMain.SetToolTip(this.cmdNext, "Page suivante");
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrevious
            // 
            this.cmdPrevious.Location = new System.Drawing.Point(6, 50);
            this.cmdPrevious.Name = "cmdPrevious";
            this.cmdPrevious.Size = new System.Drawing.Size(16, 163);
            this.cmdPrevious.TabIndex = 14;
            this.cmdPrevious.Text = "<";
            this.tltMain.SetToolTip(this.cmdPrevious, "Page précédente");
            this.cmdPrevious.UseVisualStyleBackColor = true;
            this.cmdPrevious.Click += new System.EventHandler(this.cmdPrevious_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(390, 24);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 23);
            this.cmdSave.TabIndex = 11;
            this.cmdSave.Text = "&Sauvegarder";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // lblFrame
            // 
            this.lblFrame.Location = new System.Drawing.Point(787, 29);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(101, 13);
            this.lblFrame.TabIndex = 3;
            this.lblFrame.Text = "0";
            // 
            // lblFrameLib
            // 
            this.lblFrameLib.AutoSize = true;
            this.lblFrameLib.Location = new System.Drawing.Point(739, 29);
            this.lblFrameLib.Name = "lblFrameLib";
            this.lblFrameLib.Size = new System.Drawing.Size(42, 13);
            this.lblFrameLib.TabIndex = 2;
            this.lblFrameLib.Text = "Frame :";
            // 
            // txtIdent
            // 
            this.txtIdent.Location = new System.Drawing.Point(80, 24);
            this.txtIdent.Name = "txtIdent";
            this.txtIdent.Size = new System.Drawing.Size(145, 20);
            this.txtIdent.TabIndex = 10;
            this.txtIdent.TextChanged += new System.EventHandler(this.txtIdent_TextChanged);
            // 
            // lblIdentLib
            // 
            this.lblIdentLib.AutoSize = true;
            this.lblIdentLib.Location = new System.Drawing.Point(15, 27);
            this.lblIdentLib.Name = "lblIdentLib";
            this.lblIdentLib.Size = new System.Drawing.Size(59, 13);
            this.lblIdentLib.TabIndex = 0;
            this.lblIdentLib.Text = "Identifiant :";
            // 
            // gbxAnimation
            // 
            this.gbxAnimation.Controls.Add(this.txtInfoAnim);
            this.gbxAnimation.Controls.Add(this.cmdCreer);
            this.gbxAnimation.Controls.Add(this.cmdModifier);
            this.gbxAnimation.Controls.Add(this.cmdSupprimer);
            this.gbxAnimation.Controls.Add(this.lstAnim);
            this.gbxAnimation.Location = new System.Drawing.Point(664, 13);
            this.gbxAnimation.Name = "gbxAnimation";
            this.gbxAnimation.Size = new System.Drawing.Size(343, 279);
            this.gbxAnimation.TabIndex = 3;
            this.gbxAnimation.TabStop = false;
            this.gbxAnimation.Text = "Animations";
            // 
            // txtInfoAnim
            // 
            this.txtInfoAnim.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoAnim.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoAnim.Location = new System.Drawing.Point(6, 19);
            this.txtInfoAnim.Name = "txtInfoAnim";
            this.txtInfoAnim.Size = new System.Drawing.Size(179, 164);
            this.txtInfoAnim.TabIndex = 4;
            this.txtInfoAnim.Text = "";
            // 
            // cmdCreer
            // 
            this.cmdCreer.Location = new System.Drawing.Point(6, 189);
            this.cmdCreer.Name = "cmdCreer";
            this.cmdCreer.Size = new System.Drawing.Size(179, 23);
            this.cmdCreer.TabIndex = 5;
            this.cmdCreer.Text = "&Créer";
            this.cmdCreer.UseVisualStyleBackColor = true;
            this.cmdCreer.Click += new System.EventHandler(this.cmdCreer_Click);
            // 
            // cmdModifier
            // 
            this.cmdModifier.Enabled = false;
            this.cmdModifier.Location = new System.Drawing.Point(6, 218);
            this.cmdModifier.Name = "cmdModifier";
            this.cmdModifier.Size = new System.Drawing.Size(179, 23);
            this.cmdModifier.TabIndex = 6;
            this.cmdModifier.Text = "&Modifier";
            this.cmdModifier.UseVisualStyleBackColor = true;
            this.cmdModifier.Click += new System.EventHandler(this.cmdModifier_Click);
            // 
            // cmdSupprimer
            // 
            this.cmdSupprimer.Enabled = false;
            this.cmdSupprimer.Location = new System.Drawing.Point(6, 247);
            this.cmdSupprimer.Name = "cmdSupprimer";
            this.cmdSupprimer.Size = new System.Drawing.Size(179, 23);
            this.cmdSupprimer.TabIndex = 7;
            this.cmdSupprimer.Text = "&Supprimer";
            this.cmdSupprimer.UseVisualStyleBackColor = true;
            this.cmdSupprimer.Click += new System.EventHandler(this.cmdSupprimer_Click);
            // 
            // lstAnim
            // 
            this.lstAnim.FormattingEnabled = true;
            this.lstAnim.Location = new System.Drawing.Point(191, 19);
            this.lstAnim.Name = "lstAnim";
            this.lstAnim.Size = new System.Drawing.Size(146, 251);
            this.lstAnim.TabIndex = 8;
            this.lstAnim.SelectedIndexChanged += new System.EventHandler(this.lstAnim_SelectedIndexChanged);
            // 
            // cmdFermer
            // 
            this.cmdFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdFermer.Location = new System.Drawing.Point(922, 523);
            this.cmdFermer.Name = "cmdFermer";
            this.cmdFermer.Size = new System.Drawing.Size(85, 23);
            this.cmdFermer.TabIndex = 17;
            this.cmdFermer.Text = "&Fermer";
            this.cmdFermer.UseVisualStyleBackColor = true;
            this.cmdFermer.Click += new System.EventHandler(this.cmdFermer_Click);
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(15, 523);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(85, 23);
            this.cmdValider.TabIndex = 16;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            // 
            // frmAnimation
            // 
            this.AcceptButton = this.cmdValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdFermer;
            this.ClientSize = new System.Drawing.Size(1019, 553);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.cmdFermer);
            this.Controls.Add(this.gbxAnimation);
            this.Controls.Add(this.gbxInformation);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.lblFrames);
            this.Controls.Add(this.chkCadre);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.lstFrames);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnimation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Animations";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnimation_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.gbxInformation.ResumeLayout(false);
            this.gbxInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).EndInit();
            this.gbxAnimation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CheckBox chkCadre;
        private PictureBox picPreview;
        private ListView lstFrames;
        private ColumnHeader colNumber;
        private ColumnHeader colSizeX;
        private ColumnHeader colSizeY;
        private Label lblFrames;
        private Label lblInformation;
        private GroupBox gbxInformation;
        private GroupBox gbxAnimation;
        private RichTextBox txtInfoAnim;
        private Button cmdCreer;
        private Button cmdModifier;
        private Button cmdSupprimer;
        private ListBox lstAnim;
        private Label lblIdentLib;
        private ColumnHeader colWidth;
        private ColumnHeader colHeight;
        private Button cmdSave;
        private Label lblFrame;
        private Label lblFrameLib;
        private TextBox txtIdent;
        private Button cmdNext;
        private Button cmdPrevious;
        private Controls.usrAnimation picAnimation;
        private Button cmdAdd;
        private Button cmdRemove;
        private Button cmdFermer;
        private Button cmdValider;
        private RadioButton rbRange;
        private RadioButton rbListe;
        private Label label1;
        private ToolTip tltMain;
    }
}
