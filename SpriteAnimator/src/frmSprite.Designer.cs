namespace SpriteAnimator
{
    partial class frmSprite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
              typeof(frmSprite));
            this.lblSequence = new System.Windows.Forms.ToolStripLabel();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspMain = new System.Windows.Forms.ToolStrip();
            this.cboAnimation = new System.Windows.Forms.ToolStripComboBox();
            this.lblInterval = new System.Windows.Forms.ToolStripLabel();
            this.txtInterval = new System.Windows.Forms.ToolStripTextBox();
            this.cmdDebut = new System.Windows.Forms.ToolStripButton();
            this.cmdPrecedent = new System.Windows.Forms.ToolStripButton();
            this.cmdStop = new System.Windows.Forms.ToolStripButton();
            this.cmdPlay = new System.Windows.Forms.ToolStripButton();
            this.cmdSuivant = new System.Windows.Forms.ToolStripButton();
            this.cmdFin = new System.Windows.Forms.ToolStripButton();
            this.cmdTexture = new System.Windows.Forms.ToolStripButton();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdFrames = new System.Windows.Forms.ToolStripButton();
            this.mnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAnimations = new System.Windows.Forms.ToolStripButton();
            this.lblModeBoucle = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCouleur = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.mnuLoop = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuLoopActif = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackground = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuColorInit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuColorChange = new System.Windows.Forms.ToolStripMenuItem();
            this.lblZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuZoom300 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom250 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom200 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom175 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom150 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom125 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.picSprite = new System.Windows.Forms.PictureBox();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.tmrMain = new System.Windows.Forms.Timer(this.components);
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tspMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSprite)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSequence
            // 
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Size = new System.Drawing.Size(58, 36);
            this.lblSequence.Text = "Sequence";
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(6, 39);
            // 
            // tspMain
            // 
            this.tspMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tspMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSequence,
            this.cboAnimation,
            this.lblInterval,
            this.txtInterval,
            this.cmdDebut,
            this.cmdPrecedent,
            this.cmdStop,
            this.cmdPlay,
            this.cmdSuivant,
            this.cmdFin,
            this.mnuSep1,
            this.cmdTexture,
            this.mnuSep2,
            this.cmdFrames,
            this.mnuSep3,
            this.cmdAnimations});
            this.tspMain.Location = new System.Drawing.Point(0, 0);
            this.tspMain.Name = "tspMain";
            this.tspMain.Size = new System.Drawing.Size(714, 39);
            this.tspMain.TabIndex = 0;
            this.tspMain.Text = "toolStrip1";
            // 
            // cboAnimation
            // 
            this.cboAnimation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAnimation.Name = "cboAnimation";
            this.cboAnimation.Size = new System.Drawing.Size(121, 39);
            this.cboAnimation.ToolTipText = "Sélectionnez la séquence d\'animation";
            this.cboAnimation.SelectedIndexChanged += new System.EventHandler(this.cboAnimation_SelectedIndexChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(73, 36);
            this.lblInterval.Text = "Interval (ms)";
            // 
            // txtInterval
            // 
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(40, 39);
            this.txtInterval.Text = "30";
            this.txtInterval.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInterval.ToolTipText = "Définit l\'interval de temps entre deux frames";
            this.txtInterval.TextChanged += new System.EventHandler(this.txtInterval_TextChanged);
            // 
            // cmdDebut
            // 
            this.cmdDebut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdDebut.Image = global::SpriteAnimator.Properties.Resources.Begin;
            this.cmdDebut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdDebut.Name = "cmdDebut";
            this.cmdDebut.Size = new System.Drawing.Size(36, 36);
            this.cmdDebut.Text = "toolStripButton1";
            this.cmdDebut.ToolTipText = "Allez sur la première frame";
            this.cmdDebut.Click += new System.EventHandler(this.cmdDebut_Click);
            // 
            // cmdPrecedent
            // 
            this.cmdPrecedent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdPrecedent.Image = global::SpriteAnimator.Properties.Resources.Last;
            this.cmdPrecedent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdPrecedent.Name = "cmdPrecedent";
            this.cmdPrecedent.Size = new System.Drawing.Size(36, 36);
            this.cmdPrecedent.Text = "toolStripButton2";
            this.cmdPrecedent.ToolTipText = "Allez à la frame précédente";
            this.cmdPrecedent.Click += new System.EventHandler(this.cmdPrecedent_Click);
            // 
            // cmdStop
            // 
            this.cmdStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdStop.Image = global::SpriteAnimator.Properties.Resources.Stop;
            this.cmdStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new System.Drawing.Size(36, 36);
            this.cmdStop.Text = "toolStripButton3";
            this.cmdStop.ToolTipText = "Stopper l\'animation";
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // cmdPlay
            // 
            this.cmdPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdPlay.Image = global::SpriteAnimator.Properties.Resources.Play;
            this.cmdPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdPlay.Name = "cmdPlay";
            this.cmdPlay.Size = new System.Drawing.Size(36, 36);
            this.cmdPlay.Text = "toolStripButton4";
            this.cmdPlay.ToolTipText = "Lancer l\'animation";
            this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
            // 
            // cmdSuivant
            // 
            this.cmdSuivant.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdSuivant.Image = global::SpriteAnimator.Properties.Resources.Next;
            this.cmdSuivant.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSuivant.Name = "cmdSuivant";
            this.cmdSuivant.Size = new System.Drawing.Size(36, 36);
            this.cmdSuivant.Text = "toolStripButton5";
            this.cmdSuivant.ToolTipText = "Allez à la frame suivante";
            this.cmdSuivant.Click += new System.EventHandler(this.cmdSuivant_Click);
            // 
            // cmdFin
            // 
            this.cmdFin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFin.Image = global::SpriteAnimator.Properties.Resources.End;
            this.cmdFin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFin.Name = "cmdFin";
            this.cmdFin.Size = new System.Drawing.Size(36, 36);
            this.cmdFin.Text = "toolStripButton6";
            this.cmdFin.ToolTipText = "Allez à la dernière frame";
            this.cmdFin.Click += new System.EventHandler(this.cmdFin_Click);
            // 
            // cmdTexture
            // 
            this.cmdTexture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdTexture.Image = ((System.Drawing.Image)(resources.GetObject("cmdTexture.Image")));
            this.cmdTexture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdTexture.Name = "cmdTexture";
            this.cmdTexture.Size = new System.Drawing.Size(50, 36);
            this.cmdTexture.Text = "Texture";
            this.cmdTexture.ToolTipText = "Définir la texture pour ce sprite";
            this.cmdTexture.Click += new System.EventHandler(this.cmdTexture_Click);
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(6, 39);
            // 
            // cmdFrames
            // 
            this.cmdFrames.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdFrames.Image = ((System.Drawing.Image)(resources.GetObject("cmdFrames.Image")));
            this.cmdFrames.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFrames.Name = "cmdFrames";
            this.cmdFrames.Size = new System.Drawing.Size(49, 36);
            this.cmdFrames.Text = "Frames";
            this.cmdFrames.ToolTipText = "Définir les frames du sprite";
            this.cmdFrames.Click += new System.EventHandler(this.cmdFrames_Click);
            // 
            // mnuSep3
            // 
            this.mnuSep3.Name = "mnuSep3";
            this.mnuSep3.Size = new System.Drawing.Size(6, 39);
            // 
            // cmdAnimations
            // 
            this.cmdAnimations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdAnimations.Image = ((System.Drawing.Image)(resources.GetObject("cmdAnimations.Image")));
            this.cmdAnimations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAnimations.Name = "cmdAnimations";
            this.cmdAnimations.Size = new System.Drawing.Size(72, 36);
            this.cmdAnimations.Text = "Animations";
            this.cmdAnimations.ToolTipText = "Définir les animations du sprite";
            this.cmdAnimations.Click += new System.EventHandler(this.cmdAnimations_Click);
            // 
            // lblModeBoucle
            // 
            this.lblModeBoucle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblModeBoucle.Name = "lblModeBoucle";
            this.lblModeBoucle.Size = new System.Drawing.Size(79, 17);
            this.lblModeBoucle.Text = "Mode boucle";
            // 
            // lblCouleur
            // 
            this.lblCouleur.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblCouleur.Name = "lblCouleur";
            this.lblCouleur.Size = new System.Drawing.Size(96, 17);
            this.lblCouleur.Text = "Couleur de fond";
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblModeBoucle,
            this.mnuLoop,
            this.lblCouleur,
            this.mnuBackground,
            this.lblZoom,
            this.mnuZoom});
            this.stsMain.Location = new System.Drawing.Point(0, 482);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(714, 22);
            this.stsMain.TabIndex = 1;
            // 
            // mnuLoop
            // 
            this.mnuLoop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuLoop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoopActif});
            this.mnuLoop.Image = global::SpriteAnimator.Properties.Resources.Reload;
            this.mnuLoop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuLoop.Name = "mnuLoop";
            this.mnuLoop.Size = new System.Drawing.Size(29, 20);
            this.mnuLoop.Text = "Inac";
            this.mnuLoop.ToolTipText = "Changer le mode lecture";
            // 
            // mnuLoopActif
            // 
            this.mnuLoopActif.Checked = true;
            this.mnuLoopActif.CheckOnClick = true;
            this.mnuLoopActif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuLoopActif.Name = "mnuLoopActif";
            this.mnuLoopActif.Size = new System.Drawing.Size(99, 22);
            this.mnuLoopActif.Text = "&Actif";
            this.mnuLoopActif.Click += new System.EventHandler(this.mnuLoopActif_Click);
            // 
            // mnuBackground
            // 
            this.mnuBackground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuColorInit,
            this.mnuColorChange});
            this.mnuBackground.Image = global::SpriteAnimator.Properties.Resources.Photos;
            this.mnuBackground.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuBackground.Name = "mnuBackground";
            this.mnuBackground.Size = new System.Drawing.Size(29, 20);
            this.mnuBackground.Text = "toolStripSplitButton2";
            this.mnuBackground.ToolTipText = "Définir le fond";
            // 
            // mnuColorInit
            // 
            this.mnuColorInit.Name = "mnuColorInit";
            this.mnuColorInit.Size = new System.Drawing.Size(134, 22);
            this.mnuColorInit.Text = "&Réinitialiser";
            this.mnuColorInit.Click += new System.EventHandler(this.mnuColorInit_Click);
            // 
            // mnuColorChange
            // 
            this.mnuColorChange.Name = "mnuColorChange";
            this.mnuColorChange.Size = new System.Drawing.Size(134, 22);
            this.mnuColorChange.Text = "&Changer";
            this.mnuColorChange.Click += new System.EventHandler(this.mnuColorChange_Click);
            // 
            // lblZoom
            // 
            this.lblZoom.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(39, 17);
            this.lblZoom.Text = "Zoom";
            // 
            // mnuZoom
            // 
            this.mnuZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuZoom300,
            this.mnuZoom250,
            this.mnuZoom200,
            this.mnuZoom175,
            this.mnuZoom150,
            this.mnuZoom125,
            this.mnuZoom100});
            this.mnuZoom.Image = global::SpriteAnimator.Properties.Resources.ZoomIn;
            this.mnuZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(29, 20);
            this.mnuZoom.Text = "toolStripDropDownButton1";
            this.mnuZoom.ToolTipText = "Définir le zoom d\'une frame";
            // 
            // mnuZoom300
            // 
            this.mnuZoom300.Name = "mnuZoom300";
            this.mnuZoom300.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom300.Text = "300%";
            this.mnuZoom300.Click += new System.EventHandler(this.mnuZoom300_Click);
            // 
            // mnuZoom250
            // 
            this.mnuZoom250.Name = "mnuZoom250";
            this.mnuZoom250.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom250.Text = "250%";
            this.mnuZoom250.Click += new System.EventHandler(this.mnuZoom250_Click);
            // 
            // mnuZoom200
            // 
            this.mnuZoom200.Name = "mnuZoom200";
            this.mnuZoom200.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom200.Text = "200%";
            this.mnuZoom200.Click += new System.EventHandler(this.mnuZoom200_Click);
            // 
            // mnuZoom175
            // 
            this.mnuZoom175.Name = "mnuZoom175";
            this.mnuZoom175.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom175.Text = "175%";
            this.mnuZoom175.Click += new System.EventHandler(this.mnuZoom175_Click);
            // 
            // mnuZoom150
            // 
            this.mnuZoom150.Name = "mnuZoom150";
            this.mnuZoom150.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom150.Text = "150%";
            this.mnuZoom150.Click += new System.EventHandler(this.mnuZoom150_Click);
            // 
            // mnuZoom125
            // 
            this.mnuZoom125.Name = "mnuZoom125";
            this.mnuZoom125.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom125.Text = "125%";
            this.mnuZoom125.Click += new System.EventHandler(this.mnuZoom125_Click);
            // 
            // mnuZoom100
            // 
            this.mnuZoom100.Checked = true;
            this.mnuZoom100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuZoom100.Name = "mnuZoom100";
            this.mnuZoom100.Size = new System.Drawing.Size(102, 22);
            this.mnuZoom100.Text = "100%";
            this.mnuZoom100.Click += new System.EventHandler(this.mnuZoom100_Click);
            // 
            // picSprite
            // 
            this.picSprite.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picSprite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSprite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSprite.Location = new System.Drawing.Point(0, 39);
            this.picSprite.Name = "picSprite";
            this.picSprite.Size = new System.Drawing.Size(714, 443);
            this.picSprite.TabIndex = 2;
            this.picSprite.TabStop = false;
            this.picSprite.Paint += new System.Windows.Forms.PaintEventHandler(this.picSprite_Paint);
            // 
            // dlgColor
            // 
            this.dlgColor.FullOpen = true;
            // 
            // tmrMain
            // 
            this.tmrMain.Interval = 30;
            this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "n2d";
            this.dlgSave.Filter = "Sprite 2D definition (*.n2d)|*.n2d";
            this.dlgSave.Title = "Enregistrer le sprite...";
            // 
            // frmSprite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 504);
            this.Controls.Add(this.picSprite);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.tspMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(730, 540);
            this.Name = "frmSprite";
            this.ShowInTaskbar = false;
            this.Text = "Sprite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSprite_FormClosing);
            this.Resize += new System.EventHandler(this.frmSprite_Resize);
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSprite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picSprite;
        private System.Windows.Forms.ToolStripLabel lblSequence;
        private System.Windows.Forms.ToolStripButton cmdDebut;
        private System.Windows.Forms.ToolStripButton cmdPrecedent;
        private System.Windows.Forms.ToolStripButton cmdStop;
        private System.Windows.Forms.ToolStripButton cmdPlay;
        private System.Windows.Forms.ToolStripButton cmdSuivant;
        private System.Windows.Forms.ToolStripButton cmdFin;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStrip tspMain;
        private System.Windows.Forms.ToolStripButton cmdTexture;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ToolStripButton cmdFrames;
        private System.Windows.Forms.ToolStripSeparator mnuSep3;
        private System.Windows.Forms.ToolStripButton cmdAnimations;
        private System.Windows.Forms.ToolStripComboBox cboAnimation;
        private System.Windows.Forms.ToolStripLabel lblInterval;
        private System.Windows.Forms.ToolStripTextBox txtInterval;
        private System.Windows.Forms.ToolStripStatusLabel lblModeBoucle;
        private System.Windows.Forms.ToolStripStatusLabel lblCouleur;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripDropDownButton mnuLoop;
        private System.Windows.Forms.ToolStripMenuItem mnuLoopActif;
        private System.Windows.Forms.ToolStripDropDownButton mnuBackground;
        private System.Windows.Forms.ToolStripMenuItem mnuColorInit;
        private System.Windows.Forms.ToolStripMenuItem mnuColorChange;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.Timer tmrMain;
        private System.Windows.Forms.ToolStripDropDownButton mnuZoom;
        private System.Windows.Forms.ToolStripStatusLabel lblZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom100;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom125;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom150;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom175;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom200;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom250;
        private System.Windows.Forms.ToolStripMenuItem mnuZoom300;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
