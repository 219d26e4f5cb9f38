using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Black.Surface2DEngine;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Input.Surface;
using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;
using Black.Surface2DEngine.Graphic2D.Render2D.Extensions;

namespace Black.Surface2DEngine.Test.Screens
{
    /// <summary>
    /// First demo screen. A touch on the logo plays one chain of animations. The flag blocks a
    /// restart until the last step of the chain ends.
    /// </summary>
    public class ProcessScreen : Screen
    {
        #region Variables de classe

        /// <summary>
        /// Gère un indique de positionnement de démarrage animation
        /// </summary>
        private bool m_bAnimationStart;

        /// <summary>
        /// Object affichant une animation
        /// </summary>
        private Entity2DTexture m_oAnimObject;

        /// <summary>
        /// Entité de touche de sortie de l'écran
        /// </summary>
        private Entity2DTexture m_oTouchOut;

        #endregion

        #region Gestion des ressources

        /// <summary>
        /// Charge les ressources de l'écran
        /// </summary>
        protected override void LoadContent()
        {
            // Reset here so a newly opened screen always starts idle and accepts a touch on the
            // logo.
            m_bAnimationStart = false;

            // Every name that LoadLogic fetches with GetRessource must be loaded here first.
            LoadRessource<Texture2D>("Wallpaper01");

            LoadRessource<SpriteFont>("MasterFont");

            LoadRessource<Texture2D>("LogoSurface01");

            // carré pour le bouton de sortie
            LoadRessource<Texture2D>("Square");
        }

        #endregion

        #region Gestion de la logique de l'écran

        /// <summary>
        /// Crée l'écran
        /// </summary>
        protected override void LoadLogic()
        {
            // affiche un wallpaper pour la démo
            Entity2DTexture oTexture = Entity2DCreate<Entity2DTexture>();
            oTexture.Texture = GetRessource<Texture2D>("Wallpaper01");

            // crée un clignotement de texte
            Entity2DText oText = Entity2DCreate<Entity2DText>(200, 100);
            oText.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);
            oText.Text = "Touch to start";
            oText.Font = GetRessource<SpriteFont>("MasterFont");
            oText.Color = Color.White;
            oText.Fade(-150, 500, true, true);

            // instancie l'objet qui va animer
            m_oAnimObject = Entity2DCreate<Entity2DTexture>(200, 200);
            // Centre alignment places the logo's centre, not its corner, at (200, 200).
            m_oAnimObject.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);
            m_oAnimObject.Texture = GetRessource<Texture2D>("LogoSurface01");
            m_oAnimObject.Scale = 0.4f;

            // attache le carré en haut à droite
            m_oTouchOut = Entity2DCreate<Entity2DTexture>(Graphic.ScreenWidth - 10, 10);
            // The square's top-right corner is 10 pixels in from the right edge and 10 down from
            // the top. The texture sets the size of the touch zone.
            m_oTouchOut.Texture = GetRessource<Texture2D>("Square");
            m_oTouchOut.SetAlign(Entity2DAlignHoriz.Right, Entity2DAlignVert.Top);

            // texte en bas à droite par dessus le carré
            oText = Entity2DCreate<Entity2DText>(Graphic.ScreenWidth - 65, 120);
            // The text is black so it reads over the white square.
            oText.SetAlign(Entity2DAlignHoriz.Right, Entity2DAlignVert.Top);
            oText.Text = "Touch to return";
            oText.Font = GetRessource<SpriteFont>("MasterFont");
            oText.Color = Color.Black;
        }

        /// <summary>
        /// Met à jour l'écran
        /// </summary>
        /// <param name="p_fTime"></param>
        protected override void UpdateOpen(float p_fTime)
        {
            // vérifie si les zones de cliques du process courant est touché
            Rectangle oTouchPosition;

            // parcourt les touches
            foreach (TouchContact oContact in TouchManager._ContactsNew)
            {
                // zone de la touche
                oTouchPosition = new Rectangle((int)oContact.Contact.X, (int)oContact.Contact.Y, 2, 2);

                // si l'animation n'est pas encore démarrée
                if (m_bAnimationStart == false)
                {
                    // vérifie si la zone de touche correspond à la position de l'objet à animé
                    Rectangle oAnimZone = m_oAnimObject.Zone;
                    // The logo is tested only while idle, so touches on it during the animation
                    // are ignored. A touch that starts the animation skips the return-square test
                    // through continue.
                    if (oAnimZone.Contains(oTouchPosition))
                    {
                        // active l'animation
                        m_bAnimationStart = true;

                        // crée et lance les animations
                        CreateAndStartAnimation();

                        // passe à la touche suivante
                        continue;
                    }
                }

                // vérifie le contact avec le carré du menu
                if (m_oTouchOut.Zone.Contains(oTouchPosition))
                {
                    // affiche le menu principal
                    Graphic.CreateScreen<MasterScreen>(true);

                    // ferme l'écran courant à la fin de l'update
                    Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Crée et lance les animations de test
        /// </summary>
        private void CreateAndStartAnimation()
        {
            // translation depuis la position de départ
            Process2DTranslation oProcess01 = m_oAnimObject.Translation(new Vector2(250, 250), 3000, false);

            // rotation de 360° + pulsation de la taille
            Process2DRotate oProcess02 = new Process2DRotate(m_oAnimObject, 360, 3000, false);
            // The translation's Next list chains the rotation after it.
            oProcess01.Next.Add(oProcess02);

            Process2DScale oProcess03 = new Process2DScale(m_oAnimObject, -0.3f, 500, true, true, 6);
            // The scale pulse and the return translation are both in the rotation's Next list, so
            // both follow the rotation rather than each other.
            oProcess02.Next.Add(oProcess03);

            // translation inverse pour revenir sur la position de départ
            Process2DTranslation oProcess04 = new Process2DTranslation(m_oAnimObject, new Vector2(-250, -250), 3000, false);
            // The offset (-250, -250) cancels the first move's (250, 250), bringing the logo back
            // to (200, 200). Only this step's end clears the flag and allows a new start.
            oProcess02.Next.Add(oProcess04);

            // attache l'évènement de gestion de fin d'animation
            oProcess04.ProcessEnd += new EventHandler<Process2DArgs>(Process04_ProcessEnd);
        }

        /// <summary>
        /// Dernier processus d'animation
        /// </summary>
        void Process04_ProcessEnd(object sender, Process2DArgs e)
        {
            // autorise les clicks pour démarrer le Process d'animation
            m_bAnimationStart = false;
        }

        #endregion
    }
}
