using System;
using System.Drawing;

namespace HelperLibrary
{
    public static class ExtendedGraphics
    {
        /// <summary>
        /// "RRGGBB" (a leading "#" is allowed) to its colour.
        /// </summary>
        public static Color GetColorFromHex(string hex)
        {
            int rgb = Convert.ToInt32(hex.TrimStart('#'), 16);
            return Color.FromArgb((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }
    }
}
