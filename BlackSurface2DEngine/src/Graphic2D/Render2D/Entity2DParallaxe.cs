using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Allow to do infinity scrolling on screen
    /// </summary>
    public class Entity2DParallaxe : Entity2D
    {
        #region Instance variables

        /// <summary>
        /// Layers are drawn in list order, so later items appear on top.
        /// </summary>
        private List<Parallaxe2DItem> m_oTextures;

        #endregion

        #region Property

        public List<Parallaxe2DItem> Parallaxes
        {
            get { return m_oTextures; }
        }

        public sealed override bool ToUpdate
        {
            get { return true; }
        }

        /// <summary>
        /// The layers scroll by themselves, so the camera is always ignored and assigned values are
        /// discarded.
        /// </summary>
        public sealed override bool UseCamera
        {
            get { return false; }
            set { }
        }

        #endregion

        #region Constructor & Initialization

        /// <summary>
	    /// Entity2DParallaxe constructor.
	    /// </summary>
        public Entity2DParallaxe()
            : base((Screen)null)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DParallaxe constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        public Entity2DParallaxe(Screen p_oContainer)
            : base(p_oContainer)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DParallaxe constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        /// <param name="p_vPosition">Vector2 of the position.</param>
        public Entity2DParallaxe(Screen p_oContainer, Vector2 p_vPosition)
            : base(p_oContainer, p_vPosition)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DParallaxe constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        /// <param name="p_fPosX">Position on x.</param>
        /// <param name="p_fPosY">Position on y.</param>
        public Entity2DParallaxe(Screen p_oContainer, float p_fPosX, float p_fPosY)
            : base(p_oContainer, p_fPosX, p_fPosY)
        {
            InitVariables();
        }
        
        /// <summary>
        /// Dispose associated variables to the component.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // Each item is disposed before the list is emptied. The entity stays usable, and new
            // layers can still be added.
            foreach (Parallaxe2DItem oItem in m_oTextures)
                oItem.Dispose();
            m_oTextures.Clear();
        }

        /// <summary>
        /// Init all variables.
        /// </summary>
        private void InitVariables()
        {
            m_oTextures = new List<Parallaxe2DItem>();
        }

        #endregion

        #region General method

        /// <summary>
        /// Add a new parallaxe to the component
        /// </summary>
        /// <param name="p_fSpeedX">Speed of the parallaxe on x.</param>
        /// <param name="p_fSpeedY">Speed of the parallaxe on y.</param>
        /// <param name="p_sTexture">Name of the parallaxe texture.</param>
        /// <returns>an instance of the created parallaxe.</returns>
        public Parallaxe2DItem AddParallaxe(float p_fSpeedX, float p_fSpeedY, string p_sTexture)
        {
            // The new layer starts at the entity's current position.
            return AddParallaxe(X, Y, p_fSpeedX, p_fSpeedY, p_sTexture);
        }

        /// <summary>
        /// Add a new parallaxe to the component
        /// </summary>
        /// <param name="p_fPosX">Position on x.</param>
        /// <param name="p_fPosY">Position on y.</param>
        /// <param name="p_fSpeedX">Speed of the parallaxe on x.</param>
        /// <param name="p_fSpeedY">Speed of the parallaxe on y.</param>
        /// <param name="p_sTexture">Name of the parallaxe texture.</param>
        /// <returns>an instance of the created parallaxe.</returns>
        public Parallaxe2DItem AddParallaxe(float p_fPosX, float p_fPosY, float p_fSpeedX, float p_fSpeedY, string p_sTexture)
        {
            Parallaxe2DItem oNewItem = null;
            // The texture is loaded through the entity's Screen, so this entity must have a
            // Screen.
            oNewItem = new Parallaxe2DItem(this, p_fPosX, p_fPosY, p_fSpeedX, p_fSpeedY, Screen.GetRessource<Texture2D>(p_sTexture));
            m_oTextures.Add(oNewItem);
            return oNewItem;
        }

        /// <summary>
        /// Drawing method of the component (called in the Draw method of the screen).
        /// </summary>
        /// <param name="p_fTime">Elapsed time since the last drawing.</param>
        public override sealed void Draw(float p_fTime)
        {
            if (!ToRender)
                return;

            foreach (Parallaxe2DItem oItem in m_oTextures)
                oItem.Draw(p_fTime);
        }

        /// <summary>
        /// Remove a parallaxe
        /// </summary>
        /// <param name="p_nIndex">Index of the parallaxe to remove</param>
        public void RemoveParallaxeAt(int p_nIndex)
        {
            // The item is disposed before it is removed. An out-of-range index throws before
            // anything changes.
            m_oTextures[p_nIndex].Dispose();
            m_oTextures.RemoveAt(p_nIndex);
        }

        /// <summary>
        /// Update methode of the component (called in the screen update methode).
        /// </summary>
        /// <param name="p_fTime">Elapsed time since the last update.</param>
        public override sealed void Update(float p_fTime)
        {
            // Layers update even when the entity is not rendered, so scrolling continues while it
            // is hidden.
            foreach (Parallaxe2DItem oItem in m_oTextures)
                oItem.Update(p_fTime);
        }

        #endregion
    }
}
