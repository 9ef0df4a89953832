using System;


namespace KonvertorProAvv
{
    /// <summary>
    /// Třída představující čas v rámci dne
    /// Kontroluje mezní stavy
    /// </summary>
    public sealed class Cas
    {
        /// <summary>
        /// Shared midnight instance returned by Default. Sharing it is possible because dtCas is
        /// readonly and no member changes it.
        /// </summary>
        private static Cas defCas = new Cas(0, 0, 0);
        /// <summary>
        /// Used only for the "default" input string. Its time part is midnight, and its date part
        /// is never read by any member here.
        /// </summary>
        private static DateTime defDT = new DateTime(1415, 7, 6, 0, 0, 0);
		/// <summary>
		/// datumová proměnná s daným konkrétním časem
		/// </summary>
        private readonly DateTime dtCas;

        /// <summary>
        /// Vytvoří nový objekt Cas
        /// </summary>
        /// <param name="cas">string s časem v akceptovatelném formatu</param>
        public Cas(string cas)
        {
            try
            {
                // The exact, case-sensitive literal "default" is caught before parsing and gives
                // midnight. IsCas does not recognise it.
                if (cas == "default")
                {
                    dtCas = defDT;
                }
                else
                {
                    // Parses with the current culture. Only the time of day is used later, so any
                    // date in the input is ignored.
                    dtCas = DateTime.Parse(cas);
                }
            }
            catch (Exception)
            {
                // Every parse failure, including null input, becomes this one exception type, with
                // the input text in the message.
                throw new VytvareniDatovychObjektuException("Chyba v převodu na číslo, zadáno bylo: " + cas);
            }
        }

        /// <summary>
        /// Vytvoří nový objekt Cas. Ošetřuje mezní stavy.
        /// </summary>
        /// <param name="hh">Hodina</param>
        /// <param name="mm">Minuta</param>
        /// <param name="ss">Sekunda</param>
        public Cas(int hh, int mm, int ss)
        {
            try
            {
                // The date is fixed, so DateTime's own range checks do the validation: hh must be
                // 0..23 and mm, ss must be 0..59. Anything else throws and is rewrapped below.
                dtCas = new DateTime(1970, 1, 1, hh, mm, ss);
            }
            catch (Exception)
            {
                throw new VytvareniDatovychObjektuException("Chyba ve vytvoření objektu času");
            }
        }

        /// <summary>
        /// Defaultní čas - půlnoc
        /// </summary>
        public static Cas Default
        {
            get { return defCas; }
        }

        /// <summary>
        /// Vrací int s časem v hodinách
        /// </summary>
        /// <returns></returns>
        public int GetIntHod()
        {
            return dtCas.Hour;
        }

        /// <summary>
        /// Vrací string s časem v hodinách
        /// </summary>
        /// <returns></returns>
        public string GetStrHod()
        {
            int tmp = GetIntHod();
            string ret = tmp.ToString();

            // Pads to two digits, so 7 becomes "07". The same padding is used in GetStrMin and
            // GetStrSec.
            if (tmp < 10)
            {
                ret = "0" + ret;
            }

            return ret;
        }

        /// <summary>
        /// Vrací int s časem v minutách
        /// </summary>
        /// <returns></returns>
        public int GetIntMin()
        {
            return dtCas.Minute;
        }

        /// <summary>
        /// Vrací string s časem v minutách
        /// </summary>
        /// <returns></returns>
        public string GetStrMin()
        {
            int tmp = GetIntMin();
            string ret = tmp.ToString();

            if (tmp < 10)
            {
                ret = "0" + ret;
            }

            return ret;
        }

        /// <summary>
        /// Vrací int s časem v sekundách
        /// </summary>
        /// <returns></returns>
        public int GetIntSec()
        {
            return dtCas.Second;
        }

        /// <summary>
        /// Vrací string s časem v sekundách
        /// </summary>
        /// <returns></returns>
        public string GetStrSec()
        {
            int tmp = GetIntSec();
            string ret = tmp.ToString();

            if (tmp < 10)
            {
                ret = "0" + ret;
            }

            return ret;
        }

        /// <summary>
        /// Získá rozdíl mezi dvěmi časy...v celých sekundách
        /// </summary>
        /// <param name="cas1"></param>
        /// <param name="cas2"></param>
        /// <returns></returns>
        public static int Rozdil(Cas cas1, Cas cas2)
        {
            // A null cas2 gives 0 instead of throwing.
            if (cas2 == null)
            {
                return 0;
            }

            // Seconds since midnight, in the range 0..86399. For example, 01:02:03 gives 3723.
            int tmp1 = cas1.GetIntHod() * 3600 + cas1.GetIntMin() * 60 + cas1.GetIntSec();
            int tmp2 = cas2.GetIntHod() * 3600 + cas2.GetIntMin() * 60 + cas2.GetIntSec();

            if (tmp1 >= tmp2)
            {
                return tmp1 - tmp2;
            }
            else
            {
                // Measures forward from cas2 to cas1, so the result is always 0..86399 and the
                // argument order matters. For example, cas1 00:10:00 (600) and cas2 23:50:00
                // (85800) give 600 - 85800 + 86400 = 1200 s.
                return tmp1 - tmp2 + 86400; // přechod přes půlnoc
            }
        }

		/// <summary>
		/// Metoda pro jednoduchou kontrolu času
		/// </summary>
		/// <param name="cas"></param>
		/// <returns></returns>
		public static bool IsCas(string cas)
		{
			return DateTime.TryParse(cas, out _);
		}
		
        /// <summary>
        /// Metoda zjistuje, zdali jsou objekty stejné
        /// </summary>
        /// <param name="cas1"></param>
        /// <param name="cas2"></param>
        /// <returns>vrací true, pokud jsou čas v hodinách, čas v minutách a čas v sekundách stejné</returns>
        public static bool Equals(Cas cas1, Cas cas2)
        {
            // Only the time of day is compared, so Cas("default") equals Cas(0, 0, 0).
            if (cas1.dtCas.TimeOfDay.Equals(cas2.dtCas.TimeOfDay))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Přičte ke stávajícímu času kladný počet minut
        /// </summary>
        /// <param name="cas">Cas, ke kterému se přičítá</param>
        /// <param name="pM">Počet minut, které se přičtou</param>
        /// <returns>Cas vstupní plus pM minut</returns>
        public static Cas PlusMin(Cas cas, int pM)
        {
            if (pM < 0)
            {
                throw new PraceSDatovymiObjektyException("Požadováno přičtení záporného počtu minut: " + pM.ToString());
            }
            // Capping pM at 60 keeps min + pM at 119 or less, so one subtraction of 60 and one
            // hour step are always enough.
            if (pM > 60)
            {
                throw new PraceSDatovymiObjektyException("Požadováno přičtení nekorekního počtu minut: " + pM.ToString());
            }

            int hod = cas.GetIntHod();
            int min = cas.GetIntMin();
            int sec = cas.GetIntSec();

            min += pM;

            if (min >= 60)
            {
                min -= 60;
                hod++;
            }
            // hod can reach at most 24 here. For example, 23:45:10 plus 30 gives 00:15:10, and
            // seconds stay unchanged.
            if (hod >= 24)
            {
                hod = 0;
            }

            return new Cas(hod, min, sec);
        }

        /// <summary>
        /// Odečítá čas c2 od času c1
        /// Není to komutativní !
        /// Pokud c2 > c1 -> vrací rozdíl jako by byl časový okruh 24hod
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static Cas operator -(Cas c1, Cas c2)
        {
            // c2 is always under one day, so the result lands on this date or the day before.
            // Keeping only the time part wraps it modulo 24 h. For example, 01:00:00 - 02:30:00 =
            // 22:30:00.
            DateTime odecitany = new DateTime(1415, 7, 6, c1.GetIntHod(), c1.GetIntMin(), c1.GetIntSec());
            TimeSpan odecitajici = new TimeSpan(c2.GetIntHod(), c2.GetIntMin(), c2.GetIntSec());
            DateTime vysledek = odecitany - odecitajici;

            return new Cas(vysledek.Hour, vysledek.Minute, vysledek.Second);
        }

        /// <summary>
        /// Sčítá časy c1 a c2
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static Cas operator +(Cas c1, Cas c2)
        {
            // Wraps past midnight the same way. For example, 23:00:00 + 02:00:00 = 01:00:00.
            DateTime scitany = new DateTime(1415, 7, 6, c1.GetIntHod(), c1.GetIntMin(), c1.GetIntSec());
            TimeSpan scitajici = new TimeSpan(c2.GetIntHod(), c2.GetIntMin(), c2.GetIntSec());
            DateTime vysledek = scitany + scitajici;

            return new Cas(vysledek.Hour, vysledek.Minute, vysledek.Second);
        }

        /// <summary>
        /// Porovnává jestli agr1 nastane před agr2 (v rámci dne)
        /// </summary>
        /// <param name="c1">agr1</param>
        /// <param name="c2">agr2</param>
        /// <returns></returns>
        public static bool operator <(Cas c1, Cas c2)
        {
            return c1.dtCas.TimeOfDay < c2.dtCas.TimeOfDay;
        }

        /// <summary>
        /// Porovnává jestli agr1 nastane po agr2
        /// </summary>
        /// <param name="c1">agr1</param>
        /// <param name="c2">agr2</param>
        /// <returns></returns>
        public static bool operator >(Cas c1, Cas c2)
        {
            return c1.dtCas.TimeOfDay > c2.dtCas.TimeOfDay;
        }

        /// <summary>
        /// Vrací čas ve formátu hh:mm:ss
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Always eight characters, for example 09:05:00.
            return GetStrHod() + ":" + GetStrMin() + ":" + GetStrSec();
        }
    }

}
