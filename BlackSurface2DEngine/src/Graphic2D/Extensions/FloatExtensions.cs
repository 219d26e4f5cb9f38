using System;

namespace Black.Surface2DEngine.Graphic2D.Extensions
{
    public static class FloatExtensions
    {
        /// <summary>
        /// Convert a float to int
        /// </summary>
        public static int ToInt(this float p_fValue)
        {
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2, and it throws
            // OverflowException outside the int range.
            return Convert.ToInt32(p_fValue);
        }
    }
}
