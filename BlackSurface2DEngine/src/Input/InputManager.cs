/*
 * Keeps one PlayerInput for each of the four PlayerIndex values, with only player one listening at
 * first. Setting calls are broadcast to all four players, while Update reaches only the active
 * ones. Release empties the list and sets it to null, after which every other member throws
 * NullReferenceException, since the static constructor never runs again.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Input
{
    public static class InputManager
    {
        private static List<PlayerInput> _Players;

        static InputManager()
        {
            _Players = new List<PlayerInput>();
            _Players.Add( new PlayerInput( PlayerIndex.One, true ) );
            _Players.Add( new PlayerInput( PlayerIndex.Two, false ) );
            _Players.Add( new PlayerInput( PlayerIndex.Three, false ) );
            _Players.Add( new PlayerInput( PlayerIndex.Four, false ) );
        }

        /// <summary>
        /// The players are not rebuilt later; this ends the use of the class for the rest of the
        /// process.
        /// </summary>
        public static void Release()
        {
            _Players.Clear();
            _Players = null;
        }

        public static void SetIntervalDefault()
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.SetIntervalDefault();
            }
        }

        public static void SetIntervalGlobal( float p_fInterval )
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.SetIntervalGlobal( p_fInterval );
            }
        }

        public static void SetIntervalSpecific( PadButton p_eButton, float p_fInterval )
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.SetIntervalSpecific( p_eButton, p_fInterval );
            }
        }

        /// <summary>
        /// Each PlayerIndex appears once, so only that one player changes.
        /// </summary>
        public static void SetPlayerListener( PlayerIndex p_ePlayer, bool p_bState )
        {
            foreach( PlayerInput Player in _Players )
            {
                if( Player.Player == p_ePlayer )
                {
                    Player.Active = p_bState;
                }
            }
        }

        public static void SetAllPlayerListener( bool p_bState )
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.Active = p_bState;
            }
        }

        public static void SetPressModeGlobal( bool p_bPressMode )
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.SetPressModeGlobal( p_bPressMode );
            }
        }

        public static void SetPressModeSpecific( PadButton p_eButton, bool p_bPressMode )
        {
            foreach( PlayerInput Player in _Players )
            {
                Player.SetPressModeSpecific( p_eButton, p_bPressMode );
            }
        }
        
        /// <summary>
        /// Returns the player for that index, or null only for a value outside the four stored.
        /// </summary>
        public static PlayerInput State( PlayerIndex p_ePlayer )
        {
            foreach( PlayerInput Player in _Players )
            {
                if( Player.Player == p_ePlayer )
                {
                    return Player;
                }
            }

            return null;
        }

        /// <summary>
        /// Inactive players get no Update at all, so their input state is not refreshed until they
        /// are reactivated.
        /// </summary>
        public static void Update( float p_fGameTime )
        {
            foreach( PlayerInput Player in _Players )
            {
                if( Player.Active )
                {
                    Player.Update( p_fGameTime );
                }
            }
        }
    }
}
