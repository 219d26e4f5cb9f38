using Microsoft.Xna.Framework.Input;

namespace Black.Surface2DEngine.Input
{
    /// <summary>
    /// Classe permettant de régler une seul touche de manipulation d'axe.
    /// </summary>
    public class KeyMap
    {
        #region Variable(s)
        // La touche par défaut.
        private Keys m_eDefault;
        
        // La touche positive.
        private Keys m_ePositive;
        
        // La touche negative.
        private Keys m_eNegative;
        #endregion
        #region Propriété(s)
        /// <summary>
        /// Obtient la touche de valeur None, utilié lors de case vide.
        /// </summary>
        public static KeyMap None = new KeyMap(Keys.None);

        /// <summary>
        /// Obtient ou modifie la touche par défaut.
        /// </summary>
        public Keys Default
        {
            get { return m_eDefault; }
            set { m_eDefault = value; }
        }
        
        /// <summary>
        /// Obtient ou modifie la touche positive.
        /// </summary>
        public Keys Positive
        {
            get { return m_ePositive; }
            set { m_ePositive = value; }
        }
        
        /// <summary>
        /// Obtient ou modifie la touche negative.
        /// </summary>
        public Keys Negative
        {
            get { return m_eNegative; }
            set { m_eNegative = value; }
        }
        #endregion
        #region Constructeur(s)
        /// <summary>
        /// Constructeur de la classe permettant d'assigner une touche par défaut.
        /// </summary>
        /// <param name="p_eDefault">Touche par défaut.</param>
        public KeyMap(Keys p_eDefault)
        {
            m_eDefault = p_eDefault;
            m_ePositive = Keys.None;
            m_eNegative = Keys.None;
        }
        
        /// <summary>
        /// Constructeur de la classe permettant de régler les touches positive et négative.
        /// </summary>
        /// <param name="p_ePositive">Touche positive.</param>
        /// <param name="p_eNegative">Touche négative.</param>
        public KeyMap(Keys p_ePositive, Keys p_eNegative)
        {
            // A positive and negative pair leaves Default at Keys.None, and the single key
            // constructor does the opposite.
            m_eDefault = Keys.None;
            m_ePositive = p_ePositive;
            m_eNegative = p_eNegative;
        }
        #endregion
    }
}
