namespace SpriteAnimator
{
  partial class frmMain
  {
    /// <summary>
    /// Conteneur des composants
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Libère les ressources utilisées
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initialisation des composants
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.mnuMainStrip = new System.Windows.Forms.MenuStrip();
      this.mnuFichier = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierNouveau = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierOuvrir = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFichierEnregistrer = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierEnregistrerSous = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFichierOption = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFichierSep3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFichierQuitter = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSprite = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSpriteTexture = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSpriteFrames = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSpriteAnimations = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpPropos = new System.Windows.Forms.ToolStripMenuItem();
      this.tstMainStrip = new System.Windows.Forms.ToolStrip();
      this.mnuBoucle = new System.Windows.Forms.ToolStripDropDownButton();
      this.mnuBoucleOn = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuBoucleOff = new System.Windows.Forms.ToolStripMenuItem();
      this.sepBar1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuZoom = new System.Windows.Forms.ToolStripDropDownButton();
      this.mnuZoom300 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom250 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom200 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom175 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom150 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom125 = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuZoom100 = new System.Windows.Forms.ToolStripMenuItem();
      this.sepBar2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuBackground = new System.Windows.Forms.ToolStripDropDownButton();
      this.mnuColorInit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuColorChange = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.cmdBegin = new System.Windows.Forms.ToolStripButton();
      this.cmdLast = new System.Windows.Forms.ToolStripButton();
      this.cmdStop = new System.Windows.Forms.ToolStripButton();
      this.cmdPlay = new System.Windows.Forms.ToolStripButton();
      this.cmdNext = new System.Windows.Forms.ToolStripButton();
      this.cmdEnd = new System.Windows.Forms.ToolStripButton();
      this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
      this.dlgColor = new System.Windows.Forms.ColorDialog();
      this.mnuMainStrip.SuspendLayout();
      this.tstMainStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // mnuMainStrip
      // 
      this.mnuMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichier,
            this.mnuSprite,
            this.mnuHelp});
      this.mnuMainStrip.Location = new System.Drawing.Point(0, 0);
      this.mnuMainStrip.Name = "mnuMainStrip";
      this.mnuMainStrip.Size = new System.Drawing.Size(1143, 24);
      this.mnuMainStrip.TabIndex = 1;
      this.mnuMainStrip.Text = "menuStrip1";
      // 
      // mnuFichier
      // 
      this.mnuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichierNouveau,
            this.mnuFichierOuvrir,
            this.mnuFichierSep1,
            this.mnuFichierEnregistrer,
            this.mnuFichierEnregistrerSous,
            this.mnuFichierSep2,
            this.mnuFichierOption,
            this.mnuFichierSep3,
            this.mnuFichierQuitter});
      this.mnuFichier.Name = "mnuFichier";
      this.mnuFichier.Size = new System.Drawing.Size(54, 20);
      this.mnuFichier.Text = "&Fichier";
      // 
      // mnuFichierNouveau
      // 
      this.mnuFichierNouveau.Name = "mnuFichierNouveau";
      this.mnuFichierNouveau.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierNouveau.Text = "&Nouveau";
      this.mnuFichierNouveau.Click += new System.EventHandler(this.mnuFichierNouveau_Click);
      // 
      // mnuFichierOuvrir
      // 
      this.mnuFichierOuvrir.Name = "mnuFichierOuvrir";
      this.mnuFichierOuvrir.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierOuvrir.Text = "&Ouvrir";
      this.mnuFichierOuvrir.Click += new System.EventHandler(this.mnuFichierOuvrir_Click);
      // 
      // mnuFichierSep1
      // 
      this.mnuFichierSep1.Name = "mnuFichierSep1";
      this.mnuFichierSep1.Size = new System.Drawing.Size(163, 6);
      // 
      // mnuFichierEnregistrer
      // 
      this.mnuFichierEnregistrer.Enabled = false;
      this.mnuFichierEnregistrer.Name = "mnuFichierEnregistrer";
      this.mnuFichierEnregistrer.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierEnregistrer.Text = "&Enregistrer";
      this.mnuFichierEnregistrer.Click += new System.EventHandler(this.mnuFichierEnregistrer_Click);
      // 
      // mnuFichierEnregistrerSous
      // 
      this.mnuFichierEnregistrerSous.Enabled = false;
      this.mnuFichierEnregistrerSous.Name = "mnuFichierEnregistrerSous";
      this.mnuFichierEnregistrerSous.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierEnregistrerSous.Text = "Enregistrer &sous...";
      this.mnuFichierEnregistrerSous.Click += new System.EventHandler(this.mnuFichierEnregistrerSous_Click);
      // 
      // mnuFichierSep2
      // 
      this.mnuFichierSep2.Name = "mnuFichierSep2";
      this.mnuFichierSep2.Size = new System.Drawing.Size(163, 6);
      // 
      // mnuFichierOption
      // 
      this.mnuFichierOption.Name = "mnuFichierOption";
      this.mnuFichierOption.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierOption.Text = "Options";
      this.mnuFichierOption.Click += new System.EventHandler(this.mnuFichierOption_Click);
      // 
      // mnuFichierSep3
      // 
      this.mnuFichierSep3.Name = "mnuFichierSep3";
      this.mnuFichierSep3.Size = new System.Drawing.Size(163, 6);
      // 
      // mnuFichierQuitter
      // 
      this.mnuFichierQuitter.Name = "mnuFichierQuitter";
      this.mnuFichierQuitter.Size = new System.Drawing.Size(166, 22);
      this.mnuFichierQuitter.Text = "&Quitter";
      this.mnuFichierQuitter.Click += new System.EventHandler(this.mnuFichierQuitter_Click);
      // 
      // mnuSprite
      // 
      this.mnuSprite.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSpriteTexture,
            this.mnuSpriteFrames,
            this.mnuSpriteAnimations});
      this.mnuSprite.Name = "mnuSprite";
      this.mnuSprite.Size = new System.Drawing.Size(49, 20);
      this.mnuSprite.Text = "&Sprite";
      this.mnuSprite.Visible = false;
      // 
      // mnuSpriteTexture
      // 
      this.mnuSpriteTexture.Name = "mnuSpriteTexture";
      this.mnuSpriteTexture.Size = new System.Drawing.Size(135, 22);
      this.mnuSpriteTexture.Text = "Texture";
      this.mnuSpriteTexture.Click += new System.EventHandler(this.mnuSpriteTexture_Click);
      // 
      // mnuSpriteFrames
      // 
      this.mnuSpriteFrames.Name = "mnuSpriteFrames";
      this.mnuSpriteFrames.Size = new System.Drawing.Size(135, 22);
      this.mnuSpriteFrames.Text = "&Frames";
      this.mnuSpriteFrames.Click += new System.EventHandler(this.mnuSpriteFrames_Click);
      // 
      // mnuSpriteAnimations
      // 
      this.mnuSpriteAnimations.Name = "mnuSpriteAnimations";
      this.mnuSpriteAnimations.Size = new System.Drawing.Size(135, 22);
      this.mnuSpriteAnimations.Text = "&Animations";
      this.mnuSpriteAnimations.Click += new System.EventHandler(this.mnuSpriteAnimations_Click);
      // 
      // mnuHelp
      // 
      this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpPropos});
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new System.Drawing.Size(24, 20);
      this.mnuHelp.Text = "&?";
      // 
      // mnuHelpPropos
      // 
      this.mnuHelpPropos.Name = "mnuHelpPropos";
      this.mnuHelpPropos.Size = new System.Drawing.Size(131, 22);
      this.mnuHelpPropos.Text = "&A propos...";
      this.mnuHelpPropos.Click += new System.EventHandler(this.mnuHelpPropos_Click);
      // 
      // tstMainStrip
      // 
      this.tstMainStrip.Dock = System.Windows.Forms.DockStyle.Right;
      this.tstMainStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.tstMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBoucle,
            this.sepBar1,
            this.mnuZoom,
            this.sepBar2,
            this.mnuBackground,
            this.toolStripSeparator1,
            this.cmdBegin,
            this.cmdLast,
            this.cmdStop,
            this.cmdPlay,
            this.cmdNext,
            this.cmdEnd});
      this.tstMainStrip.Location = new System.Drawing.Point(1097, 24);
      this.tstMainStrip.Name = "tstMainStrip";
      this.tstMainStrip.Size = new System.Drawing.Size(46, 745);
      this.tstMainStrip.TabIndex = 3;
      this.tstMainStrip.Text = "toolStrip1";
      // 
      // mnuBoucle
      // 
      this.mnuBoucle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.mnuBoucle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBoucleOn,
            this.mnuBoucleOff});
      this.mnuBoucle.Image = global::SpriteAnimator.Properties.Resources.Reload;
      this.mnuBoucle.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.mnuBoucle.Name = "mnuBoucle";
      this.mnuBoucle.Size = new System.Drawing.Size(43, 36);
      this.mnuBoucle.ToolTipText = "Définir le mode boucle";
      // 
      // mnuBoucleOn
      // 
      this.mnuBoucleOn.Name = "mnuBoucleOn";
      this.mnuBoucleOn.Size = new System.Drawing.Size(139, 22);
      this.mnuBoucleOn.Text = "&Avec boucle";
      this.mnuBoucleOn.Click += new System.EventHandler(this.mnuBoucleOn_Click);
      // 
      // mnuBoucleOff
      // 
      this.mnuBoucleOff.Name = "mnuBoucleOff";
      this.mnuBoucleOff.Size = new System.Drawing.Size(139, 22);
      this.mnuBoucleOff.Text = "&Sans boucle";
      this.mnuBoucleOff.Click += new System.EventHandler(this.mnuBoucleOff_Click);
      // 
      // sepBar1
      // 
      this.sepBar1.Name = "sepBar1";
      this.sepBar1.Size = new System.Drawing.Size(43, 6);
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
      this.mnuZoom.Size = new System.Drawing.Size(43, 36);
      this.mnuZoom.ToolTipText = "Définir le zoom sur une frame";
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
      this.mnuZoom100.Name = "mnuZoom100";
      this.mnuZoom100.Size = new System.Drawing.Size(102, 22);
      this.mnuZoom100.Text = "100%";
      this.mnuZoom100.Click += new System.EventHandler(this.mnuZoom100_Click);
      // 
      // sepBar2
      // 
      this.sepBar2.Name = "sepBar2";
      this.sepBar2.Size = new System.Drawing.Size(43, 6);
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
      this.mnuBackground.Size = new System.Drawing.Size(43, 36);
      this.mnuBackground.ToolTipText = "Définir la couleur de fond";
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
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(43, 6);
      // 
      // cmdBegin
      // 
      this.cmdBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdBegin.Image = global::SpriteAnimator.Properties.Resources.Begin;
      this.cmdBegin.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdBegin.Name = "cmdBegin";
      this.cmdBegin.Size = new System.Drawing.Size(43, 36);
      this.cmdBegin.ToolTipText = "Allez à la première frame";
      this.cmdBegin.Click += new System.EventHandler(this.cmdBegin_Click);
      // 
      // cmdLast
      // 
      this.cmdLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdLast.Image = global::SpriteAnimator.Properties.Resources.Last;
      this.cmdLast.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdLast.Name = "cmdLast";
      this.cmdLast.Size = new System.Drawing.Size(43, 36);
      this.cmdLast.ToolTipText = "Allez à la frame précédente";
      this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
      // 
      // cmdStop
      // 
      this.cmdStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdStop.Image = global::SpriteAnimator.Properties.Resources.Stop;
      this.cmdStop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdStop.Name = "cmdStop";
      this.cmdStop.Size = new System.Drawing.Size(43, 36);
      this.cmdStop.ToolTipText = "Arrêter l'animation";
      this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
      // 
      // cmdPlay
      // 
      this.cmdPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdPlay.Image = global::SpriteAnimator.Properties.Resources.Play;
      this.cmdPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdPlay.Name = "cmdPlay";
      this.cmdPlay.Size = new System.Drawing.Size(43, 36);
      this.cmdPlay.ToolTipText = "Lancer l'animation";
      this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
      // 
      // cmdNext
      // 
      this.cmdNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdNext.Image = global::SpriteAnimator.Properties.Resources.Next;
      this.cmdNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdNext.Name = "cmdNext";
      this.cmdNext.Size = new System.Drawing.Size(43, 36);
      this.cmdNext.ToolTipText = "Allez à la frame suivante";
      this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
      // 
      // cmdEnd
      // 
      this.cmdEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cmdEnd.Image = global::SpriteAnimator.Properties.Resources.End;
      this.cmdEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.cmdEnd.Name = "cmdEnd";
      this.cmdEnd.Size = new System.Drawing.Size(43, 36);
      this.cmdEnd.ToolTipText = "Allez à la dernière frame";
      this.cmdEnd.Click += new System.EventHandler(this.cmdEnd_Click);
      // 
      // dlgOpen
      // 
      this.dlgOpen.DefaultExt = "n2d";
      this.dlgOpen.Filter = "Tous fichiers (*.n2d, *.n2t)|*.n2d; *.n2t|Fichier sprite (*.n2d)|*.n2d|Fichier zone (*.n2t)|*.n2t";
      this.dlgOpen.Title = "Ouvrir un sprite...";
      // 
      // dlgColor
      // 
      this.dlgColor.FullOpen = true;
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1143, 769);
      this.Controls.Add(this.tstMainStrip);
      this.Controls.Add(this.mnuMainStrip);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MainMenuStrip = this.mnuMainStrip;
      this.Name = "frmMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Sprite Animator";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.mnuMainStrip.ResumeLayout(false);
      this.mnuMainStrip.PerformLayout();
      this.tstMainStrip.ResumeLayout(false);
      this.tstMainStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.MenuStrip mnuMainStrip;
    private System.Windows.Forms.ToolStripMenuItem mnuFichier;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierOuvrir;
    private System.Windows.Forms.ToolStripSeparator mnuFichierSep1;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierEnregistrer;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierEnregistrerSous;
    private System.Windows.Forms.ToolStripSeparator mnuFichierSep3;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierQuitter;
    private System.Windows.Forms.ToolStripMenuItem mnuSprite;
    private System.Windows.Forms.ToolStripMenuItem mnuSpriteFrames;
    private System.Windows.Forms.ToolStripMenuItem mnuSpriteAnimations;
    private System.Windows.Forms.ToolStripMenuItem mnuHelp;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpPropos;
    private System.Windows.Forms.ToolStrip tstMainStrip;
    private System.Windows.Forms.ToolStripButton cmdBegin;
    private System.Windows.Forms.ToolStripButton cmdLast;
    private System.Windows.Forms.ToolStripButton cmdPlay;
    private System.Windows.Forms.ToolStripButton cmdStop;
    private System.Windows.Forms.ToolStripButton cmdEnd;
    private System.Windows.Forms.ToolStripButton cmdNext;
    private System.Windows.Forms.ToolStripSeparator sepBar1;
    private System.Windows.Forms.ToolStripDropDownButton mnuBoucle;
    private System.Windows.Forms.ToolStripMenuItem mnuBoucleOn;
    private System.Windows.Forms.ToolStripMenuItem mnuBoucleOff;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierNouveau;
    private System.Windows.Forms.ToolStripSeparator mnuFichierSep2;
    private System.Windows.Forms.ToolStripSeparator sepBar2;
    private System.Windows.Forms.ToolStripMenuItem mnuSpriteTexture;
    private System.Windows.Forms.OpenFileDialog dlgOpen;
    private System.Windows.Forms.ToolStripDropDownButton mnuZoom;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom300;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom250;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom200;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom175;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom150;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom125;
    private System.Windows.Forms.ToolStripMenuItem mnuZoom100;
    private System.Windows.Forms.ToolStripDropDownButton mnuBackground;
    private System.Windows.Forms.ToolStripMenuItem mnuColorInit;
    private System.Windows.Forms.ToolStripMenuItem mnuColorChange;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ColorDialog dlgColor;
    private System.Windows.Forms.ToolStripMenuItem mnuFichierOption;
  }
}
