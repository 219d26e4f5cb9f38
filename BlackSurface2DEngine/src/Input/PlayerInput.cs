using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Black.Surface2DEngine.Input
{
    /// <summary>
    /// Entrées d'un joueur : sa manette et, si ActiveKeyboard, le clavier, lues à chaque Update
    /// dans un ButtonInfo par bouton, chacun avec son propre KeyMap.
    /// </summary>
    public class PlayerInput
    {
        private bool m_bActive;
        private bool m_bActiveKeyboard;
        private PlayerIndex m_ePlayer;
        private GamePadState m_oStatePad;
        private KeyboardState m_oStateKeyboard;
        private Dictionary<PadButton, ButtonInfo> m_oButtons;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_ePlayer">Index du joueur</param>
        /// <param name="p_bActive">Le joueur est-il écouté</param>
        public PlayerInput(PlayerIndex p_ePlayer, bool p_bActive)
        {
            m_ePlayer = p_ePlayer;
            m_bActive = p_bActive;
            m_bActiveKeyboard = true;
            m_oButtons = new Dictionary<PadButton, ButtonInfo>();

            foreach (PadButton eButton in Enum.GetValues(typeof(PadButton)))
            {
                m_oButtons.Add(eButton, new ButtonInfo(eButton, p_ePlayer, new KeyMap(Keys.None), this));
            }
        }

        /// <summary>
        /// Remet l'intervalle par défaut sur tous les boutons.
        /// </summary>
        public void SetIntervalDefault()
        {
            SetIntervalGlobal(300);
        }

        /// <summary>
        /// Modifie l'intervalle de tous les boutons.
        /// </summary>
        public void SetIntervalGlobal(float p_fInterval)
        {
            foreach (ButtonInfo oButton in m_oButtons.Values)
            {
                oButton.Interval = p_fInterval;
            }
        }

        /// <summary>
        /// Modifie l'intervalle d'un bouton.
        /// </summary>
        public void SetIntervalSpecific(PadButton p_eButton, float p_fInterval)
        {
            m_oButtons[p_eButton].Interval = p_fInterval;
        }

        /// <summary>
        /// Modifie le mode press de tous les boutons.
        /// </summary>
        public void SetPressModeGlobal(bool p_bPressMode)
        {
            foreach (ButtonInfo oButton in m_oButtons.Values)
            {
                oButton.PressMode = p_bPressMode;
            }
        }

        /// <summary>
        /// Modifie le mode press d'un bouton.
        /// </summary>
        public void SetPressModeSpecific(PadButton p_eButton, bool p_bPressMode)
        {
            m_oButtons[p_eButton].PressMode = p_bPressMode;
        }

        /// <summary>
        /// Lit la manette, le clavier si actif, puis met à jour chaque bouton.
        /// </summary>
        /// <param name="p_fElapsed">Temps écoulé</param>
        public void Update(float p_fElapsed)
        {
            m_oStatePad = GamePad.GetState(m_ePlayer);

            if (m_bActiveKeyboard)
            {
                m_oStateKeyboard = Keyboard.GetState();
            }

            foreach (ButtonInfo oButton in m_oButtons.Values)
            {
                oButton.Update(p_fElapsed);
            }
        }

        /// <summary>
        /// Obtient l'état d'un bouton.
        /// </summary>
        public ButtonInfo this[PadButton p_eButton]
        {
            get { return m_oButtons[p_eButton]; }
        }

        /// <summary>
        /// Obtient ou modifie l'écoute du joueur.
        /// </summary>
        public bool Active
        {
            get { return m_bActive; }
            set { m_bActive = value; }
        }

        /// <summary>
        /// Obtient ou modifie l'écoute du clavier.
        /// </summary>
        public bool ActiveKeyboard
        {
            get { return m_bActiveKeyboard; }
            set { m_bActiveKeyboard = value; }
        }

        /// <summary>
        /// Obtient l'index du joueur.
        /// </summary>
        public PlayerIndex Player
        {
            get { return m_ePlayer; }
        }

        /// <summary>
        /// Obtient l'état de la manette lu au dernier Update.
        /// </summary>
        public GamePadState StatePad
        {
            get { return m_oStatePad; }
        }

        /// <summary>
        /// Obtient l'état du clavier lu au dernier Update.
        /// </summary>
        public KeyboardState StateKeyboard
        {
            get { return m_oStateKeyboard; }
        }
    }
}
