/*
 * Tracks Surface touch contacts from frame to frame in three shared static lists: contacts that
 * appeared this frame, contacts carried over from the last frame, and contacts that vanished this
 * frame. Update must run once per frame after _ContactTarget is assigned. Each call rebuilds all
 * three lists from the target's current state, and GetContact searches them.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Surface.Core;

namespace Black.Surface2DEngine.Input.Surface
{
    public class TouchManager
    {
        public static ContactTarget _ContactTarget;
        public static List<TouchContact> _ContactsNew=new List<TouchContact>();
        public static List<TouchContact> _ContactsUpdate = new List<TouchContact>();
        public static List<TouchContact> _ContactsOld = new List<TouchContact>();

        /// <summary>
        /// Searches new, then carried-over, then vanished contacts, and returns the first Id match,
        /// or null if none is tracked.
        /// </summary>
        public static TouchContact GetContact(int p_iId)
        {
            TouchContact oContact;
            oContact=_ContactsNew.Where(i=>i.Contact.Id==p_iId).FirstOrDefault();
            
            if(oContact!=null)
            {
                return oContact;
            }

            oContact = _ContactsUpdate.Where(i => i.Contact.Id == p_iId).FirstOrDefault();

            if (oContact != null)
            {
                return oContact;
            }

            oContact = _ContactsOld.Where(i => i.Contact.Id == p_iId).FirstOrDefault();

            if (oContact != null)
            {
                return oContact; 
            }

            return null;
        }

        public static bool TryGetContact(int p_iId, out TouchContact p_oContact)
        {
            p_oContact = GetContact(p_iId);
            return (p_oContact != null);
        }

        public static void Update(float p_fGameTime)
        {
            ReadOnlyContactCollection oState = _ContactTarget.GetState();

            // In a new frame we must reset the status of the
            // _ContactUpdate. in fact the previous NEW Cotnact
            // are not More "new"
            _ContactsNew.ForEach(i => _ContactsUpdate.Add(i));
            // Old is emptied every frame, so a vanished contact can be found for exactly one frame
            // after it leaves.
            _ContactsNew.Clear();
            _ContactsOld.Clear();

            List<TouchContact> oNewUpdate = new List<TouchContact>();

            TouchContact oUpdate;
            TouchContact oCurrent;
            Contact oFound;

            foreach (Contact oContact in oState)
            {
                // Matching is by contact Id against last frame's carried-over list, which now also
                // holds last frame's new contacts.
                oUpdate = _ContactsUpdate.Where(i => i.Contact.Id == oContact.Id).FirstOrDefault();

                if (oUpdate == null)
                {
                    _ContactsNew.Add(new TouchContact(oContact));
                }
                else
                {
                    // A fresh TouchContact wraps each frame's data, so Changed starts false and
                    // only a real change sets it.
                    oCurrent = new TouchContact(oContact);


                    // check the move event
                    if (oUpdate.Contact.X != oContact.X
                         ||
                        oUpdate.Contact.Y != oContact.Y
                         ||
                        oUpdate.Contact.Orientation != oContact.Orientation)
                    {
                        oCurrent.Changed = true;
                    }

                    oNewUpdate.Add(oCurrent);
                }
            }


            // This walks the previous list, not oNewUpdate. Contacts missing from the current
            // state are marked dead and moved to old.
            foreach (TouchContact oContact in _ContactsUpdate)
            {


                if (!oState.TryGetContactFromId(oContact.Contact.Id, out oFound))
                {
                    oContact.Changed = false;
                    oContact.IsAlive = false;
                    _ContactsOld.Add(oContact);
                }
            }

            _ContactsUpdate = oNewUpdate;
        }
    }
}
