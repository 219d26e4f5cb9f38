using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Animated sprite Entity2D
    /// </summary>
    public class Entity2DSprite : Entity2D
    {
        #region Instance variables

        /// <summary>
        /// Index into m_oCurrentSequence, not into Definition.Frames. -1 means no sequence has been
        /// set, which blocks both Update and Draw.
        /// </summary>
        private int                 m_iCurrentFrame;
        private bool                m_bAnimate;
        private bool                m_bLoop;
        private bool                m_bPauseVisible;
        private float               m_fInterval;
        /// <summary>
        /// While above zero, Update only counts time toward the pause and does not advance frames.
        /// Update resets it to 0 once the pause elapses.
        /// </summary>
        private float               m_fPauseTime;
        /// <summary>
        /// Seconds accumulated since the last frame change or since the pause began. It is reset on
        /// every frame step.
        /// </summary>
        private float               m_fTimer;

        private string              m_sSequence;
        private List<int>           m_oCurrentSequence;
        private Texture2D           m_oTexture;
        private Sprite2DDef         m_oDefinition;

        #endregion

        #region Property

        public bool Animate
        {
            get { return m_bAnimate; }
            set { m_bAnimate = value; }
        }

        public Sprite2DDef Definition
        {
            get { return m_oDefinition; }
            set { m_oDefinition = value; }
        }

        public float Interval
        {
            get { return m_fInterval; }
            set { m_fInterval = value; }
        }

        /// <summary>
        /// Setting a pause restarts the timer, so the full pause is waited from now.
        /// </summary>
        public float PauseTime
        {
            get { return m_fPauseTime; }
            set 
            {
                m_fPauseTime = value;
                m_fTimer = 0;
            }
        }

        public bool PauseVisible
        {
            get { return m_bPauseVisible; }
            set { m_bPauseVisible = value; }
        }

        public string SequenceName
        {
            get { return m_sSequence; }
        }

        /// <summary>
        /// A sprite is drawn only after SetSequence has run. During a start pause it is drawn only
        /// when PauseVisible is true.
        /// </summary>
        internal sealed override bool ToRender
        {
            get { return base.ToRender && m_iCurrentFrame > -1 && m_oCurrentSequence != null && (m_fPauseTime == 0 || (m_fPauseTime > 0 && m_bPauseVisible)); }
        }

        /// <summary>
        /// Always updated so the frame timer keeps running even when the sprite is hidden.
        /// </summary>
        public sealed override bool ToUpdate
        {
            get { return true; }
        }

        public Texture2D Texture
        {
            get { return m_oTexture; }
            // Size depends on the current sequence's first frame, so changing the texture rebuilds
            // it.
            set { m_oTexture = value; BuildSize(); }
        }

        #endregion

        #region Constructor & Initialization

        /// <summary>
	    /// Entity2DSprite constructor.
	    /// </summary>
        public Entity2DSprite()
            : base((Screen)null)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DSprite constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        public Entity2DSprite(Screen p_oContainer)
            : base(p_oContainer)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DSprite constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        /// <param name="p_vPosition">Vector2 of the position.</param>
        public Entity2DSprite(Screen p_oContainer, Vector2 p_vPosition)
            : base(p_oContainer, p_vPosition)
        {
            InitVariables();
        }

        /// <summary>
	    /// Entity2DSprite constructor.
	    /// </summary>
        /// <param name="p_oContainer">Screen containing the entity.</param>
        /// <param name="p_fPosX">Position on x.</param>
        /// <param name="p_fPosY">Position on y.</param>
        public Entity2DSprite(Screen p_oContainer, float p_fPosX, float p_fPosY)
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
            m_oTexture      = null;
            m_oDefinition   = null;
        }

        /// <summary>
        /// Init all variables.
        /// </summary>
        private void InitVariables()
        {
            m_iCurrentFrame     = -1;
            m_bAnimate          = false;
            m_bLoop             = false;
            m_bPauseVisible     = true;
            m_fInterval         = 0.0f;
            m_fPauseTime        = 0.0f;
            m_fTimer            = 0.0f;
            m_oCurrentSequence  = null;
            m_oTexture          = null;
            m_oDefinition       = null;
            m_sSequence         = string.Empty;
        }

        #endregion

        #region General method

        /// <summary>
        /// Uses the first frame of the sequence for the size, so every frame is assumed to share
        /// that size. Without a texture or a sequence it falls back to the base sizing. Definition
        /// must be set whenever both of those are set.
        /// </summary>
        protected override sealed void BuildSize()
        {
            if(m_oTexture == null || m_oCurrentSequence == null)
            {
                base.BuildSize();
                return;
            }

            m_fWidth    = m_oDefinition.Frames[m_oCurrentSequence[0]].Width;
            m_fHeight   = m_oDefinition.Frames[m_oCurrentSequence[0]].Height;

            CalculateZone();
        }

        /// <summary>
        /// Drawing method of the component (called in the Draw method of the screen).
        /// </summary>
        /// <param name="p_fTime">Elapsed time since the last drawing.</param>
        public override sealed void Draw(float p_fTime)
        {
            if (!ToRender)
                return;

            // Position is the anchor point. The steps below convert it into the draw origin that
            // SpriteBatch expects.
            Vector2 vAbsPosition = Position;

            #region Handle alignment
            if (AlignHoriz == Entity2DAlignHoriz.Center)
                vAbsPosition.X  = X - WidthF / 2;
            else if (AlignHoriz == Entity2DAlignHoriz.Right)
                vAbsPosition.X  = X - WidthF;

            if (AlignVert == Entity2DAlignVert.Center)
                vAbsPosition.Y  = Y - HeightF / 2;
            else if (AlignVert == Entity2DAlignVert.Bottom)
                vAbsPosition.Y  = Y - HeightF;
            #endregion

            #region Handle camera if needed
            if(UseCamera && Screen.Camera2D != null)
            {
                vAbsPosition.X -= Screen.Camera2D.ReferenceX;
                vAbsPosition.Y -= Screen.Camera2D.ReferenceY;
            }
            #endregion

            #region Define rotation point
            // SpriteBatch rotates and scales around the origin argument and places that origin at
            // the given position. The position is therefore shifted by the same origin so the
            // unrotated sprite stays at its top-left. A RotationCenter given in world coordinates
            // becomes relative to the sprite. SpriteBatch takes the origin in texture pixels, that
            // is the offset over Scale.
            Vector2 vAbsRot = new Vector2(WidthF / 2, HeightF / 2);
            if(RotationCenter != null)
            {
                vAbsRot.X += RotationCenter.Value.X - X;
                vAbsRot.Y += RotationCenter.Value.Y - Y;
            }
            #endregion
            #region Handle translate
            vAbsPosition.X += vAbsRot.X;
            vAbsPosition.Y += vAbsRot.Y;
            #endregion

            // Each sprite opens and closes its own batch, so Deferred sorting applies only within
            // this one draw.
            SpriteBatch.Begin(Effect != null ? SpriteSortMode.Immediate : SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            if (Effect != null)
            {
                foreach (EffectPass oPass in Effect.CurrentTechnique.Passes)
                {
                    oPass.Apply();
                    // Alpha is cast to a byte, so values outside 0..255 wrap around instead of
                    // being clamped.
                    SpriteBatch.Draw(m_oTexture, vAbsPosition, m_oDefinition.Frames[m_oCurrentSequence[m_iCurrentFrame]], new Color(Color.R,Color.G,Color.B,(byte)Alpha), m_fAngle, vAbsRot / Scale, Scale, base.GetRenderEffect(), 0);
                }
            }
            else
                SpriteBatch.Draw(m_oTexture, vAbsPosition, m_oDefinition.Frames[m_oCurrentSequence[m_iCurrentFrame]], new Color(Color.R, Color.G, Color.B, (byte)Alpha), m_fAngle, vAbsRot / Scale, Scale, base.GetRenderEffect(), 0);
            
            SpriteBatch.End();
        }

        /// <summary>
        /// Start or restart the animation
        /// </summary>
        public void ReStart()
        {
            // Keeps the current sequence and any remaining PauseTime, and restarts from the first
            // frame.
            m_iCurrentFrame = 0;
            m_fTimer = 0;
            m_bAnimate = true;
        }

        /// <summary>
        /// Set the sprite animation, looping and started
        /// </summary>
        /// <param name="p_sName">Name of the sequence to play</param>
        /// <param name="p_fInterval">Interval between frame</param>
        public void SetSequence(string p_sName, float p_fInterval)
        {
            SetSequence(p_sName, p_fInterval, true, true, 0);
        }

        /// <summary>
        /// Set the sprite animation
        /// </summary>
        /// <param name="p_sName">Name of the sequence to play</param>
        /// <param name="p_fInterval">Interval between frame</param>
        /// <param name="p_bLoop">If it's a loop animation</param>
        /// <param name="p_bStartAnimation">If it's start the animation immediately</param>
        public void SetSequence(string p_sName, float p_fInterval, bool p_bLoop, bool p_bStartAnimation)
        {
            SetSequence(p_sName, p_fInterval, p_bLoop, p_bStartAnimation, 0);
        }

        /// <summary>
        /// Set the sprite animation
        /// </summary>
        /// <param name="p_sName">Name of the sequence to play</param>
        /// <param name="p_fInterval">Interval between frame</param>
        /// <param name="p_bLoop">If it's a loop animation</param>
        /// <param name="p_bStartAnimation">If it's start the animation immediately</param>
        /// <param name="p_fStartPause">pause in seconds at the animation start</param>
        public void SetSequence(string p_sName, float p_fInterval, bool p_bLoop, bool p_bStartAnimation, float p_fStartPause)
        {
            // The sequence is looked up by name in Definition, so Definition must be set before
            // this call.
            m_oCurrentSequence  = m_oDefinition[p_sName];
            m_iCurrentFrame     = 0;
            m_fTimer            = 0;
            m_fInterval         = p_fInterval;
            m_fPauseTime        = p_fStartPause;
            m_bAnimate          = p_bStartAnimation;
            m_bLoop             = p_bLoop;

            m_sSequence         = p_sName;

            // The size follows the new sequence's first frame.
            BuildSize();
        }

        /// <summary>
        /// Update methode of the component (called in the screen update methode).
        /// </summary>
        /// <param name="p_fTime">Elapsed time since the last update.</param>
        public override sealed void Update(float p_fTime)
        {
            // Does nothing until a sequence is set or while the animation is stopped.
            if (!m_bAnimate || m_iCurrentFrame < 0)
                return;

            m_fTimer += p_fTime;

            if (m_fPauseTime > 0)
            {
                // The time spent in the pause is discarded rather than carried into the first
                // interval.
                if (m_fTimer >= m_fPauseTime)
                {
                    m_fPauseTime = 0;
                    m_fTimer = 0.0f;
                }
                return;
            }

            // At most one frame advances per update, and leftover time is dropped. A long frame
            // therefore does not skip frames.
            if (m_fTimer >= m_fInterval)
            {
                m_iCurrentFrame++;
                m_fTimer = 0;


                // A non-looping sprite holds its last frame and stops animating. ReStart or
                // SetSequence resumes it.
                if (m_iCurrentFrame > m_oCurrentSequence.Count - 1)
                {
                    if (m_bLoop == true)
                    {
                        m_iCurrentFrame = 0;
                    }
                    else
                    {
                        m_iCurrentFrame = m_oCurrentSequence.Count - 1;
                        m_bAnimate = false;
                    }
                }
            }
        }

        #endregion
    }
}
