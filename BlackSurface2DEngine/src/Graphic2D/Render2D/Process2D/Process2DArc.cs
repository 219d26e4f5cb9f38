using System;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// The Process2DArc enable to move a Entity2D with a "arc" movement.
    /// </summary>
    public sealed class Process2DArc : Process2D
    {
        #region Variables

        /// <summary>
        /// True for translate on y.
        /// </summary>
        private bool m_bTranslateY;
        /// <summary>
        /// Strong of the arc pendular.
        /// </summary>
        private float m_fAmplitude;
        /// <summary>
        /// Distance to translate.
        /// </summary>
        private float m_fTranslate;

        /// <summary>
        /// Time of the arc.
        /// </summary>
        private float m_fArcTime;

        /// <summary>
        /// The point origine.
        /// </summary>
        private Vector2 m_vTranslateSrc;
        /// <summary>
        /// Informations translation.
        /// </summary>
        private Vector2 m_vTranslateInfo;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor by default.
        /// </summary>
        /// <param name="p_oObject">Object to push the effect.</param>
        /// <param name="p_fAmplitude">Strong of the arc pendular.</param>
        /// <param name="p_fTranslate">Distance to move.</param>
        /// <param name="p_bOnY">By default it's "True", the translate move on the Y, in "False" the translate move on the X axe.</param>
        /// <param name="p_fTime">Time to execute the effect.</param>
        /// <param name="p_iLoopOccurs">Number of occurences if "p_bLoop" is True, in the null or negatif value the movement is assigned to the infinite.</param>
        public Process2DArc(Entity2D p_oObject, float p_fAmplitude, float p_fTranslate, bool p_bOnY, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs)
        {
            // SET THE VARIABLES.
            this.m_bTranslateY = p_bOnY;
            // Amplitude is the sideways bulge at the midpoint; translate is the distance travelled
            // along the main axis.
            this.m_fAmplitude = p_fAmplitude;
            this.m_fTranslate = p_fTranslate;
            this.m_fArcTime = p_fTime;

            // DEFINE SPEED AND DEST POINT.
            this.m_vTranslateSrc = Vector2.Zero;
            this.m_vTranslateInfo = Vector2.Zero;
            
            // TEST VALUE.
            LoopStart();

            // IF THE TIME IS INFERIOR THAN 1ms, STOP DIRECTLY.
            if (m_fArcTime < 1) { End(); }
        }
        #endregion

        #region IProcess Implement

        public sealed override void Update(float p_fTime)
        {
            float fAngle = 0.0f;
            float fArcTime = 0.0f;
            float fTranslate = 0.0f;
            float fAmplitude = 0.0f;

            // COMPUTE THE NEW VALUE ANGLE ON TIME.
            m_fTime += p_fTime;
            // COMPUTE THE BUTTER FLY OF THE ARC.
            fArcTime = (m_fTime * 100 / m_fArcTime) / 100.0f;
            fTranslate = m_fTranslate * fArcTime;
            // sin(180 * t) is 0 at both ends and 1 at the midpoint. Example: t = 0.5 gives the
            // full amplitude.
            fAngle = Convert.ToSingle(Math.Sin(MathHelper.ToRadians(180.0f * fArcTime)));
            fAmplitude = m_fAmplitude * fAngle;
            
            // COMPUTE THE NEW VALUE.
            if (fArcTime >= 1.0f)
            {
                InternalEnd();
                return;
            }
            if (m_bTranslateY)
            {
                m_oEntity.X = m_vTranslateSrc.X + fAmplitude;
                m_oEntity.Y = m_vTranslateSrc.Y + fTranslate;
            }
            else
            {
                m_oEntity.X = m_vTranslateSrc.X + fTranslate;
                m_oEntity.Y = m_vTranslateSrc.Y + fAmplitude;
            }
        }
        internal sealed override void LoopEnd()
        {
            // Snaps to the precomputed destination, since the final frame is skipped.
            m_oEntity.X = m_vTranslateInfo.X;
            m_oEntity.Y = m_vTranslateInfo.Y;
        }
        internal sealed override void LoopReset()
        {
            // IF THE ARC IS IN LOOP.
            if (m_bInvertAtLoop) 
            {
                // Reverses the direction for the next loop, which starts from the new position.
                m_fTranslate *= -1.0f;
            }
        }
        internal sealed override void LoopStart()
        {
            // TEST VALUE.
            if (m_oEntity == null)
            {
                m_bProcess = false;
                return;
            }
            // DEFINE POINTS.
            m_vTranslateSrc.X = m_oEntity.X;
            m_vTranslateSrc.Y = m_oEntity.Y;
            // The destination is the start plus translate on the chosen axis.
            m_vTranslateInfo.X = m_oEntity.X;
            m_vTranslateInfo.Y = m_oEntity.Y;
            if (m_bTranslateY) 
            { 
                m_vTranslateInfo.Y += m_fTranslate; 
            }
            else 
            { 
                m_vTranslateInfo.X += m_fTranslate; 
            }
            // SET THE PARAMS BY DEFAULT VALUE.
            m_fTime = 0;
            // START THE IMPLEMENT.
            m_bProcess = true;
        }

        /// <summary>
        /// Method to get the type effect.
        /// </summary>
        public sealed override Effect2D Effect
        {
            get { return Effect2D.Arc; }
        }
        #endregion
    }
}
