using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SpriteAnimator.Controls
{
    /// <summary>
    /// Story board d'une animation : la bande de ses frames (des index dans Frames), dessinées
    /// depuis Texture, une page à la fois. En mode range, l'animation se définit par deux index,
    /// la première et la dernière frame, comme Sprite.Save l'écrit.
    /// </summary>
    public class usrAnimation : UserControl, ISupportInitialize
    {
        private const int CELL_MARGIN = 8;

        private bool m_bReDraw;
        private bool m_bRangeMode;
        private int m_iSelectedIndex;
        private int m_iFirstVisible;
        private List<int> m_oAnimation = new List<int>();

        /// <summary>
        /// Levé quand l'animation change (ajout, retrait, vidage, mode).
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Levé quand la frame sélectionnée change.
        /// </summary>
        public event EventHandler SelectedIndexChange;

        /// <summary>
        /// Levé quand la page affichée ou le nombre de pages change.
        /// </summary>
        public event EventHandler<ControlPageArgs> ControlPageChange;

        public usrAnimation()
        {
            m_bReDraw = true;
            m_bRangeMode = false;
            m_iSelectedIndex = -1;
            m_iFirstVisible = 0;
            Frames = new List<Rectangle>();
            DoubleBuffered = true;
        }

        #region Propriétés

        /// <summary>
        /// Index des frames de l'animation, dans l'ordre.
        /// </summary>
        [Browsable(false)]
        public List<int> Animation
        {
            get { return m_oAnimation; }
        }

        /// <summary>
        /// Rectangles des frames dans la texture.
        /// </summary>
        public List<Rectangle> Frames { get; set; }

        public bool RangeMode
        {
            get { return m_bRangeMode; }
            set
            {
                m_bRangeMode = value;
                OnModified();
            }
        }

        /// <summary>
        /// Suspend le dessin tant qu'il vaut false.
        /// </summary>
        [Browsable(false)]
        public bool ReDraw
        {
            get { return m_bReDraw; }
            set
            {
                m_bReDraw = value;
                if (m_bReDraw)
                    Invalidate();
            }
        }

        /// <summary>
        /// Position de la frame sélectionnée dans l'animation, -1 si aucune.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_iSelectedIndex; }
            set
            {
                m_iSelectedIndex = value;
                if (SelectedIndexChange != null)
                    SelectedIndexChange(this, EventArgs.Empty);
                Redraw();
            }
        }

        public Image Texture { get; set; }

        /// <summary>
        /// Vrai dès que l'animation a changé depuis sa dernière remise à false.
        /// </summary>
        public bool ToSave { get; set; }

        private int CellSize
        {
            get { return Math.Max(1, ClientSize.Height - 2 * CELL_MARGIN); }
        }

        private int PageSize
        {
            get { return Math.Max(1, (ClientSize.Width - CELL_MARGIN) / (CellSize + CELL_MARGIN)); }
        }

        #endregion

        #region Méthodes

        public void Add(int p_iFrame)
        {
            m_oAnimation.Add(p_iFrame);
            // The page holding the new frame is shown.
            m_iFirstVisible = (m_oAnimation.Count - 1) / PageSize * PageSize;
            OnModified();
            OnPageChange();
        }

        public void Clear()
        {
            m_oAnimation.Clear();
            m_iFirstVisible = 0;
            SelectedIndex = -1;
            OnModified();
            OnPageChange();
        }

        public void FrameNext()
        {
            if (m_iFirstVisible + PageSize < m_oAnimation.Count)
            {
                m_iFirstVisible += PageSize;
                OnPageChange();
            }
        }

        public void FramePrevious()
        {
            if (m_iFirstVisible > 0)
            {
                m_iFirstVisible = Math.Max(0, m_iFirstVisible - PageSize);
                OnPageChange();
            }
        }

        public void GoFirst()
        {
            m_iFirstVisible = 0;
            OnPageChange();
        }

        public void RemoveAt(int p_iIndex)
        {
            m_oAnimation.RemoveAt(p_iIndex);
            if (m_iFirstVisible > 0 && m_iFirstVisible >= m_oAnimation.Count)
            {
                m_iFirstVisible = Math.Max(0, m_iFirstVisible - PageSize);
            }
            SelectedIndex = -1;
            OnModified();
            OnPageChange();
        }

        /// <summary>
        /// Vérifie que l'animation peut être enregistrée ; sinon p_sMessage dit pourquoi.
        /// </summary>
        public bool Verify(ref string p_sMessage)
        {
            if (m_oAnimation.Count == 0)
            {
                p_sMessage = "L'animation doit contenir au moins une frame.";
                return false;
            }
            if (m_bRangeMode && m_oAnimation.Count != 2)
            {
                p_sMessage = "Une animation de type range se définit par deux frames : la première et la dernière.";
                return false;
            }
            if (m_bRangeMode && m_oAnimation[0] >= m_oAnimation[1])
            {
                p_sMessage = "La première frame du range doit précéder la dernière.";
                return false;
            }
            return true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnModified()
        {
            ToSave = true;
            if (Modified != null)
                Modified(this, EventArgs.Empty);
            Redraw();
        }

        private void OnPageChange()
        {
            if (ControlPageChange != null)
                ControlPageChange(this, new ControlPageArgs(m_iFirstVisible + PageSize < m_oAnimation.Count, m_iFirstVisible > 0));
            Redraw();
        }

        private void Redraw()
        {
            if (m_bReDraw)
                Invalidate();
        }

        private Rectangle CellBounds(int p_iPosition)
        {
            return new Rectangle(CELL_MARGIN + (p_iPosition - m_iFirstVisible) * (CellSize + CELL_MARGIN), CELL_MARGIN, CellSize, CellSize);
        }

        #endregion

        #region Évènements

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int iSelect = -1;
            for (int i = m_iFirstVisible; i < m_oAnimation.Count && i < m_iFirstVisible + PageSize; i++)
            {
                if (CellBounds(i).Contains(e.Location))
                    iSelect = i;
            }
            SelectedIndex = iSelect;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = m_iFirstVisible; i < m_oAnimation.Count && i < m_iFirstVisible + PageSize; i++)
            {
                Rectangle oCell = CellBounds(i);
                if (Texture != null && m_oAnimation[i] < Frames.Count)
                {
                    // The frame keeps its proportions inside the square cell.
                    Rectangle oFrame = Frames[m_oAnimation[i]];
                    float fRatio = Math.Min((float)oCell.Width / oFrame.Width, (float)oCell.Height / oFrame.Height);
                    SizeF oSize = new SizeF(oFrame.Width * fRatio, oFrame.Height * fRatio);
                    e.Graphics.DrawImage(Texture, new RectangleF(oCell.X + (oCell.Width - oSize.Width) / 2, oCell.Y + (oCell.Height - oSize.Height) / 2, oSize.Width, oSize.Height), oFrame, GraphicsUnit.Pixel);
                }
                using (Pen oPen = new Pen(i == m_iSelectedIndex ? Color.Red : Color.Black, i == m_iSelectedIndex ? 3 : 1))
                {
                    e.Graphics.DrawRectangle(oPen, oCell);
                }
                // The frame number is shown 1-based, as in the frame list.
                e.Graphics.DrawString((m_oAnimation[i] + 1).ToString(), Font, Brushes.Black, oCell.X + 2, oCell.Y + 2);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnPageChange();
        }

        #endregion
    }
}
