using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Classe implémentant un élément de parallaxe.
    /// </summary>
    public class Parallaxe2DItem : IDisposable
    {
        private float m_fSpeedX;
        private float m_fSpeedY;
        private Entity2DRepeat m_oEntity;
        private Entity2DParallaxe m_oContext;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oRef">Référence de la parallaxe</param>
        /// <param name="p_fPosX">Position en X</param>
        /// <param name="p_fPosY">Position en Y</param>
        /// <param name="p_fSpeedX">Vitesse en X</param>
        /// <param name="p_fSpeedY">Vitesse en Y</param>
        public Parallaxe2DItem(Entity2DParallaxe p_oRef, float p_fPosX, float p_fPosY, float p_fSpeedX, float p_fSpeedY, Texture2D p_oTexture)
        {
            m_fSpeedX = p_fSpeedX;
            m_fSpeedY = p_fSpeedY;
            m_oContext = p_oRef;
            m_oEntity = new Entity2DRepeat(p_oRef.Screen, p_fPosX, p_fPosY);
            m_oEntity.Texture = p_oTexture;
        }

        /// <summary>
        /// Implémentation de la méthode Dispose() de l'interface.
        /// </summary>
        public void Dispose()
        {
            // The entity is disposed here; the parallax context is only released, because it is
            // not owned by this item.
            m_oEntity.Dispose();
            m_oEntity = null;
            m_oContext = null;
        }

        /// <summary>
        /// Affiche l'élément.
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jour</param>
        public void Draw(float p_fTime)
        {
            m_oEntity.Draw(p_fTime);
        }

        /// <summary>
        /// Met à jour l'élément
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jour</param>
        public void Update(float p_fTime)
        {
            // Speed is added once per call in pixels per update and does not use the elapsed time,
            // so the scroll rate depends on the frame rate.
            m_oEntity.X += m_fSpeedX;
            m_oEntity.Y += m_fSpeedY;

            // Once the tile has fully left the left edge it jumps two widths to the right. With
            // width 200 and X -201, X becomes 199. The tiled Draw hides the jump.
            if (m_oEntity.X < 0.0f - m_oEntity.WidthF)
                m_oEntity.X += (m_oEntity.WidthF * 2);
            else if (m_oEntity.X > m_oContext.Screen.Graphic.ScreenWidth)
                m_oEntity.X -= (m_oEntity.WidthF * 2);

            // Same wrap on the vertical axis, using two heights.
            if (m_oEntity.Y < 0.0f - m_oEntity.HeightF)
                m_oEntity.Y += (m_oEntity.HeightF *2);
            else if (m_oEntity.Y > m_oContext.Screen.Graphic.ScreenHeight)
                m_oEntity.Y -= (m_oEntity.HeightF * 2);
        }

        /// <summary>
        /// Obtient l'entité.
        /// </summary>
        public Entity2DRepeat Entity
        {
            get { return m_oEntity; }
        }

        /// <summary>
        /// Obtient ou modifie la vitesse en X de l'élément
        /// </summary>
        public float SpeedX
        {
            get { return m_fSpeedX; }
            set { m_fSpeedX = value; }
        }

        /// <summary>
        /// Obtient ou modifie la vitesse en Y de l'élément
        /// </summary>
        public float SpeedY
        {
            get { return m_fSpeedY; }
            set { m_fSpeedY = value; }
        }
    }
}
