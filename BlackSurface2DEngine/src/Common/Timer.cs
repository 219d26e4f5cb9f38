using System;
using System.Collections.Generic;

namespace Black.Surface2DEngine.Common
{
    /// <summary>
    /// Minuterie d'un écran : lève chaque TimerItem dont l'intervalle (Tick) est écoulé depuis son
    /// ajout ou sa dernière levée. Une boucle continue jusqu'à ce que son callback l'annule, un
    /// timer simple est retiré après sa levée.
    /// </summary>
    public class Timer : IDisposable
    {
        private float m_fCurrentTime;
        private List<TimerItem> m_oItems;
        private Dictionary<TimerItem, float> m_oStarts;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public Timer()
        {
            m_fCurrentTime = 0.0f;
            m_oItems = new List<TimerItem>();
            m_oStarts = new Dictionary<TimerItem, float>();
        }

        /// <summary>
        /// Implémentation de la méthode Dispose() de l'interface.
        /// </summary>
        public void Dispose()
        {
            foreach (TimerItem oItem in m_oItems)
                oItem.Dispose();

            Clear();
        }

        /// <summary>
        /// Ajoute un timer, son intervalle part du temps de la dernière mise à jour.
        /// </summary>
        /// <param name="p_oItem">Timer à ajouter</param>
        public void Add(TimerItem p_oItem)
        {
            m_oStarts[p_oItem] = m_fCurrentTime;
            m_oItems.Remove(p_oItem);
            m_oItems.Add(p_oItem);
            m_oItems.Sort();
        }

        /// <summary>
        /// Retire tous les timers et remet le temps à zéro.
        /// </summary>
        public void Clear()
        {
            m_fCurrentTime = 0.0f;
            m_oItems.Clear();
            m_oStarts.Clear();
        }

        /// <summary>
        /// Retire un timer.
        /// </summary>
        /// <param name="p_oItem">Timer à retirer</param>
        public void Remove(TimerItem p_oItem)
        {
            m_oItems.Remove(p_oItem);
            m_oStarts.Remove(p_oItem);
        }

        /// <summary>
        /// Lève les timers dont le temps est venu.
        /// </summary>
        /// <param name="p_fTime">Temps actuel de l'écran</param>
        /// <param name="p_bIsAfter">Appel après la logique de l'écran</param>
        public void Update(float p_fTime, bool p_bIsAfter)
        {
            m_fCurrentTime = p_fTime;

            foreach (TimerItem oItem in m_oItems.ToArray())
            {
                float fStart;
                // A callback may have removed this item or cleared the timer.
                if (!m_oStarts.TryGetValue(oItem, out fStart) || p_fTime - fStart < oItem.Tick)
                    continue;

                bool bCancel = oItem.Raise(p_fTime - fStart, p_bIsAfter);

                if (oItem.IsLoop && !bCancel && m_oStarts.ContainsKey(oItem))
                    m_oStarts[oItem] = p_fTime;
                else
                    Remove(oItem);
            }
        }
    }
}
