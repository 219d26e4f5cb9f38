/*
 * Adds an int extension that returns the value as a float via Convert.ToSingle.
 */
using System;

namespace Black.Surface2DEngine.Graphic2D.Extensions
{
    public static class IntExtensions
    {
        public static float ToFloat(this int p_iValue)
        {
            return Convert.ToSingle(p_iValue);
        }
    }
}
