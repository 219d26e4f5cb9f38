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
        public ControlPageArgs(Boolean p_bPageFoward, Boolean p_bPageReturn) {
            HavePageFoward = p_bPageFoward;
            HavePageReturn = p_bPageReturn;
        }

        public Boolean HavePageFoward { get; private set;}

        public Boolean HavePageReturn { get; private set;}  
    }
}
