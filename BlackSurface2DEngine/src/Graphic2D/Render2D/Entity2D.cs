using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// 2D Base
    /// </summary>
    public class Entity2D : IDisposable, IComparable<Entity2D>
    {
        private int m_iAlpha;
        private int m_iZOrder;

        private float m_fScale;

        private bool m_bVisible;
        private bool m_bFlipV;
        private bool m_bFlipH;
        private bool m_bUseCamera;

        private float m_fPosX;
        private float m_fPosY;

        private Effect m_oEffect;
        private Color m_oRenderColor;
        private Screen m_oContext;

        private Rectangle m_oZone;

        private Vector2? m_vRotCenter;

        private Entity2DAlignHoriz m_eAlignH;
        private Entity2DAlignVert m_eAlignV;

        protected float m_fAngle;
        protected float m_fWidth;
        protected float m_fHeight;

        /// <summary>
        /// Class constructor
        /// </summary>
        public Entity2D()
        {
            InitVariables(null);
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">container referrence</param>
        public Entity2D(Screen p_oContainer)
        {
            InitVariables(p_oContainer);
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">Screen that contains this entity2d</param>
        /// <param name="p_vPosition">the position how want to  set to this entity2d</param>
        public Entity2D(Screen p_oContainer, Vector2 p_vPosition)
        {
            // Position is written after InitVariables, so Zone is rebuilt from it.
            InitVariables(p_oContainer);

            m_fPosX = p_vPosition.X;
            m_fPosY = p_vPosition.Y;
            CalculateZone();
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">Screen that contains this entity2d</param>
        /// <param name="p_fPosX">the x position how want to  set to this entity2d</param>
        /// <param name="p_fPosY">the y position how want to  set to this entity2d</param>
        public Entity2D(Screen p_oContainer, float p_fPosX, float p_fPosY)
        {
            InitVariables(p_oContainer);

            m_fPosX = p_fPosX;
            m_fPosY = p_fPosY;
            CalculateZone();
        }


        /// <summary>
        /// Dispose all resources
        /// </summary>
        public virtual void Dispose()
        {
        }

        private void InitVariables(Screen p_oContainer)
        {
            m_iAlpha = 255;
            m_iZOrder = 0;

            m_bVisible = true;

            m_bFlipV = false;
            m_bFlipH = false;
            m_bUseCamera = false;


            m_fAngle = 0;
            m_fScale = 1f;

            m_fPosX = 0;
            m_fPosY = 0;

            m_fWidth = 0;
            m_fHeight = 0;

            m_oRenderColor = Color.White;

            m_vRotCenter = null;

            m_oEffect = null;
            m_oContext = p_oContainer;

            m_eAlignH = Entity2DAlignHoriz.Left;
            m_eAlignV = Entity2DAlignVert.Top;

            m_oZone = Rectangle.Empty;

            // Zone must be computed here, since ToRender relies on it for camera culling before
            // any setter has run.
            CalculateZone();
        }

        /// <summary>
        /// The degrees are wrapped into the range -pi to pi, so reading Angle back gives values
        /// from -180 to 180; 270 comes back as -90.
        /// </summary>
        private void BuildAngle(float p_fAngleInDegree)
        {
            // tranform the angle world to radian
            this.m_fAngle = MathHelper.ToRadians(p_fAngleInDegree);

            // prevent overflow in the rotation
            this.m_fAngle = MathHelper.WrapAngle(m_fAngle);
        }
        /// <summary>
        /// Used for calculate the Width and the Height properties 
        /// </summary>
        protected virtual void BuildSize()
        {
            // The base class has no content, so size is zero; subclasses override this to supply
            // real dimensions.
            m_fWidth = 0;
            m_fHeight = 0;

            CalculateZone();
        }

        /// <summary>
        /// calculate the zone rectangle from the position, the size and the alignment
        /// </summary>
        protected void CalculateZone()
        {
            // Zone is the scaled bounding box moved by the alignment. With X 100, Width 40 and
            // center alignment, Zone.X is 80.
            m_oZone.X = Convert.ToInt32(X);
            m_oZone.Y = Convert.ToInt32(Y);
            m_oZone.Width = Width;
            m_oZone.Height = Height;

            if (AlignHoriz == Entity2DAlignHoriz.Center)
            {
                // Integer division, so odd widths lose half a pixel here, while Draw uses the
                // float size.
                m_oZone.X -= Width / 2;
            }
            else if (AlignHoriz == Entity2DAlignHoriz.Right)
            {
                m_oZone.X -= Width;
            }

            if (AlignVert == Entity2DAlignVert.Center)
            {
                m_oZone.Y -= Height / 2;
            }
            else if (AlignVert == Entity2DAlignVert.Bottom)
            {
                m_oZone.Y -= Height;
            }
        }


        /// <summary>
        /// Build render effect for the flip
        /// </summary>
        /// <returns>return flip effect</returns>
        protected SpriteEffects GetRenderEffect()
        {
            SpriteEffects oRenderEffects = SpriteEffects.None;
            if (m_bFlipH)
            {
                oRenderEffects |= SpriteEffects.FlipHorizontally;
            }

            if (m_bFlipV)
            {
                oRenderEffects |= SpriteEffects.FlipVertically;
            }

            return oRenderEffects;
        }

        /// <summary>
        /// Put this entity2d to back
        /// </summary>
        public void BringToBack()
        {
            // Needs a Screen; an entity built without one has a null context here.
            m_oContext.Entity2DBringToBack(this);
        }

        /// <summary>
        /// Put this entity2d to front
        /// </summary>
        public void BringToFront()
        {
            m_oContext.Entity2DBringToFront(this);
        }

        /// <summary>
        /// Used for compare two Entity2D.
        /// </summary>
        /// <param name="other"> the entity2d used for compare.</param>
        /// <returns>aan integer indicating the sort defenation</returns>
        public int CompareTo(Entity2D other)
        {
            // Sorting by this puts lower ZOrder first.
            return (m_iZOrder.CompareTo(other.ZOrder));
        }


        /// <summary>
        /// Draw the entity2d
        /// </summary>
        /// <param name="p_fTime"> the total time elapsed</param>
        public virtual void Draw(float p_fTime)
        {
        }

        /// <summary>
        /// Called when the object will be added to the current Screen
        /// </summary>
        public virtual void InitializeObject()
        {
        }

        /// <summary>
        /// set the align
        /// </summary>
        /// <param name="p_eHorizontal">the align horizontal</param>
        /// <param name="p_eVertical">the align vertical</param>
        public void SetAlign(Entity2DAlignHoriz p_eHorizontal, Entity2DAlignVert p_eVertical)
        {
            m_eAlignH = p_eHorizontal;
            m_eAlignV = p_eVertical;

            // Changing alignment needs the zone rebuilt; the AlignHoriz and AlignVert setters do
            // not do this, so Zone is stale after them until size or position changes.
            BuildSize();
        }


        /// <summary>
        /// Update the entiy2d status
        /// </summary>
        /// <param name="p_fTime"> the total time elapsed</param>
        public virtual void Update(float p_fTime)
        {
        }

        /// <summary>
        /// Horizaontal alignment
        /// </summary>
        public Entity2DAlignHoriz AlignHoriz
        {
            get { return m_eAlignH; }
            set { m_eAlignH = value; }
        }

        /// <summary>
        /// Vertical alignment
        /// </summary>
        public Entity2DAlignVert AlignVert
        {
            get { return m_eAlignV; }
            set { m_eAlignV = value; }
        }

        /// <summary>
        /// The Alpha level applied to the render color
        /// </summary>
        public int Alpha
        {
            get
            {
                return m_iAlpha;
            }
            set
            {

                // Clamped to 0-255 because Draw casts it to a byte for the color alpha.
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 255)
                {
                    value = 255;
                }

                m_iAlpha = value;
            }
        }

        /// <summary>
        /// the rotation angle in world.
        /// </summary>
        public float Angle
        {
            get
            {
                return MathHelper.ToDegrees(m_fAngle);
            }
            set
            {
                BuildAngle(value);
            }
        }

        /// <summary>
        /// Effect plugin
        /// </summary>
        public Effect Effect
        {
            get
            {
                return m_oEffect;
            }
            set
            {
                m_oEffect = value;
            }
        }

        /// <summary>
        /// Container
        /// </summary>
        public Screen Screen
        {
            get
            {
                return m_oContext;
            }
            set      
            {
                m_oContext = value;
            }
        }

        /// <summary>
        /// Flip Horizontal
        /// </summary>
        public bool FlipHorizontal
        {
            get
            {
                return m_bFlipH;
            }
            set
            {
                m_bFlipH = value;
            }
        }

        /// <summary>
        /// Flip vertical
        /// </summary>
        public bool FlipVertical
        {
            get
            {
                return m_bFlipV;
            }
            set
            {
                m_bFlipV = value;
            }
        }

        /// <summary>
        /// Entity2d Height
        /// </summary>
        public int Height
        {
            get
            {
                // Rounded from the scaled height, so a scale of 0.5 on height 15 gives 7.5, which
                // rounds to 8 (banker's rounding).
                return Convert.ToInt32(HeightF);
            }
        }

        public float HeightF
        {
            get
            {
                return m_fHeight * m_fScale;
            }
        }

        /// <summary>
        /// Render color
        /// </summary>
        public Color Color
        {
            get
            {
                return m_oRenderColor;
            }
            set
            {
                m_oRenderColor = value;
            }
        }


        /// <summary>
        /// Entity2d Position
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return new Vector2(m_fPosX, m_fPosY);
            }
            set {
                m_fPosX = value.X;
                m_fPosY = value.Y;
                CalculateZone();
            }
        }


        /// <summary>
        /// Center rotation
        /// </summary>
        public Vector2? RotationCenter
        {
            get { return m_vRotCenter; }
            set { m_vRotCenter = value; }
        }

        /// <summary>
        /// Entity2d Scale
        /// </summary>
        public float Scale
        {
            get
            {
                return m_fScale;
            }
            set
            {
                // Scale feeds Width and Height, so Zone is rebuilt with them.
                m_fScale = value;
                CalculateZone();
            }
        }

        /// <summary>
        /// graphic context
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get
            {
                return m_oContext.Graphic.SpriteBatch;
            }
        }


        /// <summary>
        /// Culled when hidden, or when camera-relative and either there is no camera or Zone misses
        /// the camera zone.
        /// </summary>
        internal virtual bool ToRender
        {
            get
            {
                if (m_bVisible == false)
                {
                    return false;
                }

                if (m_bUseCamera)
                {
                    // Using the camera with no camera set hides the entity instead of failing.
                    if (Screen.Camera2D == null)
                    {
                        return false;
                    }

                    if (Zone.Intersects(Screen.Camera2D.Zone) == false)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// control if the entity2d will be updated in the Screen.Update method
        /// </summary>
        public virtual bool ToUpdate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Visibility
        /// </summary>
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        /// <summary>
        /// Entity2d Width
        /// </summary>
        public int Width
        {
            get
            {
                return Convert.ToInt32(WidthF);
            }
        }

        public float WidthF
        {
            get
            {
                return m_fWidth * m_fScale;
            }
        }

        /// <summary>
        /// Use the current camera position for render
        /// </summary>
        public virtual bool UseCamera
        {
            get {
                return m_bUseCamera;
            }
            set {
                m_bUseCamera = value;
            }
        }

        /// <summary>
        /// Entity2d X position
        /// </summary>
        public virtual float X
        {
            get{
                return m_fPosX;
            }
            // X, Y and Position rebuild Zone.
            set
            {
                m_fPosX = value;
                CalculateZone();
            }
        }


        /// <summary>
        /// Entity2d Y position
        /// </summary>
        public virtual float Y
        {
            get
            {
                return m_fPosY;
            }
            set
            {
                m_fPosY = value;
                CalculateZone();
            }
        }

        /// <summary>
        /// Return the rectangle zone of this entity2d
        /// </summary>
        public Rectangle Zone
        {
            get
            {
                return m_oZone;
            }
        }

        /// <summary>
        /// Z Order
        /// </summary>
        public int ZOrder
        {
            get { return m_iZOrder; }
            set { m_iZOrder = value; }
        }
    }
}
