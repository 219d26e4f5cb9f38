/*
 * Dialog that edits one rectangle in a texture, either in four numeric fields or by dragging over
 * the texture drawn at full size. The fields are the only store of the rectangle: Frame reads
 * them, SetFrame clamps a rectangle into their ranges, and every value change repaints so the red
 * outline follows. OK is accepted only when the rectangle lies wholly inside the texture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpriteAnimator
{
    /// <summary>
    /// Édition d'un rectangle dans la texture : saisi par ses valeurs ou tracé à la souris, il est
    /// dessiné par-dessus la texture.
    /// </summary>
    public class frmFrameEdit : Form
    {
        private Image m_oTexture;
        private Point m_oDragStart;

        public frmFrameEdit(Rectangle? p_oFrame, Image p_oTexture, Color p_oBackColor)
        {
            this.InitializeComponent();
            this.m_oTexture = p_oTexture;
            this.picTexture.BackColor = p_oBackColor;
            this.picTexture.Size = p_oTexture.Size;
            // Limits are set before SetFrame so its clamping uses them: on a 64x32 texture X goes
            // up to 63, Y to 31, width to 64 and height to 32.
            this.numX.Maximum = p_oTexture.Width - 1;
            this.numY.Maximum = p_oTexture.Height - 1;
            this.numWidth.Maximum = p_oTexture.Width;
            this.numHeight.Maximum = p_oTexture.Height;
            // A null frame starts as the whole texture.
            Rectangle oFrame = p_oFrame ?? new Rectangle(0, 0, p_oTexture.Width, p_oTexture.Height);
            this.SetFrame(oFrame);
        }

        /// <summary>
        /// Le rectangle saisi.
        /// </summary>
        public Rectangle Frame
        {
            get { return new Rectangle((int)this.numX.Value, (int)this.numY.Value, (int)this.numWidth.Value, (int)this.numHeight.Value); }
        }

        private void SetFrame(Rectangle p_oFrame)
        {
            // NumericUpDown throws when Value is set outside Minimum..Maximum, hence the clamping;
            // a zero width from a click without movement becomes 1.
            this.numX.Value = Math.Max(this.numX.Minimum, Math.Min(this.numX.Maximum, p_oFrame.X));
            this.numY.Value = Math.Max(this.numY.Minimum, Math.Min(this.numY.Maximum, p_oFrame.Y));
            this.numWidth.Value = Math.Max(this.numWidth.Minimum, Math.Min(this.numWidth.Maximum, p_oFrame.Width));
            this.numHeight.Value = Math.Max(this.numHeight.Minimum, Math.Min(this.numHeight.Maximum, p_oFrame.Height));
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            this.picTexture.Invalidate();
        }

        private void picTexture_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_oDragStart = e.Location;
        }

        private void picTexture_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Picture box coordinates are texture pixels, since it has the texture's size;
                // pressing at (10,20) and moving to (4,30) gives X 4, Y 20, width 6, height 10.
                this.SetFrame(Rectangle.FromLTRB(Math.Min(this.m_oDragStart.X, e.X), Math.Min(this.m_oDragStart.Y, e.Y),
                                                 Math.Max(this.m_oDragStart.X, e.X), Math.Max(this.m_oDragStart.Y, e.Y)));
            }
        }

        private void picTexture_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.picTexture.BackColor);
            e.Graphics.DrawImage(this.m_oTexture, 0, 0, this.m_oTexture.Width, this.m_oTexture.Height);
            using (Pen oPen = new Pen(Color.Red))
            {
                Rectangle oFrame = this.Frame;
                // DrawRectangle spans width+1 pixels, so one is taken off to keep the outline on
                // the frame's own pixels.
                e.Graphics.DrawRectangle(oPen, oFrame.X, oFrame.Y, oFrame.Width - 1, oFrame.Height - 1);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            Rectangle oFrame = this.Frame;
            // Each field is clamped alone, so X 60 with width 10 on a 64-wide texture gives Right
            // 70 and is refused here.
            if (oFrame.Right > this.m_oTexture.Width || oFrame.Bottom > this.m_oTexture.Height)
            {
                MessageBox.Show(this, "La frame doit être entièrement dans la texture.", "Frame", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Places a label and a field in the row at p_iTop and wires the field to repaint the
        /// texture.
        /// </summary>
        private NumericUpDown AddField(string p_sLabel, int p_iTop)
        {
            Label oLabel = new Label();
            oLabel.Location = new Point(12, p_iTop + 2);
            oLabel.Size = new Size(60, 20);
            oLabel.Text = p_sLabel;
            NumericUpDown oField = new NumericUpDown();
            oField.Location = new Point(72, p_iTop);
            oField.Size = new Size(80, 20);
            oField.ValueChanged += new EventHandler(this.num_ValueChanged);
            this.Controls.Add(oLabel);
            this.Controls.Add(oField);
            return oField;
        }

        private void InitializeComponent()
        {
            this.pnlTexture = new System.Windows.Forms.Panel();
            this.picTexture = new System.Windows.Forms.PictureBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.numX = this.AddField("X :", 12);
            this.numY = this.AddField("Y :", 40);
            this.numWidth = this.AddField("Largeur :", 68);
            this.numHeight = this.AddField("Hauteur :", 96);
            this.numWidth.Minimum = 1;
            this.numHeight.Minimum = 1;
            this.pnlTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTexture.AutoScroll = true;
            this.pnlTexture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTexture.Location = new System.Drawing.Point(164, 12);
            this.pnlTexture.Size = new System.Drawing.Size(460, 380);
            this.pnlTexture.Controls.Add(this.picTexture);
            this.picTexture.Location = new System.Drawing.Point(0, 0);
            this.picTexture.Paint += new System.Windows.Forms.PaintEventHandler(this.picTexture_Paint);
            this.picTexture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTexture_MouseDown);
            this.picTexture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTexture_MouseMove);
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOk.Location = new System.Drawing.Point(12, 336);
            this.cmdOk.Size = new System.Drawing.Size(140, 25);
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(12, 367);
            this.cmdCancel.Size = new System.Drawing.Size(140, 25);
            this.cmdCancel.Text = "Annuler";
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(636, 404);
            this.Controls.Add(this.pnlTexture);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frame";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Panel pnlTexture;
        private System.Windows.Forms.PictureBox picTexture;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
    }
}
