using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Black.Surface2DEngine;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Input.Surface;

namespace Black.Surface2DEngine.Test.Screens
{
    /// <summary>
    /// Menu screen, shown at start-up and on return from either demo. Each square replaces it with
    /// its demo screen.
    /// </summary>
    public class MasterScreen : Screen
    {
        #region Variable de classe

        /// <summary>
        /// Zone de touche 
        /// </summary>
        private Entity2DTexture m_oTouchProcess;

        /// <summary>
        /// Zone de touche
        /// </summary>
        private Entity2DTexture m_oTouchEntity;

        #endregion

        #region Gestion des ressources

        /// <summary>
        /// Charge les ressources de l'écran
        /// </summary>
        protected override void LoadContent()
        {
            // LoadLogic fetches each of these names, so all three must be loaded here.
            LoadRessource<Texture2D>("Wallpaper02");

            // carré blanc
            LoadRessource<Texture2D>("Square");

            // police standard pour l'écriture
            LoadRessource<SpriteFont>("MasterFont");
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
            oTexture.Texture = GetRessource<Texture2D>("Wallpaper02");

            // crée le carré supérieur gauche
            m_oTouchProcess = Entity2DCreate<Entity2DTexture>(Graphic.ScreenCenterX - Graphic.ScreenWidth / 4f, Graphic.ScreenCenterY);
            // The squares sit a quarter screen width either side of the centre. At 1024 wide with
            // a centre of 512, x is 256 for this one and 768 for the other, both at ScreenCenterY.
            m_oTouchProcess.Texture = GetRessource<Texture2D>("Square");
            m_oTouchProcess.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);

            // crée le carré supérieur droit
            m_oTouchEntity = Entity2DCreate<Entity2DTexture>(Graphic.ScreenCenterX + Graphic.ScreenWidth / 4f, Graphic.ScreenCenterY);
            m_oTouchEntity.Texture = GetRessource<Texture2D>("Square");
            m_oTouchEntity.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);

            // texte sur le carré supérieur gauche
            Entity2DText oText = Entity2DCreate<Entity2DText>(Graphic.ScreenCenterX - Graphic.ScreenWidth / 4f, Graphic.ScreenCenterY);
            // The label shares its square's centre and is also centre-aligned, so it stays centred
            // on the square whatever its length.
            oText.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);
            oText.Text = "Sample Process";
            oText.Font = GetRessource<SpriteFont>("MasterFont");
            oText.Color = Color.Black;

            // texte sur le carré supérieur droit
            oText = Entity2DCreate<Entity2DText>(Graphic.ScreenCenterX + Graphic.ScreenWidth / 4f, Graphic.ScreenCenterY);
            oText.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);
            oText.Text = "Sample Entities";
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

                // récupère la zone du carré du premier process
                Rectangle oProcessZone = m_oTouchProcess.Zone;
                // Close takes effect only at the end of the update, so the loop stops at the first
                // contact that opens a screen.
                if (oProcessZone.Contains(oTouchPosition))
                {
                    // affiche le process selectionné
                    Graphic.CreateScreen<ProcessScreen>(true);

                    // ferme l'écran courant à la fin de l'update
                    Close();
                    break;
                }
                else
                {
                    // récupère la zone du carré de l'entité
                    Rectangle oEntityZone = m_oTouchEntity.Zone;
                    // The second square is tested only when the first one misses, so a touch
                    // inside both opens only ProcessScreen.
                    if (oEntityZone.Contains(oTouchPosition))
                    {
                        // affiche l'entité traitée
                        Graphic.CreateScreen<EntityScreen>(true);

                        // ferme l'écran courant à la fin de l'update
                        Close();
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
