using System;

namespace KonvertorProAvv
{
    /// <summary>
    /// Vytvoří X zastavení vlaku. Neobsahuje informace o odpovídajících
    /// příjezdech navazujících vlaků.
    /// </summary>
    public sealed class ZastaveniVlaku
    {
        private readonly Stanice stanice;

        // Maximalní rychlost na stanici dle Pol. 8 SJŘ (Km/h) je v tomto případě pro příjezdy levá kolej
        private int rychlostSesitak;

        // Výchozí maximalní rychlost na stanici dle Pol. 8 SJŘ (Km/h)

        private static int rychSesitakDef;


        private readonly PrijezdOdjezd prijezdOdjezd;

        private readonly bool pouzeSmerove;
        #region Members

        public ZastaveniVlaku(Stanice stanice,
                              PrijezdOdjezd prijezdOdjezd,
                              bool pouzeSmerove)
        {
            // Only the station is checked for null. prijezdOdjezd is stored as given and is
            // dereferenced by Prijezd, Odjezd and ToString.
            if (stanice == null)
            { 
                throw new VytvareniDatovychObjektuException("Stanice nesmí být null");
            }
            this.stanice = stanice;
            this.prijezdOdjezd = prijezdOdjezd;
            this.pouzeSmerove = pouzeSmerove;
            // The value is copied from the shared default at construction time, so a later change
            // of the default does not affect existing instances.
            rychlostSesitak = RychlostDefault;
        }

        /// <summary>
        /// Creates a normal stop, with the PouzeSmerove flag set to false.
        /// </summary>
        public ZastaveniVlaku(Stanice stanice,
                              PrijezdOdjezd prijezdOdjezd)
            : this(stanice, prijezdOdjezd, false)
        { }

        #endregion

        #region Accesors

        public static int RychlostDefault
        {
            get { return rychSesitakDef; }
        }

        public Stanice Stanice
        {
            get { return stanice; }
        }
        public PrijezdOdjezd PrijezdOdjezd
        {
            get { return prijezdOdjezd; }
        }

        public Cas Prijezd
        {
            get { return PrijezdOdjezd.Prijezd; }
        }
        public Cas Odjezd
        {
            get { return PrijezdOdjezd.Odjezd; }
        }

        public bool PouzeSmerove
        {
            get { return pouzeSmerove; }
        }

        /// <summary>
        /// The setter allows the value to change after construction, and the value takes part in
        /// every Equals overload.
        /// </summary>
        public int RychlostSesitak
        {
            get { return rychlostSesitak; }
            set { rychlostSesitak = value; }
        }

        #endregion

        #region Prace s daty

        /// <summary>
        /// Porovna tyto dva vstupni datove objekty a vrati hodnotu true
        /// v pripade, ze se shoduji. V opacnem pripade vraci false.
        /// </summary>
        /// <param name="z1">Prvni vstupni datovy objekt</param>
        /// <param name="z2">Druhy vstupni datovy objekt</param>
        /// <returns>True, nebo false</returns>
        public static bool Equals(ZastaveniVlaku z1,
                                  ZastaveniVlaku z2)
        {
            // Both arguments are dereferenced without a check, so they must not be null. Speed
            // equality is exact.
            return KonvertorProAvv.Stanice.Equals(z1.Stanice, z2.Stanice)
                   && z1.RychlostSesitak == z2.RychlostSesitak
                   && KonvertorProAvv.PrijezdOdjezd.Equals(z1.PrijezdOdjezd, z2.PrijezdOdjezd)
                   && z1.PouzeSmerove == z2.PouzeSmerove;
        }

        /// <summary>
        /// This gives the same verdict as the plain overload, but it also lists the mismatching
        /// fields. Speeds must match exactly here, unlike in the optimizer overload.
        /// </summary>
        public static bool Equals(ZastaveniVlaku z1,
                         ZastaveniVlaku z2,
                         out string neshody)
        {
            neshody = "";
            bool vystup = true;
            if (!KonvertorProAvv.Stanice.Equals(z1.Stanice, z2.Stanice))
            {
                vystup = false;
                neshody = neshody + "Stanice, ";
            }
            if (z1.RychlostSesitak != z2.RychlostSesitak)
            {
                vystup = false;
                neshody = neshody + "Rychlosti dle pol.8 SJR, ";
            }
            if (!KonvertorProAvv.PrijezdOdjezd.Equals(z1.PrijezdOdjezd, z2.PrijezdOdjezd))
            {
                vystup = false;
                neshody = neshody + "Casy prijezdu a odjezdu, ";
            }
            if (z1.PouzeSmerove != z2.PouzeSmerove)
            {
                vystup = false;
                neshody = neshody + "Priznaky pro prujezd/zastaveni, ";
            }

            // Every mismatch text ends with ", ", so a length above 2 means at least one mismatch
            // and the last separator is cut off. For example, "Stanice, " becomes "Stanice.". With
            // no mismatch the result is ".".
            if (neshody.Length > 2)
            {
                neshody = neshody.Substring(0, neshody.Length - 2);
            }
            neshody = neshody + @".";
            return vystup;
        }

        /// <summary>
        /// Test na vyrovnakost dle hlediska optimalizatoru. Hodnotu RychlostSesitak prvniho objektu pripousti vyssi nez u referencniho.
        /// </summary>
        /// <param name="z1">Datovy objekt pro otestovani</param> 
        /// <param name="z2">Referencni datovy objekt</param>
        /// <param name="vlak">vlak - pro ktery tyto data testujeme</param>
        /// <param name="idVar1">ID varianty datoveho objektu 1</param>
        /// <param name="idVar2">ID varianty datoveho objektu 2</param>
        /// <param name="neshody">out parametr - vstupni parametr vraci konkretni duvod neshody na vypis do vyvoje</param>
        /// <param name="isFirst"> Jedna se o zpracovani prvni stanice (nazalezu odjezdu do rovna),</param>
        /// /// <param name="isLast"> Jedna se o zpracovani posledni stanice (nazalezu vjezdy do rovna a mezicasu),</param>
        /// <returns>true pokud po stránce optimalizační dat je zastaveni vlaku shodne, v opacnem prípade false a neco navici v parametru neshody</returns>
        public static bool Equals(ZastaveniVlaku z1,
                                  ZastaveniVlaku z2,
                                  Vlak vlak,
                                  string idVar1,
                                  string idVar2,
                                  out string neshody,
                                  bool isFirst = false,
                                  bool isLast = false)
        {
            neshody = "";
            bool vrat = true;

            // Each side is looked up with its own variant ID, so the same station and train can
            // give different optimizer records for the two variants.
            OptimalizatorData o = OptimalizatorData.Instance;

            if (!KonvertorProAvv.Stanice.Equals(z1.Stanice, z2.Stanice))
            {
                vrat = false;
                neshody = neshody + "Stanice, ";
            }
            // Only a lower speed on z1 is a mismatch, so a higher one passes. For example, 60
            // against a reference of 40 passes, while 40 against 60 fails.
            if (z1.RychlostSesitak < z2.RychlostSesitak)
            {
                vrat = false;
                neshody = neshody + "Rychlosti dle pol.8 SJR, ";
            }

            // Nejsem na prvni stanici, musim prekontrolovat vjezdy do rovna
            if (!isFirst && (o.IsDoRovnaVjezd(z1.Stanice, vlak, idVar1) != o.IsDoRovnaVjezd(z2.Stanice, vlak, idVar2)))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - vjezd do rovna, ";
            }

            // Nejsem na posledni stanici, musim prekontrolovat odjezdy do rovna
            if (!isLast && (o.IsDoRovnaOdjezd(z1.Stanice, vlak, idVar1) != o.IsDoRovnaOdjezd(z2.Stanice, vlak, idVar2)))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - odjezd do rovna, ";
            }

            // At a terminal station the comparison stops here, so times, the PouzeSmerove flag,
            // intermediate times, stopping at the head and the P1, P2, N1 and N2 speeds are never
            // compared. If both flags are set, only the station and speed checks have run.
            if (isFirst || isLast)
            {
                if (neshody.Length > 2)
                {
                    neshody = neshody.Substring(0, neshody.Length - 2);
                }
                neshody = neshody + @".";
                return vrat;
            }

            // Mezistanice - na krajnich stanicich se nasledujici testy neprovadi
            if (!KonvertorProAvv.PrijezdOdjezd.Equals(z1.PrijezdOdjezd, z2.PrijezdOdjezd))
            {
                vrat = false;
                neshody = neshody + "Casy prijezdu a odjezdu, ";
            }
            if (z1.PouzeSmerove != z2.PouzeSmerove)
            {
                vrat = false;
                neshody = neshody + "Priznaky pro prujezd/zastaveni, ";
            }


            if (o.IsDodrzeniMezicasu(z1.Stanice, vlak, idVar1) != o.IsDodrzeniMezicasu(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - dodrzeni mezicasu, ";
            }
            if (o.IsZastaveniCelem(z1.Stanice, vlak, idVar1) != o.IsZastaveniCelem(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - zastaveni celem, ";
            }
            if (o.GetP2(z1.Stanice, vlak, idVar1) != o.GetP2(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - rychlost navestidla P2, ";
            }
            if (o.GetP1(z1.Stanice, vlak, idVar1) != o.GetP1(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - rychlost navestidla P1, ";
            }
            if (o.GetN1(z1.Stanice, vlak, idVar1) != o.GetN1(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - rychlost navestidla N1, ";
            }
            if (o.GetN2(z1.Stanice, vlak, idVar1) != o.GetN2(z2.Stanice, vlak, idVar2))
            {
                vrat = false;
                neshody = neshody + "Zaznamy pro optimalizator - rychlost navestidla N2, ";
            }

            if (neshody.Length > 2)
            {
                neshody = neshody.Substring(0, neshody.Length - 2);
            }
            neshody = neshody + @".";
            return vrat;
        }

        #endregion

        #region Virtualni metody

        public override string ToString()
        {
            string prij, ods;
            // A missing arrival or departure is printed as a fixed placeholder instead of a time,
            // so the output always has the same shape.
            if (PrijezdOdjezd.MaPrijezd)
            {
                prij = Prijezd.ToString();
            }
            else
            {
                prij = "XX:XX:XX";
            }
            if (PrijezdOdjezd.MaOdjezd)
            {
                ods = Odjezd.ToString();
            }
            else
            {
                ods = "XX:XX:XX";
            }
            string vystup = Stanice.ToString() + 
                            " příjezd: " + prij + 
                            ", odjezd: " + ods + 
                            ", rychlost: " + RychlostSesitak + " km/h";
            // A true flag adds a warning suffix to the text, and a false flag returns the text
            // unchanged.
            switch (PouzeSmerove)
            {
                case true:
                    return vystup + " POUZE SMEROVA STANICE!";

                default:
                    return vystup;
            }
        }

        #endregion
    }

    public delegate void PredOperaciHandler();
    public delegate void ProvedeniOperaceHandler(bool spravne);
}
