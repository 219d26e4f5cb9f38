using System.Collections.Generic;
using System.Threading;

namespace Black.Surface2DEngine.Common
{
    /// <summary>
    /// Gestionnaire de threads.
    /// </summary>
    public class ThreadManager
    {
        private List<WaitHandle> m_oWaitHandles;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public ThreadManager()
        {
            // These are process-wide ThreadPool limits, so building one ThreadManager caps
            // background work for the whole application at six worker and six I/O threads.
            ThreadPool.SetMinThreads(0, 0);
            ThreadPool.SetMaxThreads(6, 6);

            m_oWaitHandles = new List<WaitHandle>();
        }

        /// <summary>
        /// Start un nouveau thread.
        /// </summary>
        /// <param name="p_oItem">Parametre d'initialisation du thread</param>
        public void StartThread(ThreadItem p_oItem)
        {
            // Each job gets its own event, added to the list before it is queued, so SyncPoint
            // waits on every job started since the last sync.
            m_oWaitHandles.Add(new AutoResetEvent(false));
            ThreadPool.QueueUserWorkItem(new WaitCallback(p_oItem.Start), m_oWaitHandles[m_oWaitHandles.Count -1]);
        }

        /// <summary>
        /// Attend la fin d'une opération.
        /// </summary>
        public void SyncPoint()
        {
            if (m_oWaitHandles.Count > 0)
            {
                // Blocks until every job has signalled, one handle after another (WaitAll takes
                // at most 64), and releases each handle.
                foreach (WaitHandle oHandle in m_oWaitHandles)
                {
                    oHandle.WaitOne();
                    oHandle.Dispose();
                }
                m_oWaitHandles.Clear();
            }
        }
        
        /// <summary>
        /// Obtient le nombre de thread démarré.
        /// </summary>
        public int Count
        {
            get { return m_oWaitHandles.Count; }
        }
    }
}
