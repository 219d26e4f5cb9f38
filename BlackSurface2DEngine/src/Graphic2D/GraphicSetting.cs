using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D
{
    /// <summary>
    /// Classe représentant la configuration graphique.
    /// </summary>
    sealed class GraphicSetting
    {
        private int m_iWidth;
        private int m_iHeight;
        private bool m_bFullScreen;
        private bool m_bDrawScaling;
        private bool m_bVerticalSync;        

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_iWidth">Largeur du l'affichage</param>
        /// <param name="p_iHeight">Hauteur du l'affichage</param>
        /// <param name="p_bVerticalSync">Activation de la synchro vertical</param>
        /// <param name="p_bFullScreen">Activation du plein écran</param>
        public GraphicSetting(int p_iWidth, int p_iHeight, bool p_bVerticalSync, bool p_bFullScreen)
        {
            m_iWidth = p_iWidth;
            m_iHeight = p_iHeight;
            m_bVerticalSync = p_bVerticalSync;
            m_bFullScreen = p_bFullScreen;
            // Draw scaling starts on; of all the settings it is the only one that can be changed
            // after construction.
            m_bDrawScaling = true;
        }

        /// <summary>
        /// Retourne et modifie l'etat du lissage.
        /// </summary>
        public bool DrawScaling
        {
            get { return m_bDrawScaling; }
            set { m_bDrawScaling = value; }
        }

        /// <summary>
        /// Obtient l'etat du plein écran.
        /// </summary>
        public bool Fullscreen
        {
            get { return m_bFullScreen; }
        }

        /// <summary>
        /// Obtient la hauteur de l'affichage.
        /// </summary>
        public int Height
        {
            get { return m_iHeight; }
        }

        /// <summary>
        /// Obtient l'etat de la synchro vertical.
        /// </summary>
        public bool VerticalSync
        {
            get { return m_bVerticalSync; }
        }

        /// <summary>
        /// Obtient la largeur de l'affichage.
        /// </summary>
        public int Width
        {
            get { return m_iWidth; }
        }
    }
}
