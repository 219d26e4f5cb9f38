using Microsoft.Xna.Framework.Content.Pipeline;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Pipeline.Texture2DZone
{
    /// <summary>
    /// Classe du parser permettant de chargé une source de génération d'objet.
    /// </summary>
    [ContentImporter(".n2t", DisplayName = " Sprite2D Zone", DefaultProcessor = "Zone2DProcessor")]
    public class Zone2DImporter : ContentImporter<Texture2DDef>
    {
        #region Fonction(s)
        /// <summary>
        /// Import la ressource en cours de chargement.
        /// </summary>
        /// <param name="p_sFilename">Le chemin de la ressource.</param>
        /// <param name="p_oContext">Le context de chargement.</param>
        /// <returns>La définition chargée.</returns>
        public override Texture2DDef Import(string p_sFilename, ContentImporterContext p_oContext)
        {
            // The file is only passed to the definition constructor; no import context or logger
            // is used here.
            return new Texture2DDef(p_sFilename);
        }
        #endregion
    }
}
