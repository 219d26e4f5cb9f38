using System;
using Microsoft.Surface;
using Microsoft.Surface.Core;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Test
{
    /// <summary>
    /// Classe contenant la méthode Main exécutée au démarrage de l'application
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Gère l'affichage de la fenêtre de l'application
        /// </summary>
        static GameWindow Window;

        /// <summary>
        /// Point d'entrée principal pour l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // This runs before the game is built so the settings apply to the thread that then
            // runs the whole game loop.
            GlobalizationSettings.ApplyToCurrentThread();

            // The using block disposes the game once Run returns. Its Dispose override releases
            // the engine and the contact target.
            using (MainModule oGame = new MainModule())
            {
                // execute le jeu
                oGame.Run();
            }
        }

        /// <summary>
        /// Retire les bordures de la fenêtre
        /// </summary>
        internal static void RemoveBorder(GameWindow window)
        {
            // supprime la bordure de la fenêtre
            window.IsBorderless = true;
        }

        /// <summary>
        /// Position la fenêtre en haut à gauche du Surface
        /// </summary>
        /// <param name="window"></param>
        internal static void PositionWindow(GameWindow window)
        {
            // si la fenêtre est null
            if (window == null)
            {
                // envoi une exception
                throw new ArgumentNullException("window");
            }

            // si la fenêtre est renseignée
            if (Program.Window != null)
            {
                // supprime les évènements
                Program.Window.ClientSizeChanged -= new EventHandler<EventArgs>(OnSetWindowPosition);
                // Handlers are taken off the previous window first, so calling this again never
                // leaves the old window driving the position or a handler attached twice. A new
                // delegate with the same method removes the old one.
                Program.Window.ScreenDeviceNameChanged -= new EventHandler<EventArgs>(OnSetWindowPosition);
            }

            // définit la fenêtre
            Program.Window = window;

            // ajoute les évènements
            Program.Window.ClientSizeChanged += new EventHandler<EventArgs>(OnSetWindowPosition);
            // A resize or a move to another screen device shifts the client area, so both events
            // recompute the position.
            Program.Window.ScreenDeviceNameChanged += new EventHandler<EventArgs>(OnSetWindowPosition);

            // met à jour la position du managed host HWND
            UpdateWindowPosition();
        }

        /// <summary>
        /// Appelle chaque fois qu'un évènement modifiant la position de la fenêtre est appelé
        /// </summary>
        private static void OnSetWindowPosition(object sender, EventArgs e)
        {
            // The borderless window is placed so its client area starts at the surface's
            // top-left corner.
            UpdateWindowPosition();
        }

        /// <summary>
        /// Met à jour la position de la fenêtre managed host HWND
        /// </summary>
        private static void UpdateWindowPosition()
        {
            // positionne la fenêtre
            Program.Window.Position = new Point(
                InteractiveSurface.DefaultInteractiveSurface.Left,
                InteractiveSurface.DefaultInteractiveSurface.Top);
        }
    }
}
