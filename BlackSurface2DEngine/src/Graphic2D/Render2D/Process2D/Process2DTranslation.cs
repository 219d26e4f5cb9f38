using Microsoft.Xna.Framework;
namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Classe implémentant l'effet translation sur une entité.
    /// </summary>
    public sealed class Process2DTranslation : Process2D
    {
        private float m_fTranslateTime;
        private Vector2 m_vTranslateSrc;
        private Vector2 m_vTranslateInfo;

        /// <summary>
        /// Constructeur de la classe, sans inversion, en boucle infinie si p_bLoop.
        /// </summary>
        public Process2DTranslation(Entity2D p_oObject, Vector2 p_vMouvement, float p_fTime, bool p_bLoop)
            : this(p_oObject, p_vMouvement, p_fTime, p_bLoop, false, null)
        {
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oObject">Référence de l'entité</param>
        /// <param name="p_vMouvement">Vecteur de mouvement</param>
        /// <param name="p_fTime">Durée de l'effet</param>
        /// <param name="p_bLoop">Activation de la boucle</param>
        /// <param name="p_bInvertAtLoop">Activation de l'inversion du mouvement à chaque itération</param>
        /// <param name="p_iLoopOccurs">Nombre d'itération si non infini</param>
        public Process2DTranslation(Entity2D p_oObject, Vector2 p_vMouvement, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs)
        {
            m_fTranslateTime = p_fTime;
            m_vTranslateSrc = Vector2.Zero;
            m_vTranslateInfo = p_vMouvement;

            LoopStart();

            // A duration under one time unit ends the effect at once, before any Update runs.
            if (m_fTranslateTime < 1.0f)
                End();
        }

        /// <summary>
        /// Permet de donner l'effet sur l'entité.
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jours</param>
        public override sealed void Update(float p_fTime)
        {
            m_fTime += p_fTime;

            // The fraction done is time divided by duration, with the *100 and /100 cancelling;
            // 300 of 600 elapsed gives f = 0.5.
            float f = (m_fTime * 100.0f) / m_fTranslateTime / 100.0f;
            // When f reaches 1, LoopEnd moves the entity to the exact end point, so no frame
            // overshoots it.
            if (f >= 1.0f)
                InternalEnd();
            else
            {
                m_oEntity.X = m_vTranslateSrc.X + (m_vTranslateInfo.X * f);
                m_oEntity.Y = m_vTranslateSrc.Y + (m_vTranslateInfo.Y * f);
            }
        }

        /// <summary>
        /// Evènement call de la fin du process
        /// </summary>
        internal override sealed void LoopEnd()
        {
            m_oEntity.X = m_vTranslateSrc.X + (m_vTranslateInfo.X);
            m_oEntity.Y = m_vTranslateSrc.Y + (m_vTranslateInfo.Y);
        }
        
        /// <summary>
        /// Evènement call de la réinitialisation du process
        /// </summary>
        internal override sealed void LoopReset()
        {
            // With inversion on, the movement vector is negated so the next loop goes back toward
            // the start.
            if (m_bInvertAtLoop)
            {
                m_vTranslateInfo.X = m_vTranslateInfo.X * -1.0f;
                m_vTranslateInfo.Y = m_vTranslateInfo.Y * -1.0f;
            }
        }

        /// <summary>
        /// Evènement call au début du process
        /// </summary>
        internal override sealed void LoopStart()
        {
            if (m_oEntity == null)
            {
                m_bProcess = false;
                return;
            }

            // The starting point is read again at each loop start; with inversion the entity moves
            // back and forth instead of drifting.
            m_vTranslateSrc = new Vector2(m_oEntity.X, m_oEntity.Y);
            m_fTime = 0.0f;
            m_bProcess = true;
        }

        /// <summary>
        /// Retourne le type de l'effet (Translation)
        /// </summary>
        public override sealed Effect2D Effect
        {
            get { return Effect2D.Translation; }
        }
    }
}
