using System;
using System.Collections.Generic;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Process base class
    /// </summary>
    public class Process2D : IDisposable
    {
        #region Definition

        public event EventHandler<Process2DArgs> ProcessEnd;

        #endregion

        #region Instance variables

        /// <summary>
        /// m_bProcess is true while the process is running. InternalEnd clears it and LoopStart
        /// sets it again.
        /// </summary>
        protected bool              m_bLoop,
                                    m_bProcess,
                                    m_bInvertAtLoop;

        private bool                m_bManualEnd;

        protected int               m_iLoopCount;

        protected int?              m_iLoopOccurs;

        protected float             m_fTime;

        protected Entity2D          m_oEntity;

        private List<Process2D>     m_oNextProcess; 

        #endregion

        #region Property

        /// <summary>
        /// If the entity is effected by an effect
        /// </summary>
        public virtual Effect2D Effect
        {
            get { return Effect2D.None; }
        }

        public Entity2D Entity
        {
            get { return m_oEntity; }
        }

        /// <summary>
        /// Loop the process
        /// </summary>
        public bool Loop
        {
            get { return m_bLoop; }
            set { m_bLoop = value; }
        }

        /// <summary>
        /// List of all process to start when this one ends
        /// </summary>
        public List<Process2D> Next
        {
            get { return m_oNextProcess; }
        }

        public bool Process
        {
            get { return m_bProcess; }
        }

        /// <summary>
        /// End the process
        /// </summary>
        public void End()
        {
            m_bManualEnd = true;
            InternalEnd();
        }

        /// <summary>
        /// Kill the process
        /// </summary>
        public void Kill()
        {
            m_bProcess = false;
            if (ProcessEnd != null)
                ProcessEnd(this, new Process2DArgs(m_oEntity, true, m_bManualEnd));
        }

        #endregion

        #region Constructor & Initialization

        /// <summary>
        /// Process2D constructor
        /// </summary>
        public Process2D(Entity2D p_oObject, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            m_bManualEnd    = false;
            m_bLoop         = p_bLoop;
            m_bInvertAtLoop = p_bInvertAtLoop;
            m_bProcess      = true;
            m_fTime         = 0;
            m_oEntity       = p_oObject;
            m_iLoopCount    = 0;
            m_iLoopOccurs   = p_iLoopOccurs;
            m_oNextProcess  = new List<Process2D>();
        }

        public virtual void Dispose()
        {
            m_bProcess = false;
            m_oEntity = null;
            m_oNextProcess.Clear();
        }

        #endregion

        #region General method

        /// <summary>
        /// Method to update the process state
        /// </summary>
        public virtual void Update(float p_fTime)
        {
        }

        /// <summary>
        /// End the process internally
        /// </summary>
        protected void InternalEnd()
        {
            bool bAllProcessEnd = true;

            m_bProcess = false;
            LoopEnd();

            // m_iLoopOccurs counts total runs including the first. With 3, the process runs three
            // times. Null loops until End is called; only then do Next and ProcessEnd fire.
            if (m_bLoop && !m_bManualEnd)
            {
                m_iLoopCount++;
                if (!m_iLoopOccurs.HasValue || m_iLoopCount < m_iLoopOccurs)
                {
                    bAllProcessEnd = false;
                    // Reset comes before Start so an inverted delta is taken from the value
                    // LoopEnd just applied.
                    LoopReset();
                    LoopStart();
                }
            }

            if(bAllProcessEnd)
            {
                // Each chained process re-reads its start value from the entity's current state.
                // It then begins from where this one ended, not from where it was built.
                foreach (Process2D oProcess in m_oNextProcess)
                {
                    oProcess.LoopStart();
                    m_oEntity.Screen.Process2DStart(oProcess);
                }

                if (ProcessEnd != null)
                    ProcessEnd(this, new Process2DArgs(m_oEntity, false, m_bManualEnd));
            }
        }

        internal virtual void LoopEnd()
        {
        }

        internal virtual void LoopReset()
        {
        }

        internal virtual void LoopStart()
        {
        }

        #endregion
    }
}
