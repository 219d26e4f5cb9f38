using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Black.Surface2DEngine
{
    public static class Utils
    {
        /// <summary>
        /// Get the player index by index (for compatibily)
        /// </summary>
        /// <param name="p_fIndex"></param>
        /// <returns></returns>
        public static PlayerIndex GetPlayerIndex(float p_fIndex)
        {
            // Anything other than 2, 3 or 4, including 0 or negative values, maps to player One.
            if (p_fIndex == 4)
            {
                return PlayerIndex.Four;
            }

            if (p_fIndex == 3)
            {
                return PlayerIndex.Three;
            }

            if (p_fIndex == 2)
            {
                return PlayerIndex.Two;
            }

            return PlayerIndex.One;
        }

        /// <summary>
        /// Get the player index by index (for compatibily)
        /// </summary>
        /// <param name="p_iIndex"></param>
        /// <returns></returns>
        public static PlayerIndex GetPlayerIndex(int p_iIndex)
        {
            // Numbers run from 1 to 4 rather than 0-based; unknown values fall back to player One.
            if (p_iIndex == 4)
            {
                return PlayerIndex.Four;
            }

            if (p_iIndex == 3)
            {
                return PlayerIndex.Three;
            }

            if (p_iIndex == 2)
            {
                return PlayerIndex.Two;
            }

            return PlayerIndex.One;
        }

        /// <summary>
        /// Get the player nuymber by player index (for compatibily)
        /// </summary>
        /// <param name="p_eIndex"></param>
        /// <returns></returns>
        public static float GetPlayerNumber(PlayerIndex p_eIndex)
        {
            if (p_eIndex == PlayerIndex.Four)
            {
                return 4;
            }

            if (p_eIndex == PlayerIndex.Three)
            {
                return 3;
            }

            if (p_eIndex == PlayerIndex.Two)
            {
                return 2;
            }

            // Inverse of GetPlayerIndex, giving 1 to 4.
            return 1;
        }
    }
}
