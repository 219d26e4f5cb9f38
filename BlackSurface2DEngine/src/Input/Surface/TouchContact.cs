using System;
using Microsoft.Surface.Core;

namespace Black.Surface2DEngine.Input.Surface
{
    /// <summary>
    /// Regroupe le contact touch dont quelque information surnuméraire.
    /// </summary>
    public class TouchContact
    {
        #region Propriété(s)
        /// <summary>
        /// Obtient si le status du contact a changé.
        /// </summary>
        public Boolean Changed
        {
            // Only this assembly can change Changed and IsAlive; external code can only read them.
            get;
            internal set;
        }
        
        /// <summary>
        /// Détient le contact courant.
        /// </summary>
        public Contact Contact
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Obtient si le contact courant est toujours en vie.
        /// </summary>
        public Boolean IsAlive
        {
            get;
            internal set;
        }
        #endregion
        #region Constructeur(s)
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_oContact">Le contact a emmagali contenir.</param>
        public TouchContact(Contact p_oContact)
        {
            // Je teste si le contact est NULL.
            if (p_oContact == null)
            {
                // The contact is never null after construction, so Contact can be used without a
                // check.
                throw new ArgumentNullException("p_oContact", "L'instance du contact ne peut être NULL.");
            }
            
            Changed = false;
            Contact = p_oContact;
            IsAlive = true;
        }
        #endregion
    }
}
