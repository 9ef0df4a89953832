using System;


namespace KonvertorProAvv
{
    /// <summary>
    /// Výjimečný stav, který nastane, pokud dojde k chybě při čtení XML dat
    /// </summary>
    public sealed class CteniXmlException : Exception
    {
        /// <summary>
        /// One title shared by all instances, independent of the message passed to the constructor.
        /// </summary>
        private const string nazevChyby = "Chyba při čtení XML dat";

        /// <summary>
        /// Vytvoří novou výjimku pro čtení XML dat
        /// </summary>
        /// <param name="zprava">Zpráva o výjimce </param>
        public CteniXmlException(string zprava) : base(zprava)
        { }


        /// <summary>
        /// Vrací název chyby
        /// </summary>
        public static string NazevChyby
        {
            get { return CteniXmlException.nazevChyby; }
        }
        
    }
}
