// Stand-in for the touch table SDK (Microsoft.Surface.Core): the contacts of one frame.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Surface.Core
{
    public class ReadOnlyContactCollection : ReadOnlyCollection<Contact>
    {
        public ReadOnlyContactCollection(IList<Contact> p_oContacts) : base(p_oContacts)
        {
        }

        public bool TryGetContactFromId(int p_iId, out Contact p_oContact)
        {
            foreach (Contact oContact in this)
            {
                if (oContact.Id == p_iId)
                {
                    p_oContact = oContact;
                    return true;
                }
            }

            p_oContact = null;
            return false;
        }
    }
}
