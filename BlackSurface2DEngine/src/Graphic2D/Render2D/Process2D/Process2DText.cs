using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Processing du texte à afficher.
    /// </summary>
    public sealed class Process2DText : Process2D
    {
        #region Variable(s)
        // Le charactère courant.
        private Int32 m_iChar;
        
        // Le nombre total de caractère de l'objet en cours.
        private Single m_fMaxChars;
        
        // Détient le texte complet.
        private String m_sText;
        
        // Le temps d'affichage du texte.
        private Single m_fAffichageTime;
        
        // Temps actuel écouler avant l'affichage de la lettre suivante.
        private Single m_fInterval;
        
        // Temps actuel écouler depuis le début.
        private Single m_fTimeInterval;

        // Effet de texte.
        private Effect2DText m_eMethod;
        #endregion
        #region Propriété(s)
        public sealed override Effect2D Effect
        {
            get { return Effect2D.Text; }
        }
        #endregion
        #region Constructeur(s)
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oObject">Entité qui recevra l'action.</param>
        /// <param name="p_fTime">Temps total d'affichage.</param>
        /// <param name="p_eMethod">Style d'affichage.</param>
        public Process2DText(Entity2DText p_oObject, Single p_fTime, Effect2DText p_eMethod, Boolean p_bLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, false, p_iLoopOccurs)
        {
            // Time is in the same unit as the p_fTime given to Update: the whole display time,
            // which the Interval method shares out between the characters.
            m_fAffichageTime = p_fTime;
            m_sText = String.Empty;
            m_iChar = 0;
            m_fInterval = 0F;
            m_fTimeInterval = 0F;
            m_eMethod = p_eMethod;
            
            // LoopStart empties the entity text right away, so it starts hidden.
            LoopStart();
            // A duration below 1 ends the process immediately after it starts.
            if (m_fAffichageTime < 1.0F)
            {
                End();
            }
        }
        #endregion
        #region Fonction(s)
        /// <summary>
        /// Mis à jour des modifications à faire à l'entité populé.
        /// </summary>
        /// <param name="p_fTime">Le temps écoulé depuis la dernière boucle.</param>
        public sealed override void Update(Single p_fTime)
        {
            // Both counters advance with each frame: m_fTime is used by the Factor method,
            // m_fTimeInterval by the Interval method.
            m_fTime += p_fTime;
            m_fTimeInterval += p_fTime;
            
            switch (m_eMethod)
            {
                case Effect2DText.Factor:
                    UpdateMethodFactor();
                    break;
                default:
                    UpdateMethodInterval();
                    break;
            }
        }
        
        /// <summary>
        /// Je termine la boucle en remettant le texte au complet.
        /// </summary>
        internal sealed override void LoopEnd()
        {
            ((Entity2DText)(m_oEntity)).TextRestrict = m_sText;
        }
        
        /// <summary>
        /// Je démarre l'objet.
        /// </summary>
        internal sealed override void LoopStart()
        {
            // Without an entity the process stays inactive.
            if (m_oEntity == null)
            {
                m_bProcess = false;
                return;
            }
            
            // The full text to reveal is saved from TextRestrict, while the char count and
            // interval come from Text, so both should hold the same string at this point.
            m_sText = ((Entity2DText)(m_oEntity)).TextRestrict;
            m_iChar = 0;
            m_fMaxChars = ((Entity2DText)(m_oEntity)).Text.Length;
            m_fInterval = m_fAffichageTime / Convert.ToSingle(((Entity2DText)(m_oEntity)).Text.Length + 1);
            ((Entity2DText)(m_oEntity)).TextRestrict = String.Empty;
            m_fTimeInterval = 0F;
            // Resets time so a loop restart shows the text again from the beginning.
            m_fTime = 0.0F;
            m_bProcess = true;
        }
        #endregion
        #region Thread(s)
        /// <summary>
        /// Méthode pour la mise à jour de l'affichage en FACTOR.
        /// </summary>
        private void UpdateMethodFactor()
        {
            // Je calcule le progression en cours.
            Single fProgression = ((m_fTime * 100.0F) / m_fAffichageTime) / 100.0F;
            
            if (fProgression >= 1.0F)
            {
                InternalEnd();
                return;
            }
            
            Int32 iTemp = 0;
            // Number of chars shown, rounded; e.g. 20 chars at 0.5 progress gives 10.
            Int32 iTotal = Convert.ToInt32(m_fMaxChars * fProgression);
            
            // Je passe au travers le while tant qu'il y a des retours de chariots.
            for (; iTotal < m_sText.Length && m_sText.Substring(0, iTotal).IndexOf("¤", iTemp) > -1; iTemp = m_sText.Substring(0, iTotal).IndexOf("¤", iTemp) + 1, iTotal++)
            {
            }
            
            // Je met a jour ma string.
            ((Entity2DText)(m_oEntity)).TextRestrict = m_sText.Substring(0, iTotal);
        }
        
        /// <summary>
        /// Méthode INTERVAL.
        /// </summary>
        private void UpdateMethodInterval()
        {
            // Je teste si j'ai finit de lire la chaine.
            if (m_iChar > m_sText.Length - 1)
            {
                // All characters are shown; InternalEnd ends the process.
                InternalEnd();
                return;
            }
            
            // J'ajoute une lettre si le temps entre est passé.
            if (m_fTimeInterval >= m_fInterval)
            {
                // Message : 16 aout 2008.
                // Message : J'ajoute le saut de ligne.
                // Je saute le charactère : "¤" Les autres sont gérés dans l'objet.
                if (m_sText[m_iChar] == '¤')
                {
                    ((Entity2DText)(m_oEntity)).TextRestrict += "¤";
                    // The marker and the char after it, if any, are added in the same step.
                    m_iChar++;
                }
                
                if (m_iChar < m_sText.Length)
                    ((Entity2DText)(m_oEntity)).TextRestrict += m_sText[m_iChar];
                m_fTimeInterval = 0F;
                m_iChar++;
            }
        }
        #endregion
    }
}
