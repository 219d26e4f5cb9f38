// Stand-in for the touch table shell (Microsoft.Surface): there is no shell here, so the user sits
// at the bottom and the activation events are never raised.
using System;

namespace Microsoft.Surface
{
    public enum UserOrientation
    {
        Bottom,
        Top
    }

    public static class ApplicationLauncher
    {
        public static event EventHandler ApplicationActivated { add { } remove { } }

        public static event EventHandler ApplicationPreviewed { add { } remove { } }

        public static event EventHandler ApplicationDeactivated { add { } remove { } }

        public static UserOrientation Orientation
        {
            get { return UserOrientation.Bottom; }
        }

        public static void SignalApplicationLoadComplete()
        {
        }
    }
}
