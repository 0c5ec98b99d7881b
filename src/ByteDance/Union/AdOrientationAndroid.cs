/*
 * Extension method that turns an AdOrientation into the integer code used on the Android side.
 */
using System;


namespace ByteDance.Union
{
    static class AdOrientationAndroid
    {
        /// <summary>
        /// Vertical gives 1 and Horizontal gives 2; any other value throws NotSupportedException.
        /// </summary>
        public static int ToAndroid(this AdOrientation orientation)
        {
            switch (orientation)
            {
                case AdOrientation.Vertical:
                    return 1;
                case AdOrientation.Horizontal:
                    return 2;
                default:
                    throw new NotSupportedException(string.Format("Unknown AdOrientation: {0}", orientation));
            }
        }
    }
}
