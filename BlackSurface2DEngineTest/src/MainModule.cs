using System;
using Microsoft.Surface;
using Microsoft.Surface.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine;
using Black.Surface2DEngine.Input.Surface;
using Black.Surface2DEngine.Test.Screens;

namespace Black.Surface2DEngine.Test
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class MainModule : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Pour la gestion des touchs de la Surface Microsoft
        /// </summary>
        private ContactTarget m_oContactTarget;

        /// <summary>
        /// Gère les transformations de l'écran de la Surface
        /// </summary>
        private Matrix m_oScreenTransform = Matrix.Identity;

        /// <summary>
        /// Orientation de la surface
        /// </summary>
        private UserOrientation m_eCurrentOrientation = UserOrientation.Bottom;

        /// <summary>
        /// Gère les signaux indiquant le chargement de l'application pour la bibliothèque Surface
        /// </summary>
        bool m_bApplicationLoadCompleteSignalled;

        /// <summary>
        /// Indique si l'application est active
        /// </summary>
        private bool m_bIsApplicationActivated = true;

        /// <summary>
        /// Indique si l'application est visualisée
        /// </summary>
        private bool m_bIsApplicationPreviewed;

        /// <summary>
        /// Object moteur graphic2D
        /// </summary>
        private GraphicEngine m_oEngine;

        /// <summary>
        /// Fonction d'initialisation de la classe du jeu
        /// </summary>
        public MainModule()
        {
            // définit le titre de la fenêtre
            Window.Title = "Test Engine";

            // définit le dossier du contenu de la bibliothèque
            Content.RootDirectory = "Content";

            // charge le moteur de rendu 2D
            m_oEngine = new GraphicEngine(
                this,               // jeu
                1024,               // largeur de la fenêtre
                768,                // hauteur de la fenêtre
                false,              // synchro verticale
                false);             // plein écran
        }

        /// <summary>
        /// détruit la bibliothèque lors de la fin de l'application
        /// </summary>
        /// <param name="p_bDisposing"></param>
        protected override void Dispose(bool p_bDisposing)
        {
            // The finally block makes base.Dispose run even when releasing the engine or the
            // contact target throws.
            try
            {
                // Managed objects are released only on explicit disposal. A null engine is
                // skipped.
                if (p_bDisposing)
                {
                    // destruction de la bibliothèque
                    if (m_oEngine != null)
                    {
                        m_oEngine.Dispose();
                    }

                    // The contact target stays null when InitializeSurfaceInput returned early for
                    // lack of a window handle. Setting it to null afterwards makes a second
                    // Dispose skip it.
                    if (m_oContactTarget != null)
                    {
                        // destruction de l'interface d'interception tactile de la surface
                        m_oContactTarget.Dispose();

                        // met l'objet à nulle pour supprimer les références
                        m_oContactTarget = null;
                    }
                }
            }
            finally
            {
                // envoi la destruction à la classe de base
                base.Dispose(p_bDisposing);
            }
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // définit la fenêtre sur la surface
            SetWindowOnSurface();

            // Initialise la récupération des touchés sur la table surface
            InitializeSurfaceInput();

            // stocke l'orientation de la surface
            m_eCurrentOrientation = ApplicationLauncher.Orientation;

            // s'enregistre aux évènements système de la surface
            ApplicationLauncher.ApplicationActivated += OnApplicationActivated;
            // These three handlers keep the activated and previewed flags that Update reads every
            // frame.
            ApplicationLauncher.ApplicationPreviewed += OnApplicationPreviewed;
            ApplicationLauncher.ApplicationDeactivated += OnApplicationDeactivated;

            // si l'orientation de la surface est inversée
            if (m_eCurrentOrientation == UserOrientation.Top)
            {
                // assign a transform to flip the screen because we are rendering upside down
                Matrix rotateMatrix = Matrix.CreateRotationZ(MathHelper.ToRadians(180));
                // A 180 degree turn about the origin sends (x, y) to (-x, -y), off screen. Adding
                // the viewport size brings it back: at 1024x768, (0, 0) lands on (1024, 768) and
                // (1024, 768) on (0, 0).
                Matrix translateMatrix = Matrix.CreateTranslation(m_oEngine.Device.Viewport.Width, m_oEngine.Device.Viewport.Height, 0f);
                // XNA multiplies row vectors, so this product applies the rotation first and the
                // translation second. Swapping the factors would not give the mapping above.
                m_oScreenTransform = rotateMatrix * translateMatrix;
            }

            // base.Initialize calls LoadContent, so the window size, touch input and orientation
            // are set before the first screen is created.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // désactive le mode DEBUG
            m_oEngine.Debug = false;

            // création de l'écran initial
            m_oEngine.CreateScreen<MasterScreen>(true);
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="p_oGameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime p_oGameTime)
        {
            // si l'application est active ou visualisée
            if (m_bIsApplicationActivated || m_bIsApplicationPreviewed)
            {
                // traduit la synchro temporelle XNA en temps interne au moteur
                m_oEngine.GameTime = p_oGameTime;

                // si l'application est active
                if (m_bIsApplicationActivated)
                {
                    // met à jour la bibliothèque surface
                    TouchManager.Update((float)p_oGameTime.ElapsedGameTime.TotalMilliseconds);
                }

                // met à jour l'engine 2D
                m_oEngine.Update((float)p_oGameTime.ElapsedGameTime.TotalMilliseconds);
            }

            // This runs every frame, even when the app is neither active nor previewed and the
            // engine is not updated. In preview the engine keeps animating, but TouchManager gets
            // no update.
            base.Update(p_oGameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="p_oGameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime p_oGameTime)
        {
            // if application load complete signal has not been sent, send it on first draw
            if (m_bApplicationLoadCompleteSignalled == false)
            {
                // notify Preview Handler that we have loaded
                ApplicationLauncher.SignalApplicationLoadComplete();

                // empêche l'envoi d'un signal de chargement dans la suite
                m_bApplicationLoadCompleteSignalled = true;
            }

            // traduit la synchro XNA en temps interne au moteur
            m_oEngine.GameTime = p_oGameTime;

            // rendu du jeu 2D
            m_oEngine.Draw((float)p_oGameTime.ElapsedGameTime.TotalMilliseconds);

            // envoi le rendu à la classe de base XNA
            base.Draw(p_oGameTime);
        }

        /// <summary>
        /// Définit la fenêtre sur la surface
        /// </summary>
        private void SetWindowOnSurface()
        {
            // exclus le cas où la fenêtre n'est pas encore définit
            if (Window.Handle == IntPtr.Zero)
            {
                // Without a handle, neither sizing nor positioning is possible, and the window
                // keeps the 1024x768 size passed to the engine.
                return;
            }

            // récupère la surface par défaut
            InteractiveSurface oSurface = InteractiveSurface.DefaultInteractiveSurface;
            // Without an interactive surface the window keeps its size and border. The new size is
            // applied before positioning, because the position comes from the client bounds after
            // resizing.
            if (oSurface != null)
            {
                // définit la largeur de la fenêtre
                m_oEngine.GraphicsDeviceManager.PreferredBackBufferWidth = oSurface.Width;

                // définit la hauteur de la fenêtre
                m_oEngine.GraphicsDeviceManager.PreferredBackBufferHeight = oSurface.Height;

                // applique les modifications
                m_oEngine.GraphicsDeviceManager.ApplyChanges();

                // suppression des bords de la fenêtre
                Program.RemoveBorder(Window);

                // enregistre la fenêtre
                Program.PositionWindow(Window);
            }
        }

        /// <summary>
        /// initialise l'interception des touchers sur la table surface
        /// </summary>
        private void InitializeSurfaceInput()
        {
            // exclus la gestion si pas de fenêtre
            if (Window.Handle == IntPtr.Zero)
            {
                // Touch input needs a window handle to attach to. Without one the contact target
                // stays null, and Dispose allows for that.
                return;
            }

            // exclus l'initialisation si déjà faite
            if (m_oContactTarget != null)
            {
                // on sort
                return;
            }

            // Create a target for surface input.
            m_oContactTarget = new ContactTarget(Window.Handle, EventThreadChoice.OnBackgroundThread);

            // Enable surface input.
            m_oContactTarget.EnableInput();

            // lie l'interface de controle à la classe helper de la bibliothèque
            TouchManager._ContactTarget = m_oContactTarget;
        }

        /// <summary>
        /// Appellée quand l'application est activée
        /// </summary>
        private void OnApplicationActivated(object sender, EventArgs e)
        {
            // Each handler sets both flags, so activated and previewed are never true at the same
            // time.
            m_bIsApplicationActivated = true;
            m_bIsApplicationPreviewed = false;
        }

        /// <summary>
        /// Appellée quand l'application n'as plus l'attention du surface
        /// </summary>
        private void OnApplicationDeactivated(object sender, EventArgs e)
        {
            // With both flags false, Update skips the engine and touch input entirely, so the
            // current screen is frozen.
            m_bIsApplicationActivated = false;
            m_bIsApplicationPreviewed = false;
        }

        /// <summary>
        /// Appellée quand l'application est visualisée
        /// </summary>
        private void OnApplicationPreviewed(object sender, EventArgs e)
        {
            // In preview the engine still animates, but TouchManager is not updated, so no new
            // touches reach the screens.
            m_bIsApplicationActivated = false;
            m_bIsApplicationPreviewed = true;
        }
    }
}
