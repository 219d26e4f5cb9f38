using System;
using System.Collections.Generic;
using Black.Surface2DEngine.Common.Args;

namespace Black.Surface2DEngine.Common
{
    /// <summary>
    /// Représente un élément gérant un timer.
    /// </summary>
    public class TimerItem : IDisposable, IComparable<TimerItem>
    {
        private float m_fTick;
        private float m_fLoopMax;
        private float? m_fLoop;
        private float m_fTickCount;
        private EventHandler<TimerCallBackArgs> m_oDelegate;
        private Dictionary<string, object> m_oParams;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_fTick">Temps en milliseconde de l'intervale</param>
        /// <param name="p_oCallBack">CallBack à callé</param>
        public TimerItem(float p_fTick, EventHandler<TimerCallBackArgs> p_oCallBack)
        {
            m_fLoop = null;
            m_fLoopMax = 0;
            m_fTick = p_fTick;
            m_fTickCount = 0.0f;
            m_oDelegate = p_oCallBack;
            m_oParams = new Dictionary<string, object>();
        }

        /// <summary>
        /// Implémentation de la méthode Dispose() de l'interface.
        /// </summary>
        public void Dispose()
        {
            // After Dispose the parameter table is null, so AddParam and RemoveParam will throw.
            m_oParams.Clear();
            m_oParams = null;
        }

        /// <summary>
        /// Ajoute un paramètre.
        /// </summary>
        /// <param name="p_sName">Nom du paramètre</param>            
        /// <param name="p_oValue">Valeur du paramètre</param>
        public void AddParam(string p_sName, object p_oValue)
        {
            // Adding a name that already exists replaces its value instead of throwing.
            if (m_oParams.ContainsKey(p_sName))
                m_oParams[p_sName] = p_oValue;
            else
                m_oParams.Add(p_sName, p_oValue);
        }

        /// <summary>
        /// Appel le callBack.
        /// </summary>
        /// <param name="p_fCurrentTick">Tick actuel</param>
        /// <param name="p_bIsAfter">Execution après le deltaTime</param>
        /// <returns>Doit on annuler si le timer est un loop</returns>
        public bool Raise(float p_fCurrentTick, bool p_bIsAfter)
        {
            bool bRet = false;

            // The count goes up before the callback runs, so the first Raise sees TickCount 1.
            m_fTickCount++;

            if (m_oDelegate != null)
            {
                TimerCallBackArgs oArgs = new TimerCallBackArgs(this, p_fCurrentTick, p_bIsAfter);

                // The loop is cancelled ahead of time only when the timer loops, LoopMax is
                // positive and the count has reached it. A LoopMax of 0 means no limit.
                if (m_fLoop != null && m_fLoopMax > 0 && m_fTickCount >= m_fLoopMax)
                    oArgs.CancelLoop = true;

                // The callback can set or clear CancelLoop, and the caller gets back whatever
                // value it leaves.
                m_oDelegate(this, oArgs);
                bRet = oArgs.CancelLoop;
            }

            // With no callback this returns false, so a looping timer with a null delegate never
            // asks to stop.
            return bRet;
        }
        
        /// <summary>
        /// Enlève un paramètre.
        /// </summary>
        /// <param name="p_sName">Nom du paramètre</param>            
        public void RemoveParam(string p_sName)
        {
            m_oParams.Remove(p_sName);
        }

        /// <summary>
        /// Implémentation de la méthode CompareTo() de l'interface.
        /// </summary>
        /// <param name="other">Objet à comparer</param>
        /// <returns>Entier contenant le resultat de la comparaison</returns>
        public int CompareTo(TimerItem other)
        {
            // Timers are ordered by their tick only; equal ticks compare as equal, whatever their
            // callbacks.
            return m_fTick.CompareTo(other.Tick);
        }

        /// <summary>
        /// Obtient les paramètres du contexte.
        /// </summary>
        internal Dictionary<string, object> Params
        {
            get { return m_oParams; }
        }

        /// <summary>
        /// Retourne si le timer est un loop.
        /// </summary>
        public bool IsLoop
        {
            // Loop being set to any value, including 0, makes the timer a loop.
            get { return (m_fLoop == null ? false : true); }
        }

        /// <summary>
        /// Retourn et modifie le mode boucle du timer.
        /// </summary>
        public float? Loop
        {
            get { return m_fLoop; }
            set { m_fLoop = value; }
        }

        /// <summary>
        /// Retourn et modifie le nombre de passage de la boucle.
        /// </summary>
        public float LoopMax
        {
            get { return m_fLoopMax; }
            set { m_fLoopMax = value; }
        }

        /// <summary>
        /// Retourne et modifie le tick du timer.
        /// </summary>
        public float Tick
        {
            get { return m_fTick; }
            internal set { m_fTick = value; }
        }

        /// <summary>
        /// Retourne le compteur de tick.
        /// </summary>
        public float TickCount
        {
            get { return m_fTickCount; }
        }
    }
}
