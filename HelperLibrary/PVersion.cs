/*
 * Wraps System.Version so dotted version text compares part by part with < and >; the constructor
 * and Create both parse the text and fail on text Version cannot parse.
 */
using System;

namespace HelperLibrary
{
    /// <summary>
    /// A dotted version number ("1.0.2") that compares part by part.
    /// </summary>
    public class PVersion
    {
        private readonly Version version;

        public PVersion(string version)
        {
            this.version = new Version(version);
        }

        public static PVersion Create(string version)
        {
            return new PVersion(version);
        }

        /// <summary>
        /// Parts compare as numbers in order, so "1.10" &gt; "1.9" holds where a string comparison
        /// would say otherwise.
        /// </summary>
        public static bool operator <(PVersion a, PVersion b)
        {
            return a.version < b.version;
        }

        public static bool operator >(PVersion a, PVersion b)
        {
            return a.version > b.version;
        }

        public override string ToString()
        {
            return version.ToString();
        }
    }
}
