using System;
using Microsoft.Xna.Framework;
namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Classe implémentant l'effet tremblement sur une entité.
    /// </summary>
    public sealed class Process2DShake : Process2D
    {
        private bool m_bOnX;
        private bool m_bOnY;
        private float m_fInterval;
        private float m_fIntervalTime;
        private int m_iAmplitude;
        private float m_fShakeTime;
        private Vector2 m_vTranslateSrc;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oObject">Référence de l'entité</param>
        /// <param name="p_fAmplitude">Amplitude de l'effet</param>
        /// <param name="p_fInterval">Intervalle entre deux mouvements</param>
        /// <param name="p_bOnX">Activé sur l'axe des abscisses</param>
        /// <param name="p_bOnY">Activé sur l'axe des ordonnée</param>
        /// <param name="p_fTime">Durée de l'effet</param>
        /// <param name="p_bLoop">Activation de la boucle</param>
        /// <param name="p_iLoopOccurs">Nombre d'itération si non infini</param>
        public Process2DShake(Entity2D p_oObject, float p_fAmplitude, float p_fInterval, bool p_bOnX, bool p_bOnY, float p_fTime, bool p_bLoop, int? p_iLoopOccurs)
            : base(p_oObject, p_bLoop, false, p_iLoopOccurs)
        {
            m_bOnX = p_bOnX;
            m_bOnY = p_bOnY;
            // The amplitude is rounded to an integer because Random.Next takes integer bounds; 2.6
            // becomes 3 and 2.5 becomes 2.
            m_iAmplitude = Convert.ToInt32(p_fAmplitude);
            m_fInterval = p_fInterval;
            m_fShakeTime = p_fTime;
            // The starting position is captured once, so every jolt is an offset from it and
            // LoopEnd can put the entity back there.
            m_vTranslateSrc = p_oObject.Position;

            // LoopStart runs here because the base constructor does not call it; without it the
            // process would start with no time reset and stay inactive.
            LoopStart();

            // A duration under one time unit ends the effect at once, before any Update runs.
            if (m_fShakeTime < 1.0f)
                End();
        }

        /// <summary>
        /// Permet de donner l'effet sur l'entité.
        /// </summary>
        /// <param name="p_fTime">Temps écoulé depuis la dernière mise à jours</param>
        public override sealed void Update(float p_fTime)
        {
            m_fTime += p_fTime;
            m_fIntervalTime += p_fTime;

            // When the total time reaches the duration the process ends, and LoopEnd puts the
            // entity back at its starting position.
            if (m_fTime >= m_fShakeTime)
               InternalEnd();
            else
            {
                // The entity only moves when a whole interval has passed; the interval counter
                // then restarts at zero rather than keeping the excess.
                if (m_fIntervalTime >= m_fInterval)
                {
                    Single fOffset;

                    m_fIntervalTime = 0.0f;

                    Random oRandom = new Random();

                    if (m_bOnX)
                    {
                        // Random.Next excludes its upper bound, so the offset runs from 0 to
                        // amplitude minus one; with amplitude 5 it is 0 to 4 pixels.
                        fOffset = Convert.ToSingle(oRandom.Next(0, m_iAmplitude));
                        // Values from -100 to -1 make the offset negative and 0 to 99 keep it
                        // positive, so each side has an even chance.
                        if (oRandom.Next(-100, 100) < 0)
                            m_oEntity.X = m_vTranslateSrc.X + (fOffset * -1.0f);
                        else
                            m_oEntity.X = m_vTranslateSrc.X + fOffset;
                    }

                    if (m_bOnY)
                    {
                        fOffset = Convert.ToSingle(oRandom.Next(0, m_iAmplitude));
                        if (oRandom.Next(-100, 100) < 0)
                            m_oEntity.Y = m_vTranslateSrc.Y + (fOffset * -1.0f);
                        else
                            m_oEntity.Y = m_vTranslateSrc.Y + fOffset;
                    }
                }
            }
        }

        /// <summary>
        /// Evènement call de la fin du process
        /// </summary>
        internal override sealed void LoopEnd()
        {
            // Both axes are reset even if only one was shaken; the unshaken axis already holds its
            // starting value.
            m_oEntity.X = m_vTranslateSrc.X;
            m_oEntity.Y = m_vTranslateSrc.Y;
        }

        /// <summary>
        /// Evènement call au début du process
        /// </summary>
        internal override sealed void LoopStart()
        {
            // With no entity the process is marked inactive and Update must not be called, since
            // it writes to the entity.
            if (m_oEntity == null)
            {
                m_bProcess = false;
                return;
            }

            m_fTime = 0.0f;
            m_fIntervalTime = 0.0f;

            m_bProcess = true;
        }

        /// <summary>
        /// Retourne le type de l'effet (Shake)
        /// </summary>
        public override sealed Effect2D Effect
        {
            get { return Effect2D.Shake; }
        }
    }
}
