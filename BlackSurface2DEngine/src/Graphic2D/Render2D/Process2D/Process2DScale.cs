/*
 * Grows or shrinks an entity's Scale linearly over a duration by adding a growing share of
 * m_fScaleDst to the scale captured when each loop starts. Update adds elapsed time and, once the
 * share reaches 1, calls the base InternalEnd. That calls LoopEnd to snap to the final scale and,
 * when looping, LoopReset and LoopStart to start the next run.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Scale process
    /// </summary>
    public sealed class Process2DScale : Process2D
    {
        #region Instance variables

        /// <summary>
        /// m_fScaleDst is added to the start scale rather than replacing it: from scale 1 with 0.5,
        /// the end scale is 1.5.
        /// </summary>
        private float   m_fScaleSrc,
                        m_fScaleDst,
                        m_fScaleTime;

        #endregion

        #region Property

        public sealed override Effect2D Effect
        {
            get { return Effect2D.Scale; }
        }

        internal float SyncState
        {
            get { return m_oEntity.Scale; }
        }
        internal float SyncTime
        {
            get { return m_fTime; }
        }

        #endregion

        #region Constructor & Initialization

        /// <summary>
        /// Process2DScale constructor
        /// </summary>
        /// <param name="p_oObject">Entity impacted</param>
        /// <param name="p_fScale">End scale</param>
        /// <param name="p_fTime">Time to end the process</param>
        /// <param name="p_bLoop">Auto loop</param>
        /// <param name="p_bInvertAtLoop">Invert value at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        public Process2DScale(Entity2D p_oObject, float p_fScale, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs)
        {
            m_fScaleTime    = p_fTime;
            m_fScaleSrc     = 1;
            m_fScaleDst     = p_fScale;
            
            LoopStart();

            // A duration below 1 ends the process during construction, applying the final scale at
            // once; End counts as a manual end, so it does not loop.
            if (m_fScaleTime < 1)
                End();
        }

        #endregion

        #region General method

        /// <summary>
        /// Synchronize another process with this one
        /// </summary>
        public void SynchronizeWith(Process2DScale p_oEffectToSynchone)
        {
            // Takes the other process's current entity scale and elapsed time so both continue in
            // step.
            m_oEntity.Scale = p_oEffectToSynchone.SyncState;
            m_fTime         = p_oEffectToSynchone.SyncTime;
        }

        /// <summary>
        /// Method to update the process state
        /// </summary>
        public sealed override void Update(float p_fTime)
        {
            m_fTime += p_fTime;
            // Works out to m_fTime / m_fScaleTime: over 2 seconds, 1 second elapsed gives 0.5, so
            // scale 1 with offset 0.5 becomes 1.25.
            float fPourcent = ((m_fTime * 100) / m_fScaleTime) / 100;

            if (fPourcent >= 1)
            {
                InternalEnd();
                return;
            }

            m_oEntity.Scale = m_fScaleSrc + m_fScaleDst * fPourcent;
        }

        internal sealed override void LoopEnd()
        {
            m_oEntity.Scale = m_fScaleSrc + m_fScaleDst;
        }

        internal sealed override void LoopReset()
        {
            if (m_bInvertAtLoop)
                m_fScaleDst *= -1;
        }

        internal sealed override void LoopStart()
        {
            if (m_oEntity == null)
            {
                m_bProcess = false;
                return;
            }

            // The next loop starts from the scale the previous one left, so an inverted offset
            // returns the entity to its earlier size.
            m_fScaleSrc = m_oEntity.Scale;
            m_fTime     = 0;
            m_bProcess  = true;
        }

        #endregion
    }
}
