using System.Globalization;
using System.Threading;

namespace Black.Surface2DEngine.Test
{
    /// <summary>
    /// Réglages de culture du jeu
    /// </summary>
    internal static class GlobalizationSettings
    {
        /// <summary>
        /// Fixe la culture invariante sur le thread courant, pour que nombres et textes se lisent
        /// et s'écrivent de la même façon quelle que soit la langue de la machine
        /// </summary>
        internal static void ApplyToCurrentThread()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }
    }
}
