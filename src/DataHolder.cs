using System;
using System.Collections.Generic;
using System.IO;


namespace KonvertorProAvv
{
	/// <summary>
	/// Třída Singleton držící veškerá operativní data
	/// </summary>
    public sealed class DataHolder
    {
        /// <summary>
        /// Fixed value that SHA1HashSouborDefiniceTrasy returns as it is; nothing in this class
        /// computes a hash.
        /// </summary>
        private const string sha1HashSouborDefiniceTrasy = "pn+Zi0Papz6nvooskBSge+Czz7o=";
        private static DataHolder instance;

        /// <summary>
        /// Vybrané datum platnosti
        /// </summary>
        private CasovaPlatnost vybraneDatumPlatnostiDat;
        /// <summary>
        /// Zdroják jako text
        /// </summary>
        private string zdrojak;
        /// <summary>
        /// Binárka jako text
        /// </summary>
        private string binarka;
        /// <summary>
        /// Listing jako text
        /// </summary>
        private string listing;
        /// <summary>
        /// Cesta ke zdrojáku
        /// </summary>
        private string cestaZdrojak;
        /// <summary>
        /// Cesta k binárce
        /// </summary>
        private string cestaBinarka;
        /// <summary>
        /// Cesta k listingu
        /// </summary>
        private string cestaListing;
        /// <summary>
        /// Požadované ID skupiny vlaků
        /// </summary>
        private string pozadSkupVlakuId;
        /// <summary>
        /// Požadovaný název skupiny vlaků
        /// </summary>
        private string pozadSkupVlakuName;
        /// <summary>
        /// Počet načtených vlaků
        /// </summary>
        private int nactenychVlaku;
        /// <summary>
        /// List načtených vlaků
        /// </summary>
        private ListVlaku listVlaku;
        /// <summary>
        /// List načtených tras
        /// </summary>
        private ListTras listTras;
        /// <summary>
        /// List načtených hran
        /// </summary>
        private ListSpojeniTras listHran;
        /// <summary>
        /// Data využívaná pro optimalizaci
        /// </summary>
        private OptimalizatorData dataProOptimalizator;
        /// <summary>
        /// Stays null until assigned through FSwatcher, because nothing in this class creates it.
        /// </summary>
        private FileSystemWatcher watcher;
         
     

        /// <summary>
        /// The lists are created once and only ever cleared in place, so references taken from
        /// ListVlaku, ListTras and ListHran stay current.
        /// </summary>
        private DataHolder()
        {
            listVlaku = new ListVlaku();
            listTras = new ListTras();
            listHran = new ListSpojeniTras();
            dataProOptimalizator = OptimalizatorData.Instance;
        }

        /// <summary>
        /// Instance třídy Singleton
        /// </summary>
        public static DataHolder Instance
        {
            get
            {
                // Created lazily on first access; the constructor also takes the shared
                // OptimalizatorData instance.
                if (instance == null)
                {
                    instance = new DataHolder();
                }
                return instance;
            }
        }

        /// <summary>
        /// Metoda odstraní veškerá data
        /// </summary>
        public void ClearAll()
        {
            // The fields are blanked directly, bypassing the CestaZdrojak setter, so the watcher
            // keeps its directory. nactenychVlaku is not reset here either.
            Stanice.Clear();
            zdrojak = ""; binarka = ""; listing = "";
            cestaZdrojak = ""; cestaBinarka = ""; cestaListing = "";
            this.vybraneDatumPlatnostiDat = null;
            this.pozadSkupVlakuId = ""; this.pozadSkupVlakuName = "";
            listVlaku.Clear(); listTras.Clear(); listHran.Clear();
            dataProOptimalizator.ClearAll();
        }

        /// <summary>
        /// Vrací true, pokud jsou načteny vlaky i trasy
        /// </summary>
        /// <returns></returns>
        public bool IsDataNactena()
        {
            // True only when both the train list and the route list are non-empty; the edge list
            // is not checked.
            if (!listVlaku.IsClear())
                if (!listTras.IsClear())
                    return true;
            return false;
        }

        /// <summary>
        /// Metoda volaná před načítáním dat o trasách
		/// Smaže trasy, hrany a jízdní řády vlaků
        /// </summary>
        public void ClearPredNactenimTras()
        {
            // Train timetables are cleared together with the routes, but the trains themselves are
            // kept.
            listTras.Clear();
            listHran.Clear();
            dataProOptimalizator.ClearOdTras();
            listVlaku.ClearJizdniRady();
        }

        /// <summary>
        /// musí být voláno před každým načítáním VLAKŮ
        /// </summary>
        public void ClearPredNactenimVlaku()
        {
            // Also empties the Logovani train log, so it holds entries from this load only.
            listVlaku.Clear();
            dataProOptimalizator.ClearOdVlaku();
            Logovani.Instance.ClearLogMimoradnostiVlaky();
        }

        /// <summary>
        /// Metoda volaná po načtení tras
        /// </summary>
        /// <param name="nacteno">true pokud bylo načtení úspěšné</param>
        public void ClearPoNacteniTras(bool nacteno)
        {
            // Texts and paths are always dropped, whether or not loading succeeded. On failure
            // only the route, edge and optimizer route data are removed; the timetables are left
            // as they are.
            zdrojak = "";
            binarka = "";
            listing = "";
            cestaZdrojak = "";
            cestaBinarka = "";
            cestaListing = "";
            if (!nacteno)
            {
                // pokud došlo k chybě -> vše smazat
                listTras.Clear();
                listHran.Clear();
                dataProOptimalizator.ClearOdTras();
            }

        }

        /// <summary>
        /// Metoda volaná po načtení vlaků
        /// </summary>
        /// <param name="nacteno">true pokud bylo načtení úspěšné</param>
        public void ClearPoNacteniVlaku(bool nacteno)
        {
            // Same as after loading routes. On failure the train list and the optimizer's train
            // data are removed, but the Logovani train log is not cleared here.
            zdrojak = "";
            binarka = "";
            listing = "";
            cestaZdrojak = "";
            cestaBinarka = "";
            cestaListing = "";
            if (!nacteno)
            {
                // pokud došlo k chybě -> vše smazat
                listVlaku.Clear();
                dataProOptimalizator.ClearOdVlaku();
            }
           
        }


        /// <summary>
        /// musí být voláno před sestavením
        /// </summary>
        public void ClearPredSestavenim()
        {
            Logovani.Instance.ClearLogChybSestavovani();
            listVlaku.ClearJizdniRady();
            // This goes through the properties, and the empty CestaZdrojak skips watcher setup, so
            // the watch stays on the previous directory.
            this.StrZdrojak = ""; this.StrListing = ""; this.StrBinarka = "";
            this.CestaZdrojak = ""; this.CestaListing = ""; this.CestaBinarka = "";
        }

        /// <summary>
        /// metoda volaná po sestavení -> pokud sestavení selhalo, výsledky se zahodí
        /// </summary>
        public void ClearPoSestaveni(bool stav)
        {
            // On success the built texts, paths and timetables are kept.
            if (!stav)
            {
                listVlaku.ClearJizdniRady();
                StrZdrojak = ""; StrListing = ""; StrBinarka = "";
                CestaZdrojak = ""; CestaListing = ""; CestaBinarka = "";
            }


        }

        /// <summary>
        /// SHA1 hash souboru definice trasy
        /// </summary>
        public string SHA1HashSouborDefiniceTrasy
        {
            get
            {
                return DataHolder.sha1HashSouborDefiniceTrasy;
            }
        }

        /// <summary>
        /// zdroják jako text
        /// </summary>
        public string StrZdrojak
        {
            get { return this.zdrojak; }
            set { this.zdrojak = value; }
        }

        /// <summary>
        /// binárka jako text
        /// </summary>
        public string StrBinarka
        {
            get { return this.binarka; }
            set { this.binarka = value; }
        }

        /// <summary>
        /// listing jako text
        /// </summary>
        public string StrListing
        {
            get { return this.listing; }
            set { this.listing = value; }
        }

        /// <summary>
        /// cesta ke zdrojáku; nastavuje i sledování změn jeho adresáře
        /// </summary>
        public string CestaZdrojak
        {
            get { return this.cestaZdrojak; }
            set
            {
                // The path is stored before watching is attempted, so it is kept even when the
                // watch cannot be set.
                this.cestaZdrojak = value;
                // nastavení sledování změn souboru
                if (value != null)
                {
                    // An empty path leaves the watcher untouched, so blanking the path never stops
                    // or moves the watch.
                    if (!(value == String.Empty))
                    {
                        try
                        {
                            string chtityJmenoSouboru = Path.GetFileName(value);
                            // This cuts off the file name and the separator before it, e.g.
                            // "C:\data\a.txt" gives "C:\data". A bare "a.txt" makes the length
                            // negative and throws. The catch swallows this, so no watch is set.
                            string chtityAdresarJmeno = value.Substring(0, value.Length - chtityJmenoSouboru.Length - 1);
                            // The static instance is the only DataHolder ever created, so it is
                            // this object. If the watcher is null or the directory does not exist
                            // this throws, and the catch leaves watching unchanged.
                            instance.FSwatcher.Path = chtityAdresarJmeno;
                            Logovani.Instance.PridejZpravu("nová cesta pro sledování změn: " + chtityAdresarJmeno);
                            // Events are switched on only after Path has been accepted.
                            Instance.FSwatcher.EnableRaisingEvents = true;
                        }
                        catch (Exception)
                        {
                            // chyby se ignorují
                        }
                    }
                }
            }
        }

        /// <summary>
        /// cesta k binárce
        /// </summary>
        public string CestaBinarka
        {
            get { return this.cestaBinarka; }
            set { this.cestaBinarka = value; }
        }

        /// <summary>
        /// cesta k listingu
        /// </summary>
        public string CestaListing
        {
            get { return this.cestaListing; }
            set { this.cestaListing = value; }
        }

        /// <summary>
        /// vybrané datum platnosti dat
        /// </summary>
        public CasovaPlatnost DatumPlatnostiDat
        {
            get { return this.vybraneDatumPlatnostiDat; }
            set { vybraneDatumPlatnostiDat = value; }
        }

		/// <summary>
		/// požadované ID skupiny vlaků
		/// </summary>
        public string PozadIdSkupinyVlaku
        {
            get { return this.pozadSkupVlakuId; }
            set { this.pozadSkupVlakuId = value; }
        }

		/// <summary>
		/// požadovaný název skupiny vlaků
		/// </summary>
        public string PozadJmenoSkupinyVlaku
        {
            get { return this.pozadSkupVlakuName; }
            set { this.pozadSkupVlakuName = value; }
        }

		/// <summary>
		/// počet načtených vlaků
		/// </summary>
        public int NactenychVlaku
        {
            // Set by callers only; it is never derived from listVlaku, and no clear method resets
            // it.
            get { return this.nactenychVlaku; }
            set { this.nactenychVlaku = value; }
        }

		/// <summary>
		/// list načtených vlaků
		/// </summary>
        public ListVlaku ListVlaku
        {
            get { return this.listVlaku; }
        }

		/// <summary>
		/// list načtených tras
		/// </summary>
        public ListTras ListTras
        {
            get { return this.listTras; }
        }

		/// <summary>
		/// list s hranami, které spojují trasy
		/// </summary>
        public ListSpojeniTras ListHran
        {
            get { return this.listHran; }
        }

		/// <summary>
		/// sledování změn souboru se zdrojákem
		/// </summary>
        public FileSystemWatcher FSwatcher
        {
            get { return this.watcher; }
            set { watcher = value; }
        }
    }
}
