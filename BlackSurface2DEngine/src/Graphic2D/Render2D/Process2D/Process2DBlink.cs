using System;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// The Process2DBlink enable to change the visible state of a Entity2D.
    /// </summary>
    public sealed class Process2DBlink : Process2D
    {
        #region Variables

        /// <summary>
        /// Save the last state.
        /// </summary>
        private bool m_bLastState;
        /// <summary>
        /// Time before change the visible state.
        /// </summary>
        private float m_fBlinkSpeed;
        /// <summary>
        /// Time to execute the effect.
        /// </summary>
        private float m_fBlinkTime;

        /// <summary>
        /// Count the last state time.
        /// </summary>
        private float m_fTimeState;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor by default.
        /// </summary>
        /// <param name="p_oObject">Object to push the effect.</param>
        /// <param name="p_fSpeed">Time to change the state.</param>
        /// <param name="p_fTime">Time to execute the effect.</param>
        /// <param name="p_bLoop">True for set in the loop.</param>
        /// <param name="p_iLoopOccurs">Number of occurences if "p_bLoop" is True, in the null or negatif value the movement is assigned to the infinite.</param>
        public Process2DBlink(Entity2D p_oObject, float p_fSpeed, float p_fTime, bool p_bLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, false, p_iLoopOccurs) 
        {
            // SET THE VARIABLES.
            this.m_bLastState = true;
            // Time between visibility toggles, in the same unit as the elapsed time.
            this.m_fBlinkSpeed = p_fSpeed;
            this.m_fBlinkTime = p_fTime;
            this.m_fTimeState = 0.0f;
            
            // TEST VALUE.
            LoopStart();
            
            // IF THE TIME IS INFERIOR THAN 1ms, STOP DIRECTLY.
            if (m_fBlinkTime < 1) { End(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Synchronize the effect with an other effect.
        /// </summary>
        /// <param name="p_oEffectToSynchone">Effect to use like reference.</param>
        public void SynchronizeWith(Process2DBlink p_oEffectToSynchone)
        {
            // GET REFERENCE DATA.
            this.m_oEntity.Visible = p_oEffectToSynchone.SyncState;
            // Copies visibility and the phase within the current toggle, so both blinks flip
            // together.
            this.m_fTimeState = p_oEffectToSynchone.SyncTime;
        }

        #endregion

        #region IProcess Implement

        public sealed override void Update(float p_fTime)
        {
            m_fTime += p_fTime;
            // The overall time and the toggle phase are tracked apart; only the phase resets on
            // each toggle.
            m_fTimeState += p_fTime;
            // IF THE TIME IS ELAPSED.
            if (m_fTime >= m_fBlinkTime)
            {
                InternalEnd();
                return;
            }
            // COMPUTE THE NEW STATE.
            if (m_fTimeState >= m_fBlinkSpeed)
            {
                // Resetting to 0 drops any overshoot, so toggles drift late on long frames.
                m_fTimeState = 0;
                m_oEntity.Visible = !m_oEntity.Visible;
            }
        }
        internal sealed override void LoopEnd()
        {
            // Restores the visibility held when the loop started, whatever the last toggle was.
            m_oEntity.Visible = m_bLastState;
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
            this.m_bLastState = m_oEntity.Visible;
            // SET THE PARAMS BY DEFAULT VALUE.
            this.m_fTimeState = 0;
            this.m_fTime = 0;
            // START THE IMPLEMENT.
            m_bProcess = true;
        }

        /// <summary>
        /// Blink is created with invert-at-loop false, so a loop has no reversed phase.
        /// </summary>
        public sealed override Effect2D Effect
        {
            get { return Effect2D.Blink; }
        }

        #endregion

        #region Getter Accessor

        /// <summary>
        /// gets or sets a state synchronization only into the library.
        /// </summary>
        internal bool SyncState
        {
            get { return m_oEntity.Visible; }
        }
        /// <summary>
        /// gets or sets a time synchronization only into the library.
        /// </summary>
        internal float SyncTime
        {
            get { return m_fTimeState; }
        }

        #endregion
    }
}
