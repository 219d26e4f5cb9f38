using System.Threading;

namespace Black.Surface2DEngine.Common
{
    /// <summary>
    /// Element gérant le contenu d'un thread
    /// </summary>
    public class ThreadItem
    {
        private ThreadHandler m_oProcess;
        private object[] m_oParameters;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="p_oProcess">Méthode du Thread à exécuter</param>
        /// <param name="p_oParams">Paramètres à envoyer à la ThreadHandler</param>
        public ThreadItem(ThreadHandler p_oProcess, params object[] p_oParams)
        {
            m_oProcess = p_oProcess;
            m_oParameters = p_oParams;
        }

        /// <summary>
        /// Démarrage du Thread
        /// </summary>
        /// <param name="p_oState">Paramètres envoyés lors du démarrage du thread</param>
        internal void Start(object p_oState)
        {
            // The state must be the AutoResetEvent that ThreadManager.StartThread passes in.
            AutoResetEvent oEvent = (AutoResetEvent)p_oState;
            // The event is set only after the handler returns normally; if it throws, SyncPoint
            // waits forever on this event.
            m_oProcess(m_oParameters);
            oEvent.Set();
        }
    }
}
