// Stand-in for the touch table SDK (Microsoft.Surface.Core): the table's display, here the
// primary display.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Surface.Core
{
    public class InteractiveSurface
    {
        private InteractiveSurface(int p_iWidth, int p_iHeight)
        {
            Width = p_iWidth;
            Height = p_iHeight;
        }

        public static InteractiveSurface DefaultInteractiveSurface
        {
            get
            {
                DisplayMode oMode = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode;
                return new InteractiveSurface(oMode.Width, oMode.Height);
            }
        }

        public int Left { get { return 0; } }

        public int Top { get { return 0; } }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
