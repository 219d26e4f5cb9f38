namespace SpriteAnimator
{
    partial class frmFrames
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
            this.lstFrames = new System.Windows.Forms.ListView();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colSizeX = new System.Windows.Forms.ColumnHeader();
            this.colSizeY = new System.Windows.Forms.ColumnHeader();
            this.colWidth = new System.Windows.Forms.ColumnHeader();
            this.colHeight = new System.Windows.Forms.ColumnHeader();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdReload = new System.Windows.Forms.Button();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.chkCadre = new System.Windows.Forms.CheckBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.tltMain = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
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
            this.lstFrames.Location = new System.Drawing.Point(12, 43);
            this.lstFrames.MultiSelect = false;
            this.lstFrames.Name = "lstFrames";
            this.lstFrames.Size = new System.Drawing.Size(384, 362);
            this.lstFrames.TabIndex = 6;
            this.lstFrames.UseCompatibleStateImageBehavior = false;
            this.lstFrames.View = System.Windows.Forms.View.Details;
            this.lstFrames.SelectedIndexChanged += new System.EventHandler(this.lstFrames_SelectedIndexChanged);
            this.lstFrames.DoubleClick += new System.EventHandler(this.lstFrames_DoubleClick);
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
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(321, 411);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 8;
            this.cmdClose.Text = "&Annuler";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(12, 411);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(75, 23);
            this.cmdValider.TabIndex = 7;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            // 
            // cmdDown
            // 
            this.cmdDown.Image = global::SpriteAnimator.Properties.Resources.FlechePlus;
            this.cmdDown.Location = new System.Drawing.Point(364, 5);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(32, 32);
            this.cmdDown.TabIndex = 5;
            this.tltMain.SetToolTip(this.cmdDown, "Descendre une frame dans la liste");
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Image = global::SpriteAnimator.Properties.Resources.FlecheMoins;
            this.cmdUp.Location = new System.Drawing.Point(326, 5);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(32, 32);
            this.cmdUp.TabIndex = 4;
            this.tltMain.SetToolTip(this.cmdUp, "Monter une frame dans la liste");
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Image = global::SpriteAnimator.Properties.Resources.Supprimer;
            this.cmdRemove.Location = new System.Drawing.Point(50, 5);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(32, 32);
            this.cmdRemove.TabIndex = 2;
            this.tltMain.SetToolTip(this.cmdRemove, "Supprimer une frame");
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Image = global::SpriteAnimator.Properties.Resources.Add;
            this.cmdAdd.Location = new System.Drawing.Point(12, 5);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(32, 32);
            this.cmdAdd.TabIndex = 1;
            this.tltMain.SetToolTip(this.cmdAdd, "Ajouter une frame");
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdReload
            // 
            this.cmdReload.Image = global::SpriteAnimator.Properties.Resources.Reload;
            this.cmdReload.Location = new System.Drawing.Point(88, 5);
            this.cmdReload.Name = "cmdReload";
            this.cmdReload.Size = new System.Drawing.Size(32, 32);
            this.cmdReload.TabIndex = 3;
            this.tltMain.SetToolTip(this.cmdReload, "Restaurer les frames comme au premier chargement");
            this.cmdReload.UseVisualStyleBackColor = true;
            this.cmdReload.Click += new System.EventHandler(this.cmdReload_Click);
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.CornflowerBlue;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(402, 43);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(373, 362);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPreview.TabIndex = 9;
            this.picPreview.TabStop = false;
            // 
            // chkPreview
            // 
            this.chkPreview.AutoSize = true;
            this.chkPreview.Checked = true;
            this.chkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPreview.Location = new System.Drawing.Point(236, 20);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(84, 17);
            this.chkPreview.TabIndex = 10;
            this.chkPreview.Text = "Visualisation";
            this.tltMain.SetToolTip(this.chkPreview, "Afficher / Masquer la visualisation de la frame");
            this.chkPreview.UseVisualStyleBackColor = true;
            this.chkPreview.CheckedChanged += new System.EventHandler(this.chkPreview_CheckedChanged);
            // 
            // chkCadre
            // 
            this.chkCadre.AutoSize = true;
            this.chkCadre.Checked = true;
            this.chkCadre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCadre.Location = new System.Drawing.Point(402, 20);
            this.chkCadre.Name = "chkCadre";
            this.chkCadre.Size = new System.Drawing.Size(101, 17);
            this.chkCadre.TabIndex = 11;
            this.chkCadre.Text = "Cadre délimiteur";
            this.tltMain.SetToolTip(this.chkCadre, "Afficher / Masquer le cadre délimiteur de la frame");
            this.chkCadre.UseVisualStyleBackColor = true;
            this.chkCadre.CheckedChanged += new System.EventHandler(this.chkCadre_CheckedChanged);
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(402, 416);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(68, 13);
            this.lblInformation.TabIndex = 12;
            this.lblInformation.Text = "Information...";
            // 
            // frmFrames
            // 
            this.AcceptButton = this.cmdValider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(787, 443);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.chkCadre);
            this.Controls.Add(this.chkPreview);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.cmdReload);
            this.Controls.Add(this.cmdDown);
            this.Controls.Add(this.cmdUp);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.lstFrames);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmFrames";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frames";
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lstFrames;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colSizeX;
        private System.Windows.Forms.ColumnHeader colSizeY;
        private System.Windows.Forms.ColumnHeader colWidth;
        private System.Windows.Forms.ColumnHeader colHeight;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdValider;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdReload;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.CheckBox chkPreview;
        private System.Windows.Forms.CheckBox chkCadre;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.ToolTip tltMain;
    }
}
