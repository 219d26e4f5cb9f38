namespace SpriteAnimator
{
    partial class frmOptions
    {
        #region Membres
        bool m_bToSave;
        #endregion

        #region Contrôles
        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.ColorDialog dlgColor;
        System.Windows.Forms.Button cmdCouleur;
        System.Windows.Forms.Label lblCouleur;
        System.Windows.Forms.Label lblCouleurLib;
        System.Windows.Forms.GroupBox gbxSprite;
        System.Windows.Forms.GroupBox gbxFrame;
        System.Windows.Forms.CheckBox chkPreview;
        System.Windows.Forms.CheckBox chkRectangle;
        System.Windows.Forms.Button cmdValider;
        System.Windows.Forms.Button cmdAnnuler;
        System.Windows.Forms.Button cmdDefaut;
        #endregion

        public frmOptions()
        {
            InitializeComponent();

            LoadSettings();
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_bToSave = false;
        }

        #region Méthode Disposed
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.cmdCouleur = new System.Windows.Forms.Button();
            this.lblCouleur = new System.Windows.Forms.Label();
            this.lblCouleurLib = new System.Windows.Forms.Label();
            this.gbxSprite = new System.Windows.Forms.GroupBox();
            this.gbxFrame = new System.Windows.Forms.GroupBox();
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.chkRectangle = new System.Windows.Forms.CheckBox();
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdDefaut = new System.Windows.Forms.Button();
            this.gbxSprite.SuspendLayout();
            this.gbxFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCouleur
            // 
            this.cmdCouleur.Location = new System.Drawing.Point(212, 20);
            this.cmdCouleur.Name = "cmdCouleur";
            this.cmdCouleur.Size = new System.Drawing.Size(27, 23);
            this.cmdCouleur.TabIndex = 4;
            this.cmdCouleur.Text = "...";
            this.cmdCouleur.UseVisualStyleBackColor = true;
            this.cmdCouleur.Click += new System.EventHandler(this.cmdCouleur_Click);
            // 
            // lblCouleur
            // 
            this.lblCouleur.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblCouleur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCouleur.Location = new System.Drawing.Point(151, 20);
            this.lblCouleur.Name = "lblCouleur";
            this.lblCouleur.Size = new System.Drawing.Size(55, 23);
            this.lblCouleur.TabIndex = 3;
            // 
            // lblCouleurLib
            // 
            this.lblCouleurLib.AutoSize = true;
            this.lblCouleurLib.Location = new System.Drawing.Point(6, 30);
            this.lblCouleurLib.Name = "lblCouleurLib";
            this.lblCouleurLib.Size = new System.Drawing.Size(139, 13);
            this.lblCouleurLib.TabIndex = 2;
            this.lblCouleurLib.Text = "Couleur de fond par défaut :";
            // 
            // gbxSprite
            // 
            this.gbxSprite.Controls.Add(this.lblCouleurLib);
            this.gbxSprite.Controls.Add(this.cmdCouleur);
            this.gbxSprite.Controls.Add(this.lblCouleur);
            this.gbxSprite.Location = new System.Drawing.Point(12, 10);
            this.gbxSprite.Name = "gbxSprite";
            this.gbxSprite.Size = new System.Drawing.Size(252, 68);
            this.gbxSprite.TabIndex = 1;
            this.gbxSprite.TabStop = false;
            this.gbxSprite.Text = "Sprite";
            // 
            // gbxFrame
            // 
            this.gbxFrame.Controls.Add(this.chkPreview);
            this.gbxFrame.Controls.Add(this.chkRectangle);
            this.gbxFrame.Location = new System.Drawing.Point(12, 84);
            this.gbxFrame.Name = "gbxFrame";
            this.gbxFrame.Size = new System.Drawing.Size(252, 68);
            this.gbxFrame.TabIndex = 5;
            this.gbxFrame.TabStop = false;
            this.gbxFrame.Text = "Frame";
            // 
            // chkPreview
            // 
            this.chkPreview.AutoSize = true;
            this.chkPreview.Location = new System.Drawing.Point(6, 19);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(202, 17);
            this.chkPreview.TabIndex = 6;
            this.chkPreview.Text = "Afficher la prévisualisation des frames";
            this.chkPreview.UseVisualStyleBackColor = true;
            this.chkPreview.CheckedChanged += new System.EventHandler(this.chkPreview_CheckedChanged);
            // 
            // chkRectangle
            // 
            this.chkRectangle.AutoSize = true;
            this.chkRectangle.Location = new System.Drawing.Point(6, 42);
            this.chkRectangle.Name = "chkRectangle";
            this.chkRectangle.Size = new System.Drawing.Size(173, 17);
            this.chkRectangle.TabIndex = 7;
            this.chkRectangle.Text = "Afficher le cadre de délimitation";
            this.chkRectangle.UseVisualStyleBackColor = true;
            this.chkRectangle.CheckedChanged += new System.EventHandler(this.chkRectangle_CheckedChanged);
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(12, 158);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(75, 23);
            this.cmdValider.TabIndex = 8;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnuler.Location = new System.Drawing.Point(189, 158);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnuler.TabIndex = 10;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            // 
            // cmdDefaut
            // 
            this.cmdDefaut.Location = new System.Drawing.Point(108, 158);
            this.cmdDefaut.Name = "cmdDefaut";
            this.cmdDefaut.Size = new System.Drawing.Size(75, 23);
            this.cmdDefaut.TabIndex = 9;
            this.cmdDefaut.Text = "&Défaut";
            this.cmdDefaut.UseVisualStyleBackColor = true;
            this.cmdDefaut.Click += new System.EventHandler(this.cmdDefaut_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.cmdValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnuler;
            this.ClientSize = new System.Drawing.Size(277, 193);
            this.Controls.Add(this.cmdDefaut);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.gbxFrame);
            this.Controls.Add(this.gbxSprite);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
            this.gbxSprite.ResumeLayout(false);
            this.gbxSprite.PerformLayout();
            this.gbxFrame.ResumeLayout(false);
            this.gbxFrame.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
