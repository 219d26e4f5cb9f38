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
    /// Second demo screen. A touch on the top-right square goes back to MasterScreen. Any other new
    /// touch sends the ship toward that point.
    /// </summary>
    public class EntityScreen : Screen
    {
        #region Variables de classe

        /// <summary>
        /// Entité de touche de sortie de l'écran
        /// </summary>
        private Entity2DTexture m_oTouchOut;

        /// <summary>
        /// Starship animé
        /// </summary>
        private Entity2DSprite m_oSprite;

        #endregion

        #region Gestion des ressources

        /// <summary>
        /// Charge les ressources de l'écran
        /// </summary>
        protected override void LoadContent()
        {
            // images de fond
            LoadRessource<Texture2D>("Fond01");
            // LoadLogic fetches each of these textures by name for a parallax layer, so every
            // layer name used there must also be loaded here.
            LoadRessource<Texture2D>("Fond02");
            LoadRessource<Texture2D>("Fond03");
            LoadRessource<Texture2D>("Fond04");

            // carré blanc
            LoadRessource<Texture2D>("Square");

            // police standard pour l'écriture
            LoadRessource<SpriteFont>("MasterFont");

            // image du starship
            LoadRessource<Texture2D>("Vaisseau");

            // animation du starship
            LoadRessource<Sprite2DDef>("VaisseauAnim");
        }

        #endregion

        #region Gestion de la logique de l'écran

        /// <summary>
        /// Crée l'écran
        /// </summary>
        protected override void LoadLogic()
        {
            // instancie le parallaxe de fond
            Entity2DParallaxe oParallaxe = Entity2DCreate<Entity2DParallaxe>(0, 0);
            // The four speeds grow from -1 to -16 in the order the layers are added, so each later
            // layer scrolls faster than the one before it.
            oParallaxe.AddParallaxe(-1.0f, 0, "Fond04");
            oParallaxe.AddParallaxe(-4.0f, 0, "Fond01");
            oParallaxe.AddParallaxe(-10.0f, 0, "Fond02");
            oParallaxe.AddParallaxe(-16.0f, 0, "Fond03");

            // attache le carré en haut à droite
            m_oTouchOut = Entity2DCreate<Entity2DTexture>(Graphic.ScreenWidth - 10, 10);
            // The position is the square's top-right corner, 10 pixels in from the right edge and
            // 10 down from the top. The "Square" texture sets its size and so the return touch
            // zone.
            m_oTouchOut.Texture = GetRessource<Texture2D>("Square");
            m_oTouchOut.SetAlign(Entity2DAlignHoriz.Right, Entity2DAlignVert.Top);

            // texte en bas à droite par dessus le carré
            Entity2DText oText = Entity2DCreate<Entity2DText>(Graphic.ScreenWidth - 65, 120);
            // Its top-right corner is at 65 pixels from the right edge, y = 120. It is black so it
            // reads over the white square.
            oText.SetAlign(Entity2DAlignHoriz.Right, Entity2DAlignVert.Top);
            oText.Text = "Touch to return";
            oText.Font = GetRessource<SpriteFont>("MasterFont");
            oText.Color = Color.Black;

            // texte en bas à gauche
            oText = Entity2DCreate<Entity2DText>(100, 100);
            oText.SetAlign(Entity2DAlignHoriz.Left, Entity2DAlignVert.Top);
            oText.Text = "Touch the screen to move starship";
            oText.Font = GetRessource<SpriteFont>("MasterFont");
            oText.Color = Color.White;

            // instancie le starship
            m_oSprite = Entity2DCreate<Entity2DSprite>(200, 200);
            m_oSprite.Texture = GetRessource<Texture2D>("Vaisseau");
            m_oSprite.Definition = GetRessource<Sprite2DDef>("VaisseauAnim");
            // Sequence names must exist in the VaisseauAnim definition. "normal_normal" is the
            // resting sequence that each flight returns to when it ends.
            m_oSprite.SetSequence("normal_normal", 50.0f);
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

                // vérifie le contact avec le carré du menu
                if (m_oTouchOut.Zone.Contains(oTouchPosition))
                {
                    // affiche le menu principal
                    Graphic.CreateScreen<MasterScreen>(true);

                    // ferme l'écran courant à la fin de l'update
                    Close();
                    break;
                }
                else
                {
                    // déplace le starship
                    MoveStarship(oContact.Contact.X, oContact.Contact.Y);
                }
            }
        }

        /// <summary>
        /// Déplace le starship
        /// </summary>
        /// <param name="p_fX"></param>
        /// <param name="p_fY"></param>
        private void MoveStarship(float p_fX, float p_fY)
        {
            // stoppe le process de déplacement précédent si actif
            Process2D oProcess = Process2DFind<Process2DTranslation>(m_oSprite);
            // Any flight still running is killed first, so a touch during a flight never leaves
            // the earlier translation running next to the new one.
            if (oProcess != null)
            { oProcess.Kill(); }

            // déplace le starship à l'emplacement voulu
            oProcess = m_oSprite.Translation(new Vector2(p_fX - m_oSprite.X, p_fY - m_oSprite.Y), 500, false);
            // The offset given to Translation is relative: target minus current position. With the
            // ship at (200, 200), a touch at (600, 400) gives a move of (400, 200) over a duration
            // of 500. The end handler then sets the resting sequence again.
            oProcess.ProcessEnd += Process_ProcessEnd;

            // lance l'animation d'acceleration
            m_oSprite.SetSequence("avant_normal", 50.0f);
        }

        /// <summary>
        /// Mis en place de l'animation de décélération
        /// </summary>
        void Process_ProcessEnd(object sender, Process2DArgs e)
        {
            // lance l'animation de décélération
            m_oSprite.SetSequence("normal_normal", 50.0f);
        }

        #endregion
    }
}
