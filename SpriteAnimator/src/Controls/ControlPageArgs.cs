using System;

namespace SpriteAnimator.Controls {
    /// <summary>
    /// contiend what are the page were active on PageController 
    /// </summary>
    public class ControlPageArgs : EventArgs {
        /// <summary>
        /// Each flag tells whether a page exists in that direction; both are fixed once
        /// constructed.
        /// </summary>
        public ControlPageArgs(Boolean p_bPageForward, Boolean p_bPageReturn) {
            HavePageForward = p_bPageForward;
            HavePageReturn = p_bPageReturn;
        }

        public Boolean HavePageForward { get; private set;}

        public Boolean HavePageReturn { get; private set;}  
    }
}
