/*
 * Drives the input layer from test-controlled sources: PlayerInput buttons fed from held keys
 * through InputManager.Update, and TouchManager's sorting of contacts read from a ContactTarget.
 * FedContactTarget returns whatever contacts the test puts in its list, and HoldKeys sets
 * MonoGame's keyboard state through reflection. InputManager and TouchManager are used through
 * static members, so settings and contacts carry over between updates and between tests. For that
 * reason the pad test resets the interval, press mode and held keys at its end.
 */
using System.Collections.Generic;
using System.Reflection;
using Black.Surface2DEngine.Input;
using Black.Surface2DEngine.Input.Surface;
using Microsoft.Surface.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// A contact target fed by the test instead of the mouse.
    /// </summary>
    public class FedContactTarget : ContactTarget
    {
        /// <summary>
        /// GetState copies this list, so edits made after an update leave the earlier snapshot
        /// unchanged.
        /// </summary>
        public List<Contact> Contacts = new List<Contact>();

        /// <summary>
        /// Built with a zero handle and events on the current thread; GetState is the only member
        /// overridden.
        /// </summary>
        public FedContactTarget() : base(System.IntPtr.Zero, EventThreadChoice.OnCurrentThread)
        {
        }

        public override ReadOnlyContactCollection GetState()
        {
            return new ReadOnlyContactCollection(new List<Contact>(Contacts));
        }
    }

    [Collection("Game")]
    public class InputTests
    {
        /// <summary>
        /// Replaces the whole set of held keys, so a call with no keys releases everything. If
        /// SetKeys is not found, GetMethod returns null and the Invoke throws.
        /// </summary>
        private static void HoldKeys(params Keys[] p_eKeys)
        {
            // MonoGame keeps the keys that the window reports down in an internal list.
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { new List<Keys>(p_eKeys) });
        }

        [Fact]
        public void PadButtonsFireByPressOrByIntervalAndMappedKeysStandInForThem()
        {
            PlayerInput oInput = InputManager.State(PlayerIndex.One);
            oInput[PadButton.A].KeyMapped.Default = Keys.Space;
            oInput[PadButton.B].KeyMapped.Default = Keys.Enter;
            oInput[PadButton.LStickX].KeyMapped.Positive = Keys.Right;
            oInput[PadButton.LStickX].KeyMapped.Negative = Keys.Left;
            // A, in press mode, fires only on the update where it goes down; B, with a 100 ms
            // interval, fires again periodically while it is held.
            InputManager.SetPressModeSpecific(PadButton.A, true);
            InputManager.SetIntervalSpecific(PadButton.B, 100);

            // Press mode: once per press, however long it is held.
            HoldKeys(Keys.Space, Keys.Enter, Keys.Right);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Pressed, oInput[PadButton.A].State);
            Assert.Equal(ButtonState.Pressed, oInput[PadButton.B].State);
            // Holding the key mapped to the positive side of the axis reads as a full 1f.
            Assert.Equal(1f, oInput[PadButton.LStickX].StateFloat);
            Assert.Equal(ButtonState.Released, oInput[PadButton.X].State);

            InputManager.Update(60);
            Assert.Equal(ButtonState.Released, oInput[PadButton.A].State);
            // Repeat mode: once per interval while held.
            Assert.Equal(ButtonState.Released, oInput[PadButton.B].State);
            // With 60 ms updates and a 100 ms interval, B stays released on the second and third
            // updates and fires again on the fourth.
            InputManager.Update(60);
            Assert.Equal(ButtonState.Released, oInput[PadButton.B].State);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Pressed, oInput[PadButton.B].State);
            Assert.Equal(ButtonState.Released, oInput[PadButton.A].State);

            // Holding only Left releases Space, so the next Space counts as a new press.
            HoldKeys(Keys.Left);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Released, oInput[PadButton.A].State);
            HoldKeys(Keys.Space);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Pressed, oInput[PadButton.A].State);

            // Without the keyboard only the pad counts, and inactive players are not updated.
            oInput.ActiveKeyboard = false;
            InputManager.SetPressModeGlobal(true);
            // Space is still held, yet A stays released over two updates while the keyboard is
            // off.
            InputManager.Update(60);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Released, oInput[PadButton.A].State);
            oInput.ActiveKeyboard = true;
            // While the player is not listened to, the release and the new press of Space go
            // unseen; once listening resumes, the still-held key shows as pressed on the next
            // update.
            InputManager.SetPlayerListener(PlayerIndex.One, false);
            HoldKeys();
            InputManager.Update(60);
            HoldKeys(Keys.Space);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Released, oInput[PadButton.A].State);
            InputManager.SetPlayerListener(PlayerIndex.One, true);
            InputManager.Update(60);
            Assert.Equal(ButtonState.Pressed, oInput[PadButton.A].State);
            // These settings and the held keys are static, so they are put back for the other
            // tests in the collection.
            HoldKeys();
            InputManager.SetIntervalDefault();
            InputManager.SetPressModeGlobal(false);
        }

        [Fact]
        public void TouchManagerSortsNewMovedAndLiftedContacts()
        {
            FedContactTarget oTarget = new FedContactTarget();
            // TouchManager reads its contacts from this static target on each Update.
            TouchManager._ContactTarget = oTarget;

            oTarget.Contacts.Add(new Contact(1, 10, 10, 0));
            // Id 1 appears at (10, 10) and is reported as new on the first update.
            TouchManager.Update(16);
            Assert.Single(TouchManager._ContactsNew);
            Assert.Equal(1, TouchManager._ContactsNew[0].Contact.Id);

            oTarget.Contacts[0] = new Contact(1, 20, 10, 0);
            oTarget.Contacts.Add(new Contact(2, 50, 50, 0));
            // Only contacts that appeared in this update are new; id 1, moved from x 10 to 20, is
            // flagged as changed instead.
            TouchManager.Update(16);
            Assert.Equal(2, TouchManager._ContactsNew[0].Contact.Id);
            Assert.True(TouchManager.GetContact(1).Changed);
            Assert.Equal(20, TouchManager.GetContact(1).Contact.X);

            oTarget.Contacts.RemoveAt(0);
            // Id 1 has left the target: it can still be looked up, but it is no longer alive and
            // sits in the old list, while the unmoved id 2 is not flagged as changed.
            TouchManager.Update(16);
            Assert.Empty(TouchManager._ContactsNew);
            Assert.False(TouchManager.GetContact(2).Changed);
            TouchContact oLifted;
            Assert.True(TouchManager.TryGetContact(1, out oLifted));
            Assert.False(oLifted.IsAlive);
            Assert.Same(oLifted, TouchManager._ContactsOld[0]);

            oTarget.Contacts.Clear();
            TouchManager.Update(16);
            // After two updates with no contacts, both lifted contacts are gone from the old list
            // and from lookups.
            TouchManager.Update(16);
            Assert.Empty(TouchManager._ContactsOld);
            Assert.False(TouchManager.TryGetContact(2, out oLifted));
        }
    }
}
