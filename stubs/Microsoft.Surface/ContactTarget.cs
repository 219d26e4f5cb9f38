// Stand-in for the touch table SDK (Microsoft.Surface.Core): the contacts over a window. There is
// no table here, so the game window's mouse makes them, as a table simulator does: the left button
// held is one contact at the pointer, and each new press is a new contact.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Surface.Core
{
    public enum EventThreadChoice
    {
        OnBackgroundThread,
        OnCurrentThread
    }

    public class ContactTarget : IDisposable
    {
        private bool m_bEnabled;
        private bool m_bPressed;
        private int m_iLastId;

        public ContactTarget(IntPtr p_oWindowHandle, EventThreadChoice p_eThreadChoice)
        {
            m_bEnabled = false;
            m_bPressed = false;
            m_iLastId = 0;
        }

        public void EnableInput()
        {
            m_bEnabled = true;
        }

        public virtual ReadOnlyContactCollection GetState()
        {
            List<Contact> oContacts = new List<Contact>();
            MouseState oMouse = Mouse.GetState();

            if (m_bEnabled && oMouse.LeftButton == ButtonState.Pressed)
            {
                if (!m_bPressed)
                {
                    m_iLastId++;
                }
                oContacts.Add(new Contact(m_iLastId, oMouse.X, oMouse.Y, 0f));
            }
            m_bPressed = oMouse.LeftButton == ButtonState.Pressed;

            return new ReadOnlyContactCollection(oContacts);
        }

        public void Dispose()
        {
            m_bEnabled = false;
        }
    }
}
