using System;

namespace Black.Surface2DEngine.Graphic2D.Extensions
{
    public static class FloatExternsions
    {
        /// <summary>
        /// Convert a float to int
        /// </summary>
        public static int ToFloat(this float p_fValue)
        {
            // Despite the name, this returns an int. Convert.ToInt32 rounds half to even, so 2.5
            // becomes 2, and it throws OverflowException outside the int range.
            return Convert.ToInt32(p_fValue);
        }
    }
}
