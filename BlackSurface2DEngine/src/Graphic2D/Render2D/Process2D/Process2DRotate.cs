using Microsoft.Xna.Framework;
namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Classe implémentant l'effet rotation sur une entité.
    /// </summary>
    public sealed class Process2DRotate : Process2D
    {
        private float m_fRotateTime;
        private float m_fRotateSrc;
        private float m_fRotateInfo;

        /// <summary>
        /// Constructeur de la classe, sans inversion, en boucle infinie si p_bLoop.
        /// </summary>
        public Process2DRotate(Entity2D p_oObject, float p_fAngle, int p_iTime, bool p_bLoop)
            : this(p_oObject, p_fAngle, p_iTime, p_bLoop, false, null)
        {
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oObject">Référence de l'entité</param>
        /// <param name="p_fAngle">Angle de rotation</param>
        /// <param name="p_iTime">Durée de l'effet</param>
        /// <param name="p_bLoop">Activation de la boucle</param>
        /// <param name="p_bInvertAtLoop">Activation de l'inversion du mouvement à chaque itération</param>
        /// <param name="p_iLoopOccurs">Nombre d'itération si non infini</param>
        public Process2DRotate(Entity2D p_oObject, float p_fAngle, int p_iTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs)
        {
            m_fRotateTime = p_iTime;
            m_fRotateSrc = 0.0f;
            m_fRotateInfo = p_fAngle;

            LoopStart();

            // A duration under one time unit ends the effect at once, before any Update runs.
            if (m_fRotateTime < 1.0f)
                End();
        }

        /// <summary>
        /// Permet de donner l'effet sur l'entité.
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jours</param>
        public override sealed void Update(float p_fTime)
        {
            m_fTime += p_fTime;

            // The fraction done is time divided by duration; the *100 and /100 cancel out. With
            // 250 of 1000 elapsed, f is 0.25.
            float f = (m_fTime * 100.0f) / m_fRotateTime / 100.0f;
            // The last step is not interpolated; once f reaches 1, InternalEnd is called and
            // LoopEnd sets the exact final angle.
            if (f >= 1.0f)
                InternalEnd();
            else
                m_oEntity.Angle = m_fRotateSrc + (m_fRotateInfo * f);
        }

        /// <summary>
        /// Evènement call de la fin du process
        /// </summary>
        internal override sealed void LoopEnd()
        {
            m_oEntity.Angle = m_fRotateSrc + (m_fRotateInfo);
        }

        /// <summary>
        /// Evènement call de la réinitialisation du process
        /// </summary>
        internal override sealed void LoopReset()
        {
            // With inversion on, each new loop turns back the other way, so the entity swings back
            // and forth.
            if (m_bInvertAtLoop)
                m_fRotateInfo *= -1.0f;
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

            // The starting angle is read again at each loop start, so one loop carries on from the
            // angle where the last one ended.
            m_fRotateSrc = m_oEntity.Angle;
            m_fTime = 0.0f;
            m_bProcess = true;
        }

        /// <summary>
        /// Retourne le type de l'effet (Rotation)
        /// </summary>
        public override sealed Effect2D Effect
        {
            get { return Effect2D.Rotation; }
        }
    }
}
