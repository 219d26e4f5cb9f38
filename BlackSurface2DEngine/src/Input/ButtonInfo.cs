/*
 * Polls one gamepad button or analog axis for one player and reports it as State and StateFloat.
 * The owning PlayerInput supplies the pad and keyboard state, and Update reads whatever the parent
 * holds at that moment. Update sends stick and trigger ids to TestAnalog and all other ids to
 * TestButton. Both clear the result on every call, then report a press for that single update. In
 * press mode a press fires once per hold; otherwise it fires at once and then again every Interval
 * while held.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Black.Surface2DEngine.Input
{
    /// <summary>
    /// holds the state of a single button or axis of a player input
    /// </summary>
    public class ButtonInfo
    {
        // allow to set a timer between two test of the button
        private float m_fTime;
        // the state of the button
        private bool m_bPress;
        // the current state
        private float m_fState;
        // the type of the button 
        private PadButton m_eButton;
        // the time to wait between two test
        private float m_fInterval;
        // the button works like a trigger
        private bool m_bPressMode;

        private PlayerIndex m_ePlayer;

        /// <summary>
        /// Result read through State; reset to Released on every poll, so Pressed lasts for a
        /// single Update call.
        /// </summary>
        private ButtonState m_eState;

        /// <summary>
        /// Default is used for digital buttons, and Positive/Negative for axes; Keys.None turns the
        /// keyboard off for that slot.
        /// </summary>
        private KeyMap m_oKeyMapped;

        /// <summary>
        /// Source of StatePad, StateKeyboard and ActiveKeyboard for every poll.
        /// </summary>
        private PlayerInput m_oParent;

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="p_eType">the button</param>
        public ButtonInfo(PadButton p_eType, PlayerIndex p_ePlayer, PlayerInput p_oParent)
            : this(p_eType, p_ePlayer, KeyMap.None, p_oParent)
        {
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="p_eType">the button</param>
        public ButtonInfo(PadButton p_eType, PlayerIndex p_ePlayer, KeyMap p_oKeyMapped, PlayerInput p_oParent)
        {
            m_bPress = false;
            m_bPressMode = false;
            m_fState = 0;
            m_eButton = p_eType;
            // by defualt each 300ms a press event is fired
            m_fInterval = 300;
            m_ePlayer = p_ePlayer;
            // Starting with a zero timer lets the very first press report without waiting for an
            // interval.
            m_fTime = 0;
            m_eState = ButtonState.Released;
            m_oKeyMapped = p_oKeyMapped;
            m_oParent = p_oParent;
        }

        /// <summary>
        /// updates the information related the button
        /// </summary>
        /// <param name="p_fElapsed">the elapsed time</param>
        public void Update(float p_fElapsed)
        {
            // These ids carry a float value (stick axis or trigger) rather than a pressed/released
            // state.
            if (m_eButton == PadButton.RStickX ||
                m_eButton == PadButton.RStickY ||
                m_eButton == PadButton.LStickX ||
                m_eButton == PadButton.LStickY ||
                m_eButton == PadButton.GachetteR ||
                m_eButton == PadButton.GachetteL)
            {
                TestAnalog(p_fElapsed);
                return;
            }

            TestButton(p_fElapsed);
        }

        /// <summary>
        /// An id matching none of the branches below stays Released unless its mapped keyboard key
        /// is down.
        /// </summary>
        private void TestButton(float p_fElapsed)
        {
            ButtonState eState = ButtonState.Released;

            if (m_eButton == PadButton.A)
            {
                eState = m_oParent.StatePad.Buttons.A;
            }
            else if (m_eButton == PadButton.B)
            {
                eState = m_oParent.StatePad.Buttons.B;
            }
            else if (m_eButton == PadButton.X)
            {
                eState = m_oParent.StatePad.Buttons.X;
            }
            else if (m_eButton == PadButton.Y)
            {
                eState = m_oParent.StatePad.Buttons.Y;
            }
            else if (m_eButton == PadButton.RB)
            {
                eState = m_oParent.StatePad.Buttons.RightShoulder;
            }
            else if (m_eButton == PadButton.LB)
            {
                eState = m_oParent.StatePad.Buttons.LeftShoulder;
            }
            else if (m_eButton == PadButton.Start)
            {
                eState = m_oParent.StatePad.Buttons.Start;
            }
            else if (m_eButton == PadButton.Back)
            {
                eState = m_oParent.StatePad.Buttons.Back;
            }
            else if (m_eButton == PadButton.PadDown)
            {
                eState = m_oParent.StatePad.DPad.Down;
            }
            else if (m_eButton == PadButton.PadUp)
            {
                eState = m_oParent.StatePad.DPad.Up;
            }
            else if (m_eButton == PadButton.PadRight)
            {
                eState = m_oParent.StatePad.DPad.Right;
            }
            else if (m_eButton == PadButton.PadLeft)
            {
                eState = m_oParent.StatePad.DPad.Left;
            }
            else if (m_eButton == PadButton.CenterStickL)
            {
                eState = m_oParent.StatePad.Buttons.LeftStick;
            }
            else if (m_eButton == PadButton.CenterStickR)
            {
                eState = m_oParent.StatePad.Buttons.RightStick;
            }

            // The keyboard can only force Pressed; a key that is up never hides a pad button that
            // is down.
            if (m_oParent.ActiveKeyboard &&
                m_oKeyMapped.Default != Keys.None &&
                m_oParent.StateKeyboard.IsKeyDown(m_oKeyMapped.Default))
            {
                eState = ButtonState.Pressed;
            }

            // Clearing first makes State and StateFloat pulse for one update instead of staying
            // set while held.
            m_eState = ButtonState.Released;
            m_fState = 0;

            // m_bPress remembers the button is still held. Example: held on updates 1–3, released
            // on 4, pressed again on 5 reports Pressed only on 1 and 5. The repeat timer is
            // neither read nor changed in this mode.
            if (m_bPressMode)
            {
                if (m_bPress)
                {
                    m_bPress = (eState == ButtonState.Pressed);
                }

                if ((!m_bPress) && (eState == ButtonState.Pressed))
                {
                    m_fState = 1;
                    m_eState = ButtonState.Pressed;
                    m_bPress = true;
                }

                return;
            }

            // Repeat mode. Example with Interval 300 and 100 elapsed per update, held throughout:
            // it fires on update 1 with the timer at 300. The timer then drops to 200, 100 and 0
            // on updates 2–4, and it fires again on update 5.
            if (m_fTime == 0 && eState == ButtonState.Pressed)
            {
                m_fState = 1;
                m_eState = ButtonState.Pressed;
                m_fTime = m_fInterval;
                return;
            }

            // The countdown also runs while released, so releasing and pressing again before it
            // ends reports nothing until the timer reaches 0.
            if (m_fTime > 0)
            {
                m_fTime -= p_fElapsed;

                // Clamping matters because firing checks for exactly 0. A negative timer would
                // fail both this test and the firing test, so the button would never fire again.
                if (m_fTime <= 0)
                {
                    m_fTime = 0;
                }
            }
        }

        private void TestAnalog(float p_fElapsed)
        {
            float fState = 0;

            if (m_eButton == PadButton.LStickX)
            {
                fState = m_oParent.StatePad.ThumbSticks.Left.X;
            }
            else if (m_eButton == PadButton.LStickY)
            {
                fState = m_oParent.StatePad.ThumbSticks.Left.Y;
            }
            else if (m_eButton == PadButton.RStickX)
            {
                fState = m_oParent.StatePad.ThumbSticks.Right.X;
            }
            else if (m_eButton == PadButton.RStickY)
            {
                fState = m_oParent.StatePad.ThumbSticks.Right.Y;
            }
            else if (m_eButton == PadButton.GachetteL)
            {
                fState = m_oParent.StatePad.Triggers.Left;
            }
            else if (m_eButton == PadButton.GachetteR)
            {
                fState = m_oParent.StatePad.Triggers.Right;
            }

            // Both directions must be mapped for the keyboard to act. Positive wins if both keys
            // are down. With neither key down, the pad value is kept.
            if (m_oParent.ActiveKeyboard &&
                m_oKeyMapped.Positive != Keys.None &&
                m_oKeyMapped.Negative != Keys.None
                )
            {
                if (m_oParent.StateKeyboard.IsKeyDown(m_oKeyMapped.Positive))
                {
                    fState = 1;
                }
                else if (m_oParent.StateKeyboard.IsKeyDown(m_oKeyMapped.Negative))
                {
                    fState = -1;
                }
            }

            m_eState = ButtonState.Released;
            m_fState = 0;

            if (m_bPressMode)
            {
                if (m_bPress)
                {
                    // Any non-zero value counts as held, so even slight stick drift keeps a
                    // press-mode axis from firing again.
                    m_bPress = (fState != 0);
                }

                if ((!m_bPress) && (fState != 0))
                {
                    // StateFloat keeps the signed value sampled at the firing update. Stick axes
                    // carry their sign, and a trigger can get -1 from its Negative key.
                    m_fState = fState;
                    m_eState = ButtonState.Pressed;
                    m_bPress = true;
                }

                return;
            }

            // Same repeat rule as TestButton, but it reports the axis value instead of 1.
            if (m_fTime == 0 && fState != 0)
            {
                m_fState = fState;
                m_eState = ButtonState.Pressed;
                m_fTime = m_fInterval;

                return;
            }

            if (m_fTime > 0)
            {
                m_fTime -= p_fElapsed;

                if (m_fTime <= 0)
                {
                    m_fTime = 0;
                }
            }
        }

        /// <summary>
        /// the id of the button
        /// </summary>
        public PadButton Id
        {
            get { return m_eButton; }
        }

        /// <summary>
        /// the current interval between two event
        /// </summary>
        public float Interval
        {
            get
            {
                return m_fInterval;
            }
            // A countdown already running keeps the old length; the new value applies from the
            // next firing.
            set
            {
                m_fInterval = value;
            }
        }

        /// <summary>
        /// get the keymapping for the button
        /// </summary>
        public KeyMap KeyMapped
        {
            get
            {
                return m_oKeyMapped;
            }
        }

        /// <summary>
        /// the player index
        /// </summary>
        public PlayerIndex Player
        {
            get 
            {
                return m_ePlayer;
            }
        }

        /// <summary>
        /// sometime a button works like a trigger, then you should use this flag
        /// </summary>
        public bool PressMode
        {
            get
            {
                return m_bPressMode;
            }
            set
            {
                // Clearing m_bPress on enable means a button already held at that moment fires on
                // the next update. Turning the mode off leaves the repeat timer as it was.
                m_bPressMode = value;

                if (m_bPressMode)
                {
                    m_bPress = false;
                }
            }
        }

        /// <summary>
        /// the current state of the button
        /// </summary>
        public ButtonState State
        {
            get { return m_eState; }
        }

        /// <summary>
        /// the state of the trigger
        /// </summary>
        public float StateFloat
        {
            // 1 for a digital press, the sampled axis value for analog ids, and 0 on every update
            // that does not fire.
            get { return m_fState; }
        }
    }
}
