using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Classe représentant une entité répétitif.
    /// </summary>
    public class Entity2DRepeat : Entity2D
    {
        private bool m_bRepeatBackX;
        private bool m_bRepeatBackY;
        private bool m_bRepeatFrontX;
        private bool m_bRepeatFrontY;
        private Texture2D m_oTexture;

        #region Constructeur / Initialisation

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public Entity2DRepeat()
            : base(null)
        {
            InitVariables();
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oContainer">Container de l'entité</param>
        public Entity2DRepeat(Screen p_oContainer)
            : base(p_oContainer)
        {
            InitVariables();
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oContainer">Container de l'entité</param>
        /// <param name="p_vPosition">Vecteur de position</param>
        public Entity2DRepeat(Screen p_oContainer, Vector2 p_vPosition)
            : base(p_oContainer, p_vPosition)
        {
            InitVariables();
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oContainer">Container de l'entité</param>
        /// <param name="p_fPosX">Coordonnée X</param>
        /// <param name="p_fPosY">Coordonnée Y</param>
        public Entity2DRepeat(Screen p_oContainer, float p_fPosX, float p_fPosY)
            : base(p_oContainer, p_fPosX, p_fPosY)
        {
            InitVariables();
        }

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // The texture is only dropped, not disposed, because it is supplied from outside.
            m_oTexture = null;
        }

        /// <summary>
        /// Initialise les variables.
        /// </summary>
        private void InitVariables()
        {
            // Repeating is on in all four directions by default.
            m_bRepeatFrontX = true;
            m_bRepeatFrontY = true;
            m_bRepeatBackX = true;
            m_bRepeatBackY = true;
            m_oTexture = null;
        }

        #endregion

        /// <summary>
        /// Methode servant à construire la taille de l'entité.
        /// </summary>
        protected override sealed void BuildSize()
        {
            // Without a texture the base size is used; with one, the size is the raw texture size
            // with no scaling applied.
            if (m_oTexture == null)
            {
                base.BuildSize();
                return;
            }

            m_fWidth = Convert.ToSingle(m_oTexture.Width);
            m_fHeight = Convert.ToSingle(m_oTexture.Height);

            CalculateZone();
        }

        /// <summary>
        /// Méthode servant à l'affichage de l'entité.
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jour</param>
        public override sealed void Draw(float p_fTime)
        {
            // Without a texture there is nothing to draw.
            if (!ToRender || m_oTexture == null)
                return;
            // The position is first moved to the top-left corner according to the alignment, then
            // moved by half the size, because the sprite is drawn around its centre.
            Vector2 vPosition = Position;
            if (AlignHoriz == Entity2DAlignHoriz.Center)
                vPosition.X = X - (WidthF / 2.0f);
            else if (AlignHoriz == Entity2DAlignHoriz.Right)
                vPosition.X = X - WidthF;
            if (AlignVert == Entity2DAlignVert.Center)
                vPosition.Y = Y - (HeightF / 2.0f);
            else if (AlignVert == Entity2DAlignVert.Bottom)
                vPosition.Y = Y - HeightF;

            // The origin is the centre, so rotation turns each tile about its own centre.
            Vector2 vOrigin = new Vector2(WidthF / 2.0f, HeightF / 2.0f);

            vPosition.X += vOrigin.X;
            vPosition.Y += vOrigin.Y;

            List<Vector2> oPositions = new List<Vector2>();
            Vector2 vScreenSize = this.Screen.Graphic.ScreenSize;
            // The tile step is the scaled texture size. A 128-pixel texture at scale 0.5 steps by
            // 64. A zero-size texture or zero scale would make the loops below never end.
            Vector2 vTextureInfo = new Vector2((m_oTexture.Width * Scale), (m_oTexture.Height * Scale));


            oPositions.Add(vPosition);

            // Tiles go left until they pass one tile width beyond the left edge, so a partly
            // visible tile still gets drawn.
            if (m_bRepeatBackX)
                for (float xp = vPosition.X - vTextureInfo.X; xp > vTextureInfo.X * -1; xp -= vTextureInfo.X)
                    oPositions.Add(new Vector2(xp, vPosition.Y));

            // Tiles go right until they pass one tile width beyond the screen width.
            if (m_bRepeatFrontX)
                for (float xp = vPosition.X + vTextureInfo.X; xp < vScreenSize.X + vTextureInfo.X; xp += vTextureInfo.X)
                    oPositions.Add(new Vector2(xp, vPosition.Y));

            // Vertical repeats come from the base column only; the corner loops below fill in the
            // diagonal areas.
            if (m_bRepeatBackY)
                for (float yp = vPosition.Y - vTextureInfo.Y; yp > vTextureInfo.Y * -1; yp -= vTextureInfo.Y)
                    oPositions.Add(new Vector2(vPosition.X, yp));

            if (m_bRepeatFrontY)
                for (float yp = vPosition.Y + vTextureInfo.Y; yp < vScreenSize.Y + vTextureInfo.Y; yp += vTextureInfo.Y)
                    oPositions.Add(new Vector2(vPosition.X, yp));

            // Each corner quadrant needs both of its directions on, otherwise only the row or
            // column through the base tile is drawn.
            if (m_bRepeatBackX && m_bRepeatBackY)
                for (float xp = vPosition.X - vTextureInfo.X; xp > vTextureInfo.X * -1; xp -= vTextureInfo.X)
                    for (float yp = vPosition.Y - vTextureInfo.Y; yp > vTextureInfo.Y * -1; yp -= vTextureInfo.Y)
                        oPositions.Add(new Vector2(xp, yp));

            if (m_bRepeatFrontX && m_bRepeatBackY)
                for (float xp = vPosition.X + vTextureInfo.X; xp < vScreenSize.X + vTextureInfo.X; xp += vTextureInfo.X)
                    for (float yp = vPosition.Y - vTextureInfo.Y; yp > vTextureInfo.Y * -1; yp -= vTextureInfo.Y)
                        oPositions.Add(new Vector2(xp, yp));

            if (m_bRepeatBackX && m_bRepeatFrontY)
                for (float xp = vPosition.X - vTextureInfo.X; xp > vTextureInfo.X * -1; xp -= vTextureInfo.X)
                    for (float yp = vPosition.Y + vTextureInfo.Y; yp < vScreenSize.Y + vTextureInfo.Y; yp += vTextureInfo.Y)
                        oPositions.Add(new Vector2(xp, yp));

            if (m_bRepeatFrontX && m_bRepeatFrontY)
                for (float xp = vPosition.X + vTextureInfo.X; xp < vScreenSize.X + vTextureInfo.X; xp += vTextureInfo.X)
                    for (float yp = vPosition.Y + vTextureInfo.Y; yp < vScreenSize.Y + vTextureInfo.Y; yp += vTextureInfo.Y)
                        oPositions.Add(new Vector2(xp, yp));

            // Each entity opens and closes its own sprite batch, so all tiles share one blend
            // state and one effect setting.
            this.SpriteBatch.Begin(this.Effect != null ? SpriteSortMode.Immediate : SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            if (this.Effect != null)
            {

                foreach (EffectPass oPass in this.Effect.CurrentTechnique.Passes)
                {
                    oPass.Apply();

                    // Every tile is drawn once per pass of the effect's technique.
                    for (int i = 0; i < oPositions.Count; i++)
                        this.SpriteBatch.Draw(m_oTexture, oPositions[i], default(Rectangle?), new Color(Color.R, Color.G, Color.B, (byte)Alpha), m_fAngle, vOrigin, this.Scale, this.GetRenderEffect(), 0);

                }

            }
            else
            {
                for (int i = 0; i < oPositions.Count; i++)
                    this.SpriteBatch.Draw(m_oTexture, oPositions[i], default(Rectangle?), new Color(Color.R, Color.G, Color.B, (byte)Alpha), m_fAngle, vOrigin, this.Scale, this.GetRenderEffect(), 0);
            }

            this.SpriteBatch.End();

            // The list is rebuilt on every frame; clearing it here only drops the references
            // early.
            oPositions.Clear();
        }

        #region Accesseurs

        /// <summary>
        /// Retourne et modifie si l'on répète si tous les cotés.
        /// </summary>
        public bool RepeatAll
        {
            // True only when all four directions are on; the setter changes all four at once.
            get { return (m_bRepeatBackX && m_bRepeatBackY && m_bRepeatFrontX && m_bRepeatFrontY); }
            set
            {
                m_bRepeatBackX = value;
                m_bRepeatBackY = value;
                m_bRepeatFrontX = value;
                m_bRepeatFrontY = value;
            }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète derrière les X et les Y.
        /// </summary>
        public bool RepeatBack
        {
            get { return (m_bRepeatBackX && m_bRepeatBackY); }
            set
            {
                m_bRepeatBackX = value;
                m_bRepeatBackY = value;
            }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète devant les X et les Y.
        /// </summary>
        public bool RepeatFront
        {
            get { return (m_bRepeatFrontX && m_bRepeatFrontY); }
            set
            {
                m_bRepeatFrontX = value;
                m_bRepeatFrontY = value;
            }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète de tous les cotés en X.
        /// </summary>
        public bool RepeatX
        {
            get { return (m_bRepeatBackX && m_bRepeatFrontX); }
            set
            {
                m_bRepeatBackX = value;
                m_bRepeatFrontX = value;
            }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète de tous les cotés en Y.
        /// </summary>
        public bool RepeatY
        {
            get { return (m_bRepeatBackY && m_bRepeatFrontY); }
            set
            {
                m_bRepeatBackY = value;
                m_bRepeatFrontY = value;
            }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète derrière les X.
        /// </summary>
        public bool RepeatBackX
        {
            get { return m_bRepeatBackX; }
            set { m_bRepeatBackX = value; }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète derrière les Y.
        /// </summary>
        public bool RepeatBackY
        {
            get { return m_bRepeatBackY; }
            set { m_bRepeatBackY = value; }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète devant les X.
        /// </summary>
        public bool RepeatFrontX
        {
            get { return m_bRepeatFrontX; }
            set { m_bRepeatFrontX = value; }
        }

        /// <summary>
        /// Retourne et modifie si l'on répète devant les Y.
        /// </summary>
        public bool RepeatFrontY
        {
            get { return m_bRepeatFrontY; }
            set { m_bRepeatFrontY = value; }
        }

        /// <summary>
        /// Retoune et modifie la texture à afficher.
        /// </summary>
        public Texture2D Texture
        {
            get { return m_oTexture; }
            set
            {
                m_oTexture = value;
                // Setting the texture rebuilds the size right away, so WidthF and HeightF follow
                // the new texture.
                BuildSize();
            }
        }

        /// <summary>
        /// Retourne si l'entité prend compte de la caméra.
        /// NOTICE: Toujours à Faux !!!
        /// </summary>
        public override sealed bool UseCamera
        {
            // The camera is always ignored, so the tiles stay fixed to the screen; setting the
            // value does nothing.
            get { return false; }
            set { }
        }

        #endregion
    }
}
