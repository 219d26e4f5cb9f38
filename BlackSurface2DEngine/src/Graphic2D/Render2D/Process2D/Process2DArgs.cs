using System;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Represent the informations about the event.
    /// </summary>
    public class Process2DArgs : EventArgs
    {
        /// <summary>
        /// gets the object that the effect was attach.
        /// </summary>
        public Entity2D Entity2D { get; private set; }
        /// <summary>
        /// gets a value which inform if the program stop because he death?
        /// </summary>
        public bool IsKilled { get; private set; }
        /// <summary>
        /// gets a value which inform if the program stop because he was asked?
        /// </summary>
        public bool IsManualEnd { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_oEntity">Object that we're using.</param>
        public Process2DArgs(Entity2D p_oEntity)
        {
            // Default: a normal end, neither killed nor asked for.
            this.Entity2D = p_oEntity;
            this.IsKilled = false;
            this.IsManualEnd = false;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_oEntity">Object that we're using.</param>
        /// <param name="p_bIsKilled">Object is killed?</param>
        /// <param name="p_bIsManualEnd">End asked?</param>
        public Process2DArgs(Entity2D p_oEntity, bool p_bIsKilled, bool p_bIsManualEnd)
        {
            this.Entity2D = p_oEntity;
            // The two flags are independent; both can be set together.
            this.IsKilled = p_bIsKilled;
            this.IsManualEnd = p_bIsManualEnd;
        }
    }
}
