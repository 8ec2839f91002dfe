using System;

namespace SYVIVO
{
    class Version
    {
        internal const string CurrentVersion = "2.4.1821.1";

        /// <summary>
        /// Must always have four dot-separated segments.
        /// </summary>
        internal const string CurrentVersionAssembly = "2.4.1821.1"; // always 4 segments e.g 2.12.1288.1

        internal const string DatabaseCompatibilityLevel = "2.4.1720.1";

        internal const string ApplicationCompatibilityLevel = "2.4.1720.1";

        internal const string Copyright = "Worldwide © Jalrotra 2004-2018";
    }
}
