using System;


namespace KonvertorProAvv
{
    /// <summary>
    /// Třída představuje objekt s určitým datumem platnosti
    /// </summary>
    [Serializable]
    public sealed class CasovaPlatnost
    {
        /// <summary>
        /// datum platnosti od
        /// </summary>
        private readonly DateTime platnostOd;
        /// <summary>
        /// datum platnosti do
        /// </summary>
        private readonly DateTime platnostDo;

        /// <summary>
        /// Never assigned, so it holds default(DateTime), which is DateTime.MinValue; a date on
        /// that day counts as not set.
        /// </summary>
        private static DateTime neplatDat; // neplatné (výchozí) datum

        /// <summary>
        /// Vytváří nový časový objekt s platností platnostOd až platnostDo - v rozmezí
        /// </summary>
        /// <param name="platnostOd">Období platnosti od</param>
        /// <param name="platnostDo">Období platnosti do</param>
        public CasovaPlatnost(DateTime platnostOd, DateTime platnostDo)
        {
            // Only the date part is compared, so any time on that first day is rejected too.
            if ((platnostOd.Date == CasovaPlatnost.neplatDat) || (platnostDo.Date == CasovaPlatnost.neplatDat))
            {
                throw new VytvareniDatovychObjektuException("Některý z datumů není korektním datumem");
            }
            // Equal dates are allowed and give a one-day period. Times are ignored, so "od" may be
            // later in the day than "do".
            if (platnostOd.Date > platnostDo.Date)
            {
                throw new VytvareniDatovychObjektuException("Datum \"od\" nesmí být větší než \"do\"");
            }

            // The time of day is stored, but the getters return only the date.
            this.platnostOd = platnostOd;
            this.platnostDo = platnostDo;
        }

        /// <summary>
        /// Vrací údaj o platnosti od datumu
        /// </summary>
        public DateTime PlatnostOd
        {
            get { return this.platnostOd.Date; }
        }

        /// <summary>
        /// Vrací údaj o platnosti do datumu
        /// </summary>
        public DateTime PlatnostDo
        {
            get { return this.platnostDo.Date; }
        }

        /// <summary>
        /// Statická metoda zjistí, zda objekt platí po celou požadovanou periodu
        /// </summary>
        /// <param name="objektu">Testovaný objekt</param>
        /// <param name="pozadovana">Pracovní perioda, ve které by měl být platný</param>
        /// <returns>Pokud platnost objektu zahrnuje celou požadovanou periodu, vrací true</returns>
        public static bool CasovePlatny(CasovaPlatnost objektu, CasovaPlatnost pozadovana)
        {
            // Containment is inclusive at both ends. A period of days 1 to 31 covers 1 to 31 and 5
            // to 10, but not 0 to 10. A null argument throws.
            if (objektu.PlatnostOd.Date <= pozadovana.PlatnostOd.Date)
            {
                if (objektu.PlatnostDo.Date >= pozadovana.PlatnostDo.Date)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only date parts are compared, so periods that differ only in time are equal; a null
        /// argument throws.
        /// </summary>
        public static bool Equals(CasovaPlatnost pl1, CasovaPlatnost pl2)
        {
            return pl1.PlatnostOd == pl2.PlatnostOd &&
                   pl1.PlatnostDo == pl2.PlatnostDo;
        }

        /// <summary>
        /// Vrací textový popis platnosti
        /// </summary>
        public override string ToString()
        {
            // Numbers are not zero-padded: day 5 of month 3 prints as "5.3." followed by the year.
            return "Platí: " + this.platnostOd.Day.ToString() + "." + this.platnostOd.Month.ToString() + "." + this.platnostOd.Year.ToString() + "/" +
                this.platnostDo.Day.ToString() + "." + this.platnostDo.Month.ToString() + "." + this.platnostDo.Year.ToString();
        }
        
    }
}
