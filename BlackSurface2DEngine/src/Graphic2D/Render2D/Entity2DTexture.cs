using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// 2D Entity using a texture
    /// </summary>
    public class Entity2DTexture : Entity2D
    {
        private Texture2D m_oTexture;
        private Rectangle? m_oTextureRectangle;
        /// <summary>
        /// Class constructor
        /// </summary>
        public Entity2DTexture():base(null)
        {
            InitVariables();
        }


        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">Screen that contains this entity2d</param>
        public Entity2DTexture(Screen p_oContainer):base(p_oContainer)
        {
            InitVariables();
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">Screen that contains this entity2d</param>
        /// <param name="p_vPosition">the position how want to  set to this entity2d</param>
        public Entity2DTexture(Screen p_oContainer,Vector2 p_vPosition) : base(p_oContainer,p_vPosition)
        {
            InitVariables();
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="p_oContainer">Screen that contains this entity2d</param>
        /// <param name="p_fPosX">the x position how want to  set to this entity2d</param>
        /// <param name="p_fPosY">the y position how want to  set to this entity2d</param>
        public Entity2DTexture(Screen p_oContainer,float p_fPosX,float p_fPosY): base(p_oContainer,p_fPosX,p_fPosY)
        {
            InitVariables();
        }


        /// <summary>
        /// Dispose all resources
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            m_oTexture = null;
        }

        private void InitVariables()
        {
            m_oTextureRectangle = null;
            m_oTexture = null;
        }

        /// <summary>
        /// Calculate the Width and the Height properties accondint to the Texture and TextureRectangle
        /// </summary>
        protected sealed override void BuildSize()
        {
            // With no texture the size falls back to zero so Zone stays valid.
            if (m_oTexture == null)
            {
                base.BuildSize();
                return;
            }

            if (m_oTextureRectangle == null)
            {
                m_fWidth = Convert.ToSingle(m_oTexture.Width);
                m_fHeight = Convert.ToSingle(m_oTexture.Height);
            }
            else
            {
                m_fWidth = Convert.ToSingle(m_oTextureRectangle.Value.Width);
                m_fHeight = Convert.ToSingle(m_oTextureRectangle.Value.Height);
            }

            CalculateZone();
        }

        /// <summary>
        /// Draw the entity2d
        /// </summary>
        /// <param name="p_fTime"> the total time elapsed</param>
        public sealed override void Draw(float p_fTime)
        {
            // Without a texture there is nothing to draw.
            if (ToRender == false || m_oTexture == null)
            {
                return;
            }

            Vector2 vVec2Position = Position;

            // The draw point is shifted by the float size, so rendering is sub-pixel while Zone is
            // rounded.
            if (AlignHoriz == Entity2DAlignHoriz.Center)
            {
                vVec2Position.X = X - (WidthF / 2f);
            }
            else if (AlignHoriz == Entity2DAlignHoriz.Right)
            {
                vVec2Position.X = X - (WidthF);
            }

            if (AlignVert == Entity2DAlignVert.Center)
            {
                vVec2Position.Y = Y - (HeightF / 2f);
            }
            else if (AlignVert == Entity2DAlignVert.Bottom)
            {
                vVec2Position.Y = Y - HeightF;
            }


            // The camera offset is applied only when one exists, though ToRender already culls
            // camera entities without one.
            if (UseCamera && Screen.Camera2D != null)
            {
                vVec2Position.X -= Screen.Camera2D.ReferenceX;
                vVec2Position.Y -= Screen.Camera2D.ReferenceY;
            }

            // SpriteBatch rotates around the origin and draws it at the given position, so the
            // position is moved by the same offset to keep the unrotated image in place. The
            // origin is given to SpriteBatch in texture pixels, that is the offset over Scale.
            Vector2 vCenter = new Vector2(WidthF / 2f, HeightF / 2f);

            if (RotationCenter != null)
            {
                // RotationCenter is in world coordinates; it becomes relative to the entity's X,Y.
                vCenter.X += RotationCenter.Value.X - X;
                vCenter.Y += RotationCenter.Value.Y - Y;
            }

            vVec2Position.X += vCenter.X;
            vVec2Position.Y += vCenter.Y;
             
            // Begin: straight (not premultiplied) alpha, as XNA 3.1's AlphaBlend, so Alpha fades
            SpriteBatch.Begin(Effect != null ? SpriteSortMode.Immediate : SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            
            // Each effect pass redraws the sprite inside the same batch.
            if (Effect != null)
            {
                // Begin Effect pass
                foreach (EffectPass tPass in Effect.CurrentTechnique.Passes)
                {
                    // begin pass
                    tPass.Apply();
                    SpriteBatch.Draw(m_oTexture, vVec2Position, m_oTextureRectangle, new Color(Color.R, Color.G, Color.B,
                                     (byte)Alpha), m_fAngle, vCenter / Scale, Scale, GetRenderEffect(), 0.0f);
                    // End pass
                }
            }
            else
            {
                SpriteBatch.Draw(m_oTexture, vVec2Position, m_oTextureRectangle, new Color(Color.R, Color.G, Color.B,
                                  (byte)Alpha), m_fAngle, vCenter / Scale, Scale, GetRenderEffect(), 0.0f);
            }
            
            // End
            SpriteBatch.End();
        }

        // ################################
        // ########## PROPERTIES ##########
        // ################################

    
      
        /// <summary>
        /// Entity2d Texture
        /// </summary>
        public Texture2D Texture
        {
            get
            {
                return m_oTexture;
            }
            // Assigning a texture resizes the entity and its Zone straight away.
            set
            {
                m_oTexture = value;
                BuildSize();
            }
        }

        /// <summary>
        /// the rectangle texture used for render
        /// </summary>
        public Rectangle? TextureRectangle
        {
            get { return m_oTextureRectangle; }
            set {
                m_oTextureRectangle = value;
                BuildSize();
            }
        }
    }
}
