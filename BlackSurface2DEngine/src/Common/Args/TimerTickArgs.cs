namespace Black.Surface2DEngine.Common.Args
{
    /// <summary>
    /// Classe contenant les arguments d'évennement du tick.
    /// </summary>
    public class TimerTickArgs : System.EventArgs
    {
        private bool m_bIsAfter;
        private float m_fTick;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_fTick">Tick de résolution</param>
        /// <param name="p_bIsAfter">Activation de l'intervale de tick</param>
        public TimerTickArgs(float p_fTick, bool p_bIsAfter)
        {
            // Only stores the values; what IsAfter means is decided by the code that raises the
            // tick.
            m_bIsAfter = p_bIsAfter;
            m_fTick = p_fTick;
        }

        /// <summary>
        /// Retourne l'état de l'activation de l'intervale de tick.
        /// </summary>
        public bool IsAfter
        {
            get { return m_bIsAfter; }
        }

        /// <summary>
        /// Retourne le Tick de résolution.
        /// </summary>
        public float Tick
        {
            get { return m_fTick; }
        }
    }
}
