using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;

namespace Black.Surface2DEngine.Graphic2D.Render2D.Extensions
{
    /// <summary>
    /// Classe d'extension pour l'entité 2D de texte.
    /// </summary>
    public static class Entity2DTextExtensions
    {       
        /// <summary>
        /// Fonction effectuant un processus d'affichage en "rendu" d'un texte.
        /// </summary>
        /// <param name="p_oEntity">Entité de texte</param>
        /// <param name="p_fTime">Temps</param>
        /// <param name="p_eMethod">Mode de rendu</param>
        /// <param name="p_bLoop">Activation de la boucle</param>
        /// <param name="p_iLoopOccurs">Nombre d'itération si non <code>null</code></param>
        /// <returns><code>Null</code> si l'entité est nulle<br /><code>Process2DText</code> si pas d'erreur</returns>
        public static Process2DText TextProcess(Entity2DText p_oEntity, float p_fTime, Effect2DText p_eMethod, bool p_bLoop, int? p_iLoopOccurs)
        {
            // A null entity returns null and starts nothing.
            if (p_oEntity == null)
                return null;

            Process2DText oProcess = new Process2DText(p_oEntity, p_fTime, p_eMethod, p_bLoop, p_iLoopOccurs);
            // The process is registered with the entity's screen here, so the caller does not have
            // to start it.
            p_oEntity.Screen.Process2DStart(oProcess);
            return oProcess;
        }
    }
}
