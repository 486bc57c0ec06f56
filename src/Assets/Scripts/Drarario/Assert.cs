using System;

namespace Drarario
{
    public class Assert
    {
        /// <summary>
        /// msg is a string.Format pattern filled from para; literal braces must be doubled.
        /// </summary>
        public static void Be(bool condition, string msg, params object[] para)
        {
            if (!condition)
            {
                throw new Exception(string.Format(msg, para));
            }
        }
    }
}
