using System;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// The Process2DFade enable to change the opacity of a Entity2D.
    /// </summary>
    public sealed class Process2DFade : Process2D
    {
        #region Variables

        /// <summary>
        /// Start alpha, recaptured from the entity each time a loop starts.
        /// </summary>
        private int m_iFadeSrc;
        /// <summary>
        /// Signed change in alpha added to the source value, not a target alpha; inverting negates
        /// it.
        /// </summary>
        private int m_iFadeDst;
        /// <summary>
        /// Time of the fade.
        /// </summary>
        private float m_fFadeTime;

        #endregion

        #region Constructor

        /// <summary>
        /// p_iAlpha is a change in alpha, not a final value. The time is in the same unit as
        /// Update's elapsed time, and a time under 1 ends the fade at once.
        /// </summary>
        public Process2DFade(Entity2D p_oObject, int p_iAlpha, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs)
        {
            // SET THE VARIABLES.
            this.m_fFadeTime = p_fTime;
            this.m_iFadeSrc = 255;
            this.m_iFadeDst = p_iAlpha;

            // TEST VALUE.
            LoopStart();

            // IF THE TIME IS INFERIOR THAN 1ms, STOP DIRECTLY.
            if (m_fFadeTime < 1) { End(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Synchronize the effect with an other effect.
        /// </summary>
        /// <param name="p_oEffectToSynchone">Effect to use like reference.</param>
        public void SynchronizeWith(Process2DFade p_oEffectToSynchone)
        {
            // GET REFERENCE DATA.
            this.m_oEntity.Alpha = p_oEffectToSynchone.SyncState;
            // Copies alpha and elapsed time so both fades continue in step.
            this.m_fTime = p_oEffectToSynchone.SyncTime;
        }

        #endregion

        #region IProcess Implement

        public sealed override void Update(float p_fTime)
        {
            m_fTime += p_fTime;
            // IF THE TIME IS ELAPSED.
            float fAlpha = (m_fTime * 100 / m_fFadeTime) / 100.0f;
            if (fAlpha >= 1.0f)
            {
                InternalEnd();
                return;
            }
            // COMPUTE THE NEW VALUE ALPHA.
            m_oEntity.Alpha = m_iFadeSrc + (int)(m_iFadeDst * fAlpha);
        }
        internal sealed override void LoopEnd()
        {
            // Snaps to the exact end value, because Update stops before the fraction reaches 1.
            m_oEntity.Alpha = m_iFadeSrc + m_iFadeDst;
        }
        internal sealed override void LoopReset()
        {
            // IF THE POSITION IS INVERTED AND THE FADE IS IN LOOP.
            if (m_bInvertAtLoop) 
            {
                // Negating the delta makes the next loop run the other way from the newly captured
                // source.
                m_iFadeDst *= -1;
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
            // DEFINE SOURCE POINT.
            m_iFadeSrc = m_oEntity.Alpha;
            // SET THE PARAMS BY DEFAULT VALUE.
            m_fTime = 0;
            // START THE IMPLEMENT.
            m_bProcess = true;
        }

        public sealed override Effect2D Effect
        {
            get { return Effect2D.Fade; }
        }

        #endregion

        #region Getter Accessor

        /// <summary>
        /// gets or sets a state synchronization only into the library.
        /// </summary>
        internal int SyncState
        {
            get { return m_oEntity.Alpha; }
        }
        /// <summary>
        /// gets or sets a time synchronization only into the library.
        /// </summary>
        internal float SyncTime
        {
            get { return m_fTime; }
        }

        #endregion
    }
}
