using System;

namespace KonvertorProAvv
{
    /// <summary>
    /// Class VytvareniDatovychObjektuException.
    /// </summary>
    public sealed class VytvareniDatovychObjektuException : Exception
    {
        /// <summary>
        /// This is a fixed heading shared by every instance and read through the static NazevChyby.
        /// The constructor message carries the specific cause.
        /// </summary>
        private const string nazevChyby = "Chyba při vytváření objektů, reprezentující data";
        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="zprava">text error zprávy, co způsobilo výjimku</param>
        public VytvareniDatovychObjektuException(string zprava) : base(zprava)
        {}

        /// <summary>
        /// property
        /// </summary>
        public static string NazevChyby
        {
            get { return nazevChyby; }
        }
    }
}
