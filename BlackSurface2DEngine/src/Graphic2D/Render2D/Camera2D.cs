using System;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Class that represents a camera into the surface 2D.
    /// </summary>
    public class Camera2D : IDisposable
	{
		/// <summary>
		/// Camera centre in world coordinates; at start it is the screen centre.
		/// </summary>
		private float m_fPosX;
		private float m_fPosY;
		private Screen m_oContext;
		private Rectangle m_oZone;

        /// <summary>
        /// Constructor.
		/// </summary>
        /// <param name="p_oParentScene">Parent scene.</param>
		public Camera2D (Screen p_oParentScene)
		{
			this.InitVariables (p_oParentScene);
		}
        /// <summary>
        /// Constructor with position.
        /// </summary>
        /// <param name="p_oParentScene">Parent scene.</param>
        /// <param name="p_vPosition">Initial position.</param>
        public Camera2D(Screen p_oParentScene, Vector2 p_vPosition)
		{
			this.InitVariables (p_oParentScene);
			this.X = p_vPosition.X;
			this.Y = p_vPosition.Y;
		}
        /// <summary>
        /// Constructor with X and Y position.
        /// </summary>
        /// <param name="p_oParentScene">Parent scene.</param>
        /// <param name="p_fPosX">Initial position X.</param>
        /// <param name="p_fPosY">Initial position Y.</param>
        public Camera2D(Screen p_oParentScene, float p_fPosX, float p_fPosY)
		{
			this.InitVariables (p_oParentScene);
			this.X = p_fPosX;
			this.Y = p_fPosY;
		}

        #region Method : Public

        /// <summary>
        /// Release the data.
        /// </summary>
        public void Dispose()
        {
            m_oContext = null;
        }

        #endregion
        #region Method : Private

		/// <summary>
		/// Method to calculate the zone assignate at the camera.
		/// </summary>
		private void CalculateZone()
		{
			// The zone's top-left is the reference offset, and its size is one screen.
			this.m_oZone.X = Convert.ToInt32(ReferenceX);
			this.m_oZone.Y = Convert.ToInt32(ReferenceY);
			this.m_oZone.Width = Convert.ToInt32(this.m_oContext.Graphic.ScreenWidth);
			this.m_oZone.Height = Convert.ToInt32(this.m_oContext.Graphic.ScreenHeight);
		}
        /// <summary>
        /// Private method to initialize the variables.
        /// </summary>
        /// <param name="p_oParentScene">Main scene.</param>
        private void InitVariables(Screen p_oParentScene)
        {
            this.m_oContext = p_oParentScene;
            // Starting at the screen centre gives a reference of zero, which means no shift.
            this.m_fPosX = p_oParentScene.Graphic.ScreenCenterX;
            this.m_fPosY = p_oParentScene.Graphic.ScreenCenterY;
            this.m_oZone = Rectangle.Empty;
            // Needs m_oContext to be set first, since the screen size comes from it.
            CalculateZone();
        }

        #endregion
        #region Method : Public

        /// <summary>
        /// Method to select the current camera on the surface.
        /// </summary>
        public void Active()
        {
            // Only one camera per screen is active; this replaces the previous one.
            this.m_oContext.Camera2D = this;
        }

        #endregion

        #region Accessor : Public

		/// <summary>
		/// gets the context of the camera.
		/// </summary>
		public Screen ParentScreen
		{
			get { return this.m_oContext; }
		}
        /// <summary>
        /// gets a reference point of the camera.
        /// </summary>
        public Vector2 Reference
        {
            get { return new Vector2(ReferenceX, ReferenceY); }
        }
        /// <summary>
        /// gets a reference point X of the camera.
        /// </summary>
        public float ReferenceX
        {
            // Offset of the camera from the screen centre, which Draw subtracts from entity
            // positions.
            get { return m_fPosX - m_oContext.Graphic.ScreenCenterX; }
        }
        /// <summary>
        /// gets a reference point Y of the camera.
        /// </summary>
        public float ReferenceY
        {
            get { return m_fPosY - m_oContext.Graphic.ScreenCenterY; }
        }
        /// <summary>
        /// gets or sets the camera position X.
        /// </summary>
        public float X
		{
			get { return this.m_fPosX; }
			// The zone must follow every move; writing the fields directly would leave it out of
			// date.
			set { this.m_fPosX = value; this.CalculateZone(); }
		}
        /// <summary>
        /// gets or sets the camera position Y.
        /// </summary>
        public float Y
		{
			get { return this.m_fPosY; }
			set { this.m_fPosY = value; this.CalculateZone(); }
		}
        /// <summary>
        /// gets the zone visible by the camera.
        /// </summary>
        public Rectangle Zone
		{
			get { return this.m_oZone; }
		}

		#endregion
	}
}
