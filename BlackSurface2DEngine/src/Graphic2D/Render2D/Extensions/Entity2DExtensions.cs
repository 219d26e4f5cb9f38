using System.Linq;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Extensions
{
    /// <summary>
    /// Shortcuts that build a process on an entity and start it at once on the entity's Screen.
    /// Each returns the running process so the caller can chain Next or subscribe to ProcessEnd. A
    /// null entity returns null without starting anything. An entity with no Screen fails when the
    /// process is started.
    /// </summary>
    public static class Entity2DExtensions
    {
        /// <summary>
        /// Make a arc trajectory for an entity
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_fAmplitude">amplitude of the arc</param>
        /// <param name="p_fTranslate">width of the arc</param>
        /// <param name="p_bOnY">if the movement is on Y axis</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_bInvertAtLoop">If the values decrease at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DArc Arc(this Entity2D p_oEntity, float p_fAmplitude, float p_fTranslate, bool p_bOnY, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            // The null check also protects the Screen access below.
            if (p_oEntity == null)
                return null;

            Process2DArc oProcess = new Process2DArc(p_oEntity, p_fAmplitude, p_fTranslate, p_bOnY, p_fTime, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Make the entity blink
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_fSpeed">Time per blink (in seconds)</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DBlink Blink(this Entity2D p_oEntity, float p_fSpeed, float p_fTime, bool p_bLoop, int? p_iLoopOccurs)
        {
            if (p_oEntity == null)
                return null;

            Process2DBlink oProcess = new Process2DBlink(p_oEntity, p_fSpeed, p_fTime, p_bLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Fade entity from 0 alpha to p_iAlpha
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_iAlpha">the end alpha</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_bInvertAtLoop">If the values decrease at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DFade Fade(this Entity2D p_oEntity, int p_iAlpha, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            if (p_oEntity == null)
                return null;

            Process2DFade oProcess = new Process2DFade(p_oEntity, p_iAlpha, p_fTime, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Fade entity from 0 alpha to p_iAlpha, looping for ever when p_bLoop
        /// </summary>
        public static Process2DFade Fade(this Entity2D p_oEntity, int p_iAlpha, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop)
        {
            return Fade(p_oEntity, p_iAlpha, p_fTime, p_bLoop, p_bInvertAtLoop, null);
        }

        /// <summary>
        /// Rotate the entity of p_fAngle
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_fAngle">the angle to increase the rotation of the entity</param>
        /// <param name="p_iTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_bInvertAtLoop">If the values decrease at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DRotate Rotate(this Entity2D p_oEntity, float p_fAngle, int p_iTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            // The duration is an int here, unlike the other helpers, so fractional seconds cannot
            // be passed.
            if (p_oEntity == null)
                return null;

            Process2DRotate oProcess = new Process2DRotate(p_oEntity, p_fAngle, p_iTime, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Scale effect of an entity
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_fScale">Desired absolute scale</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_bInvertAtLoop">If the values decrease at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DScale Scale(this Entity2D p_oEntity, float p_fScale, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            // Process2DScale may end in its constructor when p_fTime is below 1. That can finish
            // the effect before it is started here.
            if (p_oEntity == null)
                return null;

            Process2DScale oProcess = new Process2DScale(p_oEntity, p_fScale, p_fTime, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Make the entity shake
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_fAmplitude">max distance between the start position and the shake position</param>
        /// <param name="p_fInterval">Time in seconds before a new shake position calculate</param>
        /// <param name="p_bOnX">If movement on x</param>
        /// <param name="p_bOnY">if movement on y</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DShake Shake(this Entity2D p_oEntity, float p_fAmplitude, float p_fInterval, bool p_bOnX, bool p_bOnY, float p_fTime, bool p_bLoop, int? p_iLoopOccurs)
        {
            if (p_oEntity == null)
                return null;

            Process2DShake oProcess = new Process2DShake(p_oEntity, p_fAmplitude, p_fInterval, p_bOnX, p_bOnY, p_fTime, p_bLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Add translation movment to the entity
        /// </summary>
        /// <param name="p_oEntity">the entity</param>
        /// <param name="p_vMouvement">Vector2 of the movement</param>
        /// <param name="p_fTime">Duration of the process</param>
        /// <param name="p_bLoop">If the process automatically loop</param>
        /// <param name="p_bInvertAtLoop">If the values decrease at each loop</param>
        /// <param name="p_iLoopOccurs">Number of loop executed(If infinite : null)</param>
        /// <returns>Instance of the process</returns>
        public static Process2DTranslation Translation(this Entity2D p_oEntity, Vector2 p_vMouvement, float p_fTime, bool p_bLoop, bool p_bInvertAtLoop, int? p_iLoopOccurs)
        {
            if (p_oEntity == null)
                return null;

            Process2DTranslation oProcess = new Process2DTranslation(p_oEntity, p_vMouvement, p_fTime, p_bLoop, p_bInvertAtLoop, p_iLoopOccurs);
            p_oEntity.Screen.Process2DStart(oProcess);

            return oProcess;
        }

        /// <summary>
        /// Add translation movment to the entity, looping for ever when p_bLoop
        /// </summary>
        public static Process2DTranslation Translation(this Entity2D p_oEntity, Vector2 p_vMouvement, float p_fTime, bool p_bLoop)
        {
            return Translation(p_oEntity, p_vMouvement, p_fTime, p_bLoop, false, null);
        }
    }
}
