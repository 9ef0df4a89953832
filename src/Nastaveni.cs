/*
 * Keeps the application's user settings in one shared object: paths to route and train definition
 * and data files, builder switches, validation choice, window size and log length. Instance
 * creates a default-filled object on first use. Otevrit replaces it with one read from
 * settings.bin through DataContractSerializer, and Ulozit writes the current object back. Cesta
 * must be set before either call, because both open that path directly. Failures in either call
 * are written to Logovani and never thrown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace KonvertorProAvv
{
    /// <summary>
    /// With Serializable and no DataContract attribute, DataContractSerializer stores every
    /// instance field of this class, so each private field below is part of the file format.
    /// Renaming or retyping a field changes that format, and an older file that no longer matches
    /// fails to read, after which Otevrit falls back to defaults.
    /// </summary>
    [Serializable()]
    public sealed class Nastaveni
    {
        /// <summary>
        /// The shared instance and the file path are static, so they are never written into the
        /// settings file.
        /// </summary>
        [NonSerialized()]
        static Nastaveni instance;
        [NonSerialized()]
        static string cesta;

        bool zobrazovatDiagnostiku;

        string cestaTrasyDefinice;
        string cestaTrasyData;
        string cestaVlakyDefinice;
        string cestaVlakyData;
        string cestaPrekladacDoBinaru;

        //sestavovac
        bool sestavovacSestavit;
        bool sestavovacInfoProOpt;
        bool sestavovacOptimalizaceTaktove;
        bool sestavovacSPustitPreklad;
        bool sestavovacMibTrasy;
        bool sestavovacGibTrasy;
        bool sestavovacEtcsTrasy;

        bool vyberVlakuProVsechny;

        //validace definic
        int vybranaPolozkaComboTypValidace;

        Size velikostOkna;
        bool naCelouObrazovku;
        ValidationType typValidace;
        
        string idSkupinyVlaku;
        CasovaPlatnost platnostRadu;

        bool automatickeSlucVariant;

        bool zobrazovatSouborVlaku;

        int pocetZpravVLogu;

        bool sortTrasy;

        /// <summary>
        /// Private, so new objects come only from Instance and Otevrit. Defaults: window 430 by
        /// 570, 1500 log messages, building, optimisation info and MIB and GIB routes on, every
        /// other switch off, paths and group id empty, timetable validity null.
        /// </summary>
        Nastaveni()
        {
            this.zobrazovatDiagnostiku = false;
            this.cestaTrasyDefinice = string.Empty;
            this.cestaTrasyData = string.Empty;
            this.cestaVlakyDefinice = string.Empty;
            this.cestaVlakyData = string.Empty;
            this.cestaPrekladacDoBinaru = string.Empty;
            this.sestavovacSestavit = true;
            this.sestavovacInfoProOpt = true;
            this.sestavovacOptimalizaceTaktove = false;
            this.sestavovacSPustitPreklad = false;
            this.vyberVlakuProVsechny = false;
            this.vybranaPolozkaComboTypValidace = 0;
            this.velikostOkna = new Size(430, 570);
            this.naCelouObrazovku = false;
            this.typValidace = ValidationType.None;
            this.idSkupinyVlaku = string.Empty;
            this.platnostRadu = null;
            this.automatickeSlucVariant = false;
            this.zobrazovatSouborVlaku = false;
            this.pocetZpravVLogu = 1500;
            this.sortTrasy = false;
            this.sestavovacMibTrasy = true;
            this.sestavovacGibTrasy = true;
            this.sestavovacEtcsTrasy = false;
        }

        /// <summary>
        /// Builds the default object only when nothing exists yet, for example before Otevrit has
        /// run. Otevrit assigns a new object, so a reference taken earlier keeps the old values.
        /// </summary>
        public static Nastaveni Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Nastaveni();
                }
                return instance;
            }
        }

        /// <summary>
        /// Starts as ValidationType.None.
        /// </summary>
        public ValidationType TypValidaceVlaky
        {
            get { return this.typValidace; }
            set { this.typValidace = value; }
        }

        /// <summary>
        /// Write-only. It appends the file name to a folder, so "C:\App" becomes
        /// "C:\App\settings.bin".
        /// </summary>
        public static string Cesta
        {
            set { cesta = value + "\\settings.bin"; }
        }

        public bool ZobrazovatDiagnostiku
        {
            get { return this.zobrazovatDiagnostiku; }
            set { this.zobrazovatDiagnostiku = value; }
        }
        
        public string CestaTrasyDefinice
        {
            get { return this.cestaTrasyDefinice; }
            set { this.cestaTrasyDefinice = value; }
        }
        public string CestaTrasyData
        {
            get { return this.cestaTrasyData; }
            set { this.cestaTrasyData = value; }
        }
        public string CestaVlakyDefinice
        {
            get { return this.cestaVlakyDefinice; }
            set { this.cestaVlakyDefinice = value; }
        }
        
        public string CestaVlakyData
        {
            get { return this.cestaVlakyData; }
            set { this.cestaVlakyData = value; }
        }
        
        public string CestaPrekladac
        {
            get { return this.cestaPrekladacDoBinaru; }
            set { this.cestaPrekladacDoBinaru = value; }
        }

        //sestavovac
        public bool SestavovacSestavovat
        {
            get { return this.sestavovacSestavit; }
            set { this.sestavovacSestavit = value; }
        }
        public bool SestavovacInfoProOpt
        {
            get { return this.sestavovacInfoProOpt; }
            set { this.sestavovacInfoProOpt = value; }
        }
        public bool SestavovacOptimalizovatTaktove
        {
            get { return this.sestavovacOptimalizaceTaktove; }
            set { this.sestavovacOptimalizaceTaktove = value; }
        }
        public bool SestavovacSpoustetPreklad
        {
            get { return this.sestavovacSPustitPreklad; }
            set { this.sestavovacSPustitPreklad = value; }
        }

        public bool SestavovacMibTrasy
        {
            get { return this.sestavovacMibTrasy; }
            set { this.sestavovacMibTrasy = value; }
        }
        
        public bool SestavovacGibTrasy
        {
            get { return this.sestavovacGibTrasy; }
            set { this.sestavovacGibTrasy = value; }
        }
        
        public bool SestavovacEtcsTrasy
        {
            get { return this.sestavovacEtcsTrasy; }
            set { this.sestavovacEtcsTrasy = value; }
        }

        public bool VyberVlakuProVsechny
        {
            get { return this.vyberVlakuProVsechny; }
            set { this.vyberVlakuProVsechny = value; }
        }

        //valid definic
        public int VybranaPolozkaComboboxTypDefiniceVlaky
        {
            // Holds only the index of the selected combo box item, 0 by default. Nothing here
            // keeps it in step with TypValidaceVlaky.
            get { return this.vybranaPolozkaComboTypValidace; }
            set { this.vybranaPolozkaComboTypValidace = value; }
        }

        //ostatni
        public Size VelikostOkna
        {
            get { return this.velikostOkna; }
            set { this.velikostOkna = value; }
        }

        public bool NaCelouObrazovku
        {
            get { return this.naCelouObrazovku; }
            set { this.naCelouObrazovku = value; }
        }

        public string IdSKupinyVlaku
        {
            get { return this.idSkupinyVlaku; }
            set { this.idSkupinyVlaku = value; }
        }

        /// <summary>
        /// Null until something assigns it, so readers must handle a missing validity period.
        /// </summary>
        public CasovaPlatnost PlatnostJizdnihoRadu
        {
            get { return this.platnostRadu; }
            set { this.platnostRadu=value; }
        }

        public bool AutomatickeSlucovaniVariant
        {
            get { return this.automatickeSlucVariant; }
            set { this.automatickeSlucVariant = value; }
        }

        public bool ZobrazovatSouborVlaku
        {
            get { return this.zobrazovatSouborVlaku; }
            set { this.zobrazovatSouborVlaku = value; }
        }

        /// <summary>
        /// Any int is accepted, because the setter does no range check.
        /// </summary>
        public int PocetZpravVLogu
        {
            get { return this.pocetZpravVLogu; }
            set { this.pocetZpravVLogu = value; }
        }

        public bool RaditTrasyPoNacteni
        {
            get { return this.sortTrasy; }
            set { this.sortTrasy = value; }
        }

        /// <summary>
        /// Writes whatever object the static field holds at the moment of the call. FileMode.Create
        /// replaces any existing file as soon as the stream opens. Errors, such as an unset path,
        /// only reach the log, so the caller cannot tell from the call whether saving worked.
        /// </summary>
        public static void Ulozit()
        {
            Stream str = null;
            Logovani log = Logovani.Instance;
            try
            {
                str = new FileStream(cesta, FileMode.Create);
                DataContractSerializer ser = new DataContractSerializer(typeof(Nastaveni));
                ser.WriteObject(str, instance);
                log.PridejZpravu("Uložení nastavení na disk se podařilo");
            }
            catch (Exception x)
            {
                log.PridejZpravu("Uložení nastavení na disk se nepodařilo");
                log.PridejVyjimku(x);
            }
            finally
            {
                // Closing in finally releases the file handle whether or not the write succeeded.
                if (str != null)
                {
                    str.Close();
                }
            }
        }

        /// <summary>
        /// Sets the shared object from disk or, on any failure, to a fresh default object, so
        /// Instance afterwards never depends on a half-read file.
        /// </summary>
        public static void Otevrit()
        {
            Stream str = null;
            Logovani log = Logovani.Instance;
            try
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(Nastaveni));
                str = new FileStream(cesta, FileMode.Open);
                instance = (Nastaveni)ser.ReadObject(str);
                log.PridejZpravu("Načtení nastavení z disku se podařilo");
            }
            catch (FileNotFoundException x)
            {
                // A missing file gets its own log message. Any other failure, such as a missing
                // folder, a locked file or content that no longer matches this class, goes to the
                // general branch below, which also resets to defaults.
                instance = new Nastaveni();
                log.PridejZpravu("Soubor string nastavením nebyl nalezen, použije se default nastaveni");
                log.PridejVyjimku(x);
            }
            catch(Exception x)
            {
                instance = new Nastaveni();
                log.PridejZpravu("Načtení nastavení z disku se nepodařilo, použije se default");
                log.PridejVyjimku(x);
            }
            finally
            {
                if (str != null)
                {
                    str.Close();
                }
            }
        }
    }
}
