/*
 * Reads train timetables and route data from XML files into the shared DataHolder and
 * OptimalizatorData singletons, and also provides whole-file text reading and writing and
 * file-dialog helpers. Train loading runs through ReadZnovuVlaky. It keeps the raw text and
 * optionally validates the file. It then collects validity periods and has the user pick a period
 * and a train group in forms. Finally it reads that group's train numbers and variants and parses
 * each matching train with ZpracujVlak and ZpracujZastaveniVlaku. ReadJinakVlak re-reads one
 * loaded train and swaps it into the list, while ReadTrasyAHrany validates the route file against
 * a schema and then reads routes before edges. Each XML parsing pass opens its own forward-only
 * XmlTextReader, rejects oversized files first and closes the reader in a finally block;
 * validation uses a separate reader without that size check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;   //pro OpenFileDialog
using System.Xml;   //pro validaci XmlDocument
using System.Xml.Schema;  //pro validaci XmlDocument
using System.Security.Cryptography;   //pro kontrolu hashe aby se nedajakého nechtěla editovat

namespace KonvertorProAvv
{
	/// <summary>
	/// načíta resp. ukládá informace ze/do XML souborů
	/// </summary>
	public sealed class DataReaderWritter
	{
        //Textové kódování v textovém souboru pro reader
        static System.Text.Encoding KODOVANI_TEXTU_CTENI = System.Text.Encoding.UTF8;
        /// <summary>
        /// This encoding writes any character outside the 7-bit ASCII range as '?'. Text read as
        /// UTF-8 and written back therefore loses such characters, which is why reading and writing
        /// use different encodings here.
        /// </summary>
        static System.Text.Encoding KODOVANI_TEXTU_ZAPIS = System.Text.Encoding.ASCII;  //je nastaveno proto aby závorky v souboru byly vždy zapsány stejně

        //velikost souboru je limitována kvuli pameti
        private const long MAX_DELKA_PRO_NACTENI = 104857600;   //Byte => 100 MB

        /// <summary>
        /// Lazily created single instance. The raw file texts and progress events live on it, so
        /// every caller of Instance shares them, and the last load replaces the stored texts.
        /// </summary>
        private static DataReaderWritter instance;
		//singleton
		public static DataReaderWritter Instance
		{
			get
			{
				// The object is created on the first access, and every later access returns that
				// same object.
				if(instance == null)
				{
					instance = new DataReaderWritter();
				}
				return instance;
			}
		}
		/// <summary>
		/// The constructor is private, so the only instance comes from the Instance property.
		/// </summary>
		private DataReaderWritter()
		{
		}

        //event který pomůže k aktualizaci ProgresBaru při čtení vlaků
        public event ProgresBarInitHandler progresBarNacitaniInit;
        /// <summary>
        /// progresBarNacitaniInit is raised once with the number of requested trains before
        /// ReadVlaky starts. progresBarNacitaniKrok is raised once per requested train element that
        /// produced at least one Vlak. The number of steps can therefore stay below the initial
        /// count when trains are missing, have no route or are ignored by the user.
        /// </summary>
        public event ProgresBarKrokHandler progresBarNacitaniKrok;

        //text souborů
        private string strTrasy = "";
        private string strVlaky = "";
        /// <summary>
        /// These properties expose the raw file texts read by ReadAsString, kept apart from the
        /// parsed objects so the original content stays available after parsing.
        /// </summary>
        public string TextSouboruTras { get { return strTrasy; } }
        public string TextSouboruVlaku { get { return strVlaky; } }

        private bool mimoradnostiPriNacteniVlaku = false;
        private string mimoradnostiVlaky = "";
        public bool BylyMimoradnosti { get { return mimoradnostiPriNacteniVlaku; } }
        public string MimoradnostiVlaky { get { return mimoradnostiVlaky; } }

        #region ReadVlaky

        /// <summary>
        /// Metoda urcena pro prvni spusteni programu nebo pri nove nacteni ze souboru (resetu)
        /// </summary>
        public DialogResult ReadZnovuVlaky(string cestaData, string cestaDefinice, System.Xml.ValidationType typDefinice)
        {
            // Results flow through the DataHolder singleton: the selection forms leave their
            // choice there, and parsed trains are appended to its ListVlaku. The return value
            // tells how far the load got. No means nothing usable was found, Abort means the user
            // closed a selection without choosing, Ignore means some requested trains were
            // missing, and OK means all of them were read.
            Logovani log = Logovani.Instance;
            DataHolder data = DataHolder.Instance;

            //nacteni souboru jako celek => kvuli zapamatovani textu (text se necte jen primo pro konvertor)
            strVlaky = "";
            // The text was cleared on the line before, so when this read throws (missing file,
            // file over the size limit) TextSouboruVlaku ends up empty instead of still holding
            // the previous file's text.
            strVlaky = ReadAsString(cestaData);
            log.PridejZpravu("Načtení souboru vlaků jako text bylo úspěšné");

            // Validation is skipped for ValidationType.None. Otherwise ValidaceXml throws
            // XmlException on the first validation event, so the method ends with that exception
            // rather than with a DialogResult, and no train is added.
            if(typDefinice != System.Xml.ValidationType.None)
            {
                ValidaceXml(cestaData, cestaDefinice, typDefinice);
                log.PridejZpravu("XML soubor vlaků je validní");
            }

            //zjisti jaky je dany jizdni rad
            System.Collections.ArrayList pl = this.ReadPlatnostiRadu(cestaData);
            // pl holds one CasovaPlatnost per JizdniRad element in document order. An empty list
            // means the file parsed but contained no timetable, which is reported as No rather
            // than as an error.
            if(pl.Count < 1)
            {
                log.PridejZpravu("V souboru není ani jeden jízdní řád");
                return DialogResult.No;  //soubor se sice nacetl, ale v nem nebylo najito nic
            }
                    
            // The form is shown modally with the collected periods. The chosen period is then read
            // back from DataHolder.DatumPlatnostiDat, and a null value there is taken as the user
            // declining to choose.
            FormVyberCasPlatnost fVP = new FormVyberCasPlatnost(pl);
            fVP.ShowDialog();

            //ulozi do DataHolder
            if(data.DatumPlatnostiDat == null)
            {
                log.PridejZpravu("Uživatel nevybral jízdní řád");
                return DialogResult.Abort;  //nechtel vubec vybrat platnost radu
            }
            log.PridejZpravu("Uživatel vybral jízdní řád platný:" + data.DatumPlatnostiDat.ToString());

            //zkusi nacist dostupne skupiny vlaku
            System.Collections.ArrayList id, jmena;
            // Fills two parallel lists with the id and name attributes of every train group inside
            // the chosen timetable. Index j of id belongs to index j of jmena, and a missing
            // attribute is stored as null.
            this.ReadSkupinyVlaku(cestaData, data.DatumPlatnostiDat, out id, out jmena);
            if(id.Count < 1)
            {
                log.PridejZpravu("Nenalezena jediná skupina vlaků");
                return DialogResult.No;
            }

            log.PridejZpravu("Nalezeny tyto skupiny vlaků:");
            for(int j = 0; j < id.Count && j < jmena.Count; j++)
            {
                log.PridejZpravu("id: " + id[j] + ", jmeno: " + jmena[j]);  //id a nazev naleznech skupin vlaku
            }

            //vybrat skupinu vlaku
            FormVyberSkupinuVlaku fVS = new FormVyberSkupinuVlaku(id, jmena);
            // The group is selected in a modal dialog. As with the period, the result is read back
            // from DataHolder, and a null PozadIdSkupinyVlaku or PozadJmenoSkupinyVlaku counts as
            // no choice.
            fVS.ShowDialog();
            
            if(data.PozadIdSkupinyVlaku == null || data.PozadJmenoSkupinyVlaku == null)
            {
                log.PridejZpravu("Uživatel nevybral skupinu vlaků");
                return DialogResult.Abort;  //nechtel vubec vybrat skupinu vlaku
            }

            //** Kontrola, zda se ze skupiny vlaku da vubec neco nacist 
            //1) existuje takova skupina
            //   && je nejake cislo vlaku v ni definovano

            IList<int> varianty;
            // Returns the train numbers listed in the chosen group and, through varianty, a
            // parallel list with the requested variant for each number (-1 when none is usable).
            // An empty result covers both a group that was not found and a group with no trains in
            // it.
            IList<int> vlaky = this.ReadVlakyZeSkupiny(cestaData, data.PozadIdSkupinyVlaku, data.PozadJmenoSkupinyVlaku, data.DatumPlatnostiDat, out varianty);
            if(vlaky.Count < 1)
            {
                log.PridejZpravu("Vlaky nebyly načteny ze skupiny id: " + data.PozadIdSkupinyVlaku + " a name: " + data.PozadJmenoSkupinyVlaku +
                    " z jízdního řádu s platností: " + data.DatumPlatnostiDat.ToString() + "protože skupina buď nebyla nalezena,"
                    + " nebo v ní není ani jeden vlak");
                return DialogResult.No;  //nenasla se skupina a vlaky
            }

            //otevre progresBar
            if(progresBarNacitaniInit != null) { progresBarNacitaniInit(vlaky.Count); }   //vystup na progresbar

            //2) je mozne nacist neco v daty v definovanem daty => proti jizdnimu radu bez skupiny vlaku
            IList<Vlak> nactene = this.ReadVlaky(cestaData, data.DatumPlatnostiDat, vlaky, varianty);
            // ReadVlaky can return more Vlak objects than requested numbers, because the variant
            // dialog may give several trains for one number. It returns fewer when trains are
            // missing or ignored. All of them are appended after any trains already in ListVlaku,
            // since the list is not cleared here.
            for(int i = 0; i < nactene.Count; i++)
            {
                data.ListVlaku.Add(nactene[i]);
            }
            log.PridejZpravu("Načteny vlaky ze skupiny id: " + data.PozadIdSkupinyVlaku + " a name: " + data.PozadJmenoSkupinyVlaku +
                    " z jízdního řádu s platností: " + data.DatumPlatnostiDat.ToString());


            //***kontrola zda se nacetly vsechny pozadovane vlaky, pokud ne - vypise vlaky co se nenasly
            IList<int> nenalezeneVlaky;
            // Trains are compared by number only, and nenalezeneVlaky gets each requested number
            // that has no Vlak among the ones just read. Example: requesting 101, 102 and 103 but
            // reading only 101 and 103 logs 102 and returns Ignore.
            if(this.VyctenyVsechnyPozadovaneVlaky(vlaky, nactene, out nenalezeneVlaky))
            {
                log.PridejZpravu("Vyčteny všechny požadované vlaky");
                log.PridejZpravu("Načteno " + nactene.Count.ToString() + " vlaků");
                return DialogResult.OK;   //vycteno vsechno OK
            }
            log.PridejZpravu("Následující vlaky byly definovány v požadované skupině vlaků, ale v datech nebyly nalezeny:");
            for(int j = 0; j < nenalezeneVlaky.Count; j++)
            {
                log.PridejZpravu(nenalezeneVlaky[j].ToString());
            }
            log.PridejZpravu("Načteno " + nactene.Count.ToString() + " vlaků");
            // Ignore marks a partial load: the trains that were found stay in ListVlaku, and the
            // missing numbers are only reported in the log.
            return DialogResult.Ignore;
        }

        /// <summary>
        /// cte vlaky pro novy vlak(y) ale bez restartu programu, jen pridani dalsich
        /// </summary>
        public DialogResult ReadJinakVlak(string cestaData, string cestaDefinice, System.Xml.ValidationType typDefinice)
        {
            // Re-reads one train that is already in DataHolder.ListVlaku from the data file and
            // swaps the new result in, leaving the rest of the list as it was.
            Logovani log = Logovani.Instance;
            DataHolder data = DataHolder.Instance;
            
            FormVyberVlaku dialog = new FormVyberVlaku(data.ListVlaku);
            VyberVariantyResault res;
            Vlak vlakPozad;
            // The dialog returns its outcome through out parameters. Any result other than ok with
            // a chosen train ends the method with Abort and leaves the list unchanged.
            dialog.ShowDialog(out res, out vlakPozad);
            if(res != VyberVariantyResault.ok || vlakPozad == null)
            {
                log.PridejZpravu("Vlak nebyl vybrán");
                return DialogResult.Abort;  //nevybral zadny vlak
            } 
            log.PridejZpravu("Byl výbrán vlak", vlakPozad);

            //ulozi a odebere stare fiktivni vlaky
            IList<int> fikt = Logovani.Instance.GetFiktivniVlaky(vlakPozad);

            // The fictitious train values are taken before anything is removed. The read then uses
            // the chosen train's own validity period and number, and the old entries are removed
            // only after at least one Vlak comes back. A failed read therefore leaves ListVlaku as
            // it was.
            IList<Vlak> vlaky = this.ReadVlak(cestaData, vlakPozad);
            if(vlaky.Count < 1)
            {
                log.PridejZpravu("Vlak nebyl vyčten");
                return DialogResult.No;
            }

            data.ListVlaku.Remove(vlakPozad);
            for(int i = 0; i < fikt.Count; i++)
            {
                // Each value from GetFiktivniVlaky is added to the chosen train's number, and the
                // sum is passed to Remove. For example, a value of 10000 with train 123 passes
                // 10123.
                data.ListVlaku.Remove(fikt[i] + vlakPozad.Cislo);
            }
            // Several Vlak objects can come back for one number when the variant dialog splits a
            // train, so each one is appended and logged separately.
            for(int i = 0; i < vlaky.Count; i++)
            {
                data.ListVlaku.Add(vlaky[i]);
                log.PridejZpravu("Vyčten vlak", vlaky[i]);
            }
            
            return DialogResult.OK;
        }

        /// <summary>
        /// Scans the whole file and builds one CasovaPlatnost from the PlatnostOd and PlatnostDo
        /// attributes of each JizdniRad element, parsed with the current culture. A missing
        /// attribute makes DateTime.Parse throw ArgumentNullException and a badly formed one throws
        /// FormatException; either exception leaves the method after the reader is closed.
        /// </summary>
        private ArrayList ReadPlatnostiRadu(string cesta)
        {
            XmlTextReader r = null;
            ArrayList pl = new ArrayList(8);
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                // The file is rejected before any parsing if it is over 104857600 bytes, which the
                // message reports as 104857600 / 1048576 = 100 MB. FileInfo.Length throws
                // FileNotFoundException for a missing file, so that error also surfaces at this
                // point.
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }

                 // XmlTextReader is forward-only, so each parsing method reopens the file for its
                 // own pass. One ReadZnovuVlaky call therefore reads the file once as text, once
                 // for validation when enabled, and four more times as XML.
                 r = new XmlTextReader(cesta);
                while(r.Read())  //cte daty soubor vlaku
				{
                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        {
                            DateTime d = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostOd));
                            DateTime dd = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostDo));
                            // Periods are added in document order, and duplicates are kept; the
                            // selection form receives them exactly as collected.
                            pl.Add(new CasovaPlatnost(d, dd));
                        }
                    }
                }
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
            return pl;
        }

        /// <summary>
        /// Collects the id and name of every SkupinaVlaku element inside each JizdniRad whose
        /// validity days match platnost. The two out lists are parallel and start empty, so a file
        /// with no match returns two empty lists.
        /// </summary>
        private void ReadSkupinyVlaku(string cesta, CasovaPlatnost platnost, out ArrayList id, out ArrayList jmena)
        {
            id = new ArrayList(1024);
            jmena = new ArrayList(1024);

            XmlReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }
                r = new XmlTextReader(cesta);

                bool ukoncit = false;
                while(r.Read() == true && ukoncit == false)  //cte daty soubor vlaku
				{
                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        {
                            DateTime d = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostOd));
                            DateTime dd = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostDo));
                            // Only the calendar day of each bound is compared, so any time of day
                            // is ignored. On a mismatch the outer loop keeps reading node by node,
                            // and the groups of that timetable are passed over because the outer
                            // loop only reacts to JizdniRad start tags.
                            if(d.Date != platnost.PlatnostOd.Date) { continue; }
                            if(dd.Date != platnost.PlatnostDo.Date) { continue; }

                            //je to ten co chci
                            while(r.Read() == true && ukoncit == false) 
                            {
                                // The inner loop consumes the matching timetable up to its own end
                                // tag, and groups are collected only inside it.
                                if(r.NodeType == System.Xml.XmlNodeType.EndElement)
                                {
                                    if(r.Name == XmlElementNamesVlaky.JizdniRad)
                                    {
                                        break;
                                    }
                                }
                                if(r.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // The outer loop goes on after a matching timetable, so two
                                    // timetables with the same validity days contribute their
                                    // groups to the same lists.
                                    if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                    {
                                        string idVlaku = r.GetAttribute(XmlAtributNamesVlaky.CisloSkupinaVlaku);
                                        string jmenoVlaku = r.GetAttribute(XmlAtributNamesVlaky.NazevSkupinaVlaku);
                                        id.Add(idVlaku);
                                        jmena.Add(jmenoVlaku);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Walks to the matching timetable and then to the SkupinaVlaku whose id and name both
        /// equal the chosen ones, returning the train numbers of its Vlak children. varianty is
        /// filled at the same time, so varianty[i] is the variant requested for the number at index
        /// i, or -1 when none is usable.
        /// </summary>
        private IList<int> ReadVlakyZeSkupiny(string cesta, string id, string name, CasovaPlatnost platnost, out IList<int> varianty)
        {
            List<int> vlaky = new List<int>(4096);
            varianty = new List<int>(4096);
            XmlReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }
                r = new XmlTextReader(cesta);

                bool ukoncit = false;
                while(r.Read() == true && ukoncit == false)  //cte daty soubor vlaku
				{
                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        {
                            DateTime d = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostOd));
                            DateTime dd = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostDo));
                            if(d.Date != platnost.PlatnostOd.Date) { continue; }
                            if(dd.Date != platnost.PlatnostDo.Date) { continue; }

                            //je to ten co chci
                            while(r.Read() == true && ukoncit == false)
                            {
                                if(r.NodeType == System.Xml.XmlNodeType.EndElement)
                                {
                                    if(r.Name == XmlElementNamesVlaky.JizdniRad)
                                    {
                                        break;
                                    }
                                }
                                if(r.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                    {
                                        string idVlaku = r.GetAttribute(XmlAtributNamesVlaky.CisloSkupinaVlaku);
                                        string jmenoVlaku = r.GetAttribute(XmlAtributNamesVlaky.NazevSkupinaVlaku);
                                        // Both attributes must match exactly with an ordinal
                                        // string comparison, so a group with the same id but a
                                        // different name is skipped.
                                        if(idVlaku != id) { continue; }
                                        if(jmenoVlaku != name) { continue; }

                                        //je to ta skupina co jsme kdysi vybrali!
                                        while(r.Read() == true && ukoncit == false)
                                        {
                                            if(r.NodeType == System.Xml.XmlNodeType.EndElement)
                                            {
                                                if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                                {
                                                    // Setting ukoncit ends all three nested loops right
                                                    // after the wanted group's end tag, so a later group
                                                    // with the same id and name is never read.
                                                    ukoncit = true;
                                                    break;
                                                }
                                            }

                                            if(r.NodeType == System.Xml.XmlNodeType.Element)
                                            {
                                                if(r.Name == XmlElementNamesVlaky.Vlak)
                                                {
                                                    //nasli jsme vlak ve skupine co je potreba az si jsme vybrali
                                                    string cisloVlaku = r.GetAttribute(XmlAtributNamesVlaky.CisloVlaku);
                                                    // A missing attribute yields null, which passes the
                                                    // String.Empty test but then fails TryParse. As a
                                                    // result, absent, empty and non-numeric values all
                                                    // become -1, and varianty keeps the same length as
                                                    // vlaky.
                                                    string varianta = r.GetAttribute(XmlElementNamesVlaky.VariantaVlaku);    //idVarianty u kteryho kdyz je jedna varianta ve skupine vlaku pak neni, kdyz je jich vic tak je pozadovany
                                                    if(varianta != String.Empty)
                                                    {
                                                        int v;
                                                        if(int.TryParse(varianta, out v) == true)
                                                        {
                                                            varianty.Add(v);
                                                        }
                                                        else
                                                        {
                                                            varianty.Add(-1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        varianty.Add(-1);
                                                    }
                                                    // int.Parse throws for a missing or non-numeric
                                                    // train number here and ends the whole read.
                                                    // ReadVlaky, by contrast, logs such trains and skips
                                                    // them.
                                                    vlaky.Add(int.Parse(cisloVlaku));
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
            return vlaky;
        }

        /// <summary>
        /// Streams the file once and turns every Vlak element of the chosen timetable whose number
        /// is in vlakyPozad into Vlak objects via ZpracujVlak, passing the variant requested for
        /// that number. Trains not in the list are skipped without parsing their content.
        /// </summary>
        private IList<Vlak> ReadVlaky(string cesta, CasovaPlatnost platnost, IList<int> vlakyPozad, IList<int> varPozad)
		{
            XmlTextReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }

                List<Vlak> vlaky = new List<Vlak>(4096);
                r = new XmlTextReader(cesta);

                // ukoncit records that the wanted timetable has been entered; the outer loop stops
                // at a JizdniRad end tag only after that has happened.
                bool ukoncit = false;
                while(r.Read() == true)
				{
                    if(r.NodeType == XmlNodeType.EndElement)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        { 
                            if(ukoncit)
                            {
                                break;
                            }
                        }
                    }
                    
                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        {
                            // Every JizdniRad element is parsed here, not only the chosen one, so
                            // a timetable with missing or malformed dates makes DateTime.Parse
                            // throw even when it would have been skipped.
                            DateTime d = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostOd));
                            DateTime dd = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostDo));
                            if(d.Date != platnost.PlatnostOd.Date) { continue; }
                            if(dd.Date != platnost.PlatnostDo.Date) { continue; }

                            //je to ten co chci
                            ukoncit = true;
                            while(r.Read() == true) 
                            {
                                if(r.NodeType == XmlNodeType.EndElement)
                                {
                                    if(r.Name == XmlElementNamesVlaky.JizdniRad)
                                    {
                                        break;
                                    }
                                }
                                if(r.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Group contents are skipped up to their end tag because they
                                    // also contain Vlak elements, namely the member list read by
                                    // ReadVlakyZeSkupiny. Without this skip those entries would be
                                    // parsed as train definitions.
                                    if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                    {
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.EndElement)
                                            {
                                                if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Obehy content is skipped in the same way. The IsEmptyElement
                                    // test matters because a self-closing element has no end tag,
                                    // and without it the skip loop would run on through the rest
                                    // of the timetable.
                                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if(r.Name == XmlElementNamesVlaky.Obehy && r.IsEmptyElement == false)
                                        {
                                            while(r.Read() == true)
                                            {
                                                if(r.NodeType == XmlNodeType.EndElement)
                                                {
                                                    if(r.Name == XmlElementNamesVlaky.Obehy)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if(r.Name == XmlElementNamesVlaky.Vlak)
                                        {
                                            string cisloVlaku = r.GetAttribute(XmlAtributNamesVlaky.CisloVlaku);
                                            // A train element without a number attribute, or with
                                            // one that is not a valid Int32, is logged and
                                            // skipped. The loop then moves on into that train's
                                            // children and ignores them unless they are
                                            // SkupinaVlaku, Obehy or Vlak elements.
                                            if(cisloVlaku == null)
                                            {
                                                Logovani.Instance.PridejZpravu("povinny parametr id vlaku chybí, ignoruje se");
                                                continue;
                                            }
                                            int cislo;
                                            if(int.TryParse(cisloVlaku, out cislo) == false)
                                            {
                                                Logovani.Instance.PridejZpravu("číslo vlaku obsahuje nepovolené znaky, nelze převést na Int32" +
                                                    "zadáno: " + cisloVlaku);
                                                continue;
                                            }

                                            //kontrola zda je dany vlak z pozadovany
                                            if(vlakyPozad.Contains(cislo) == false)
                                            {
                                                continue;
                                            }

                                            // IndexOf finds the first occurrence, so if a number
                                            // is listed twice in the group, the first entry's
                                            // variant is used. Example: vlakyPozad [5, 7] with
                                            // varPozad [2, -1] gives variant -1 for train 7.
                                            int varianta = varPozad[vlakyPozad.IndexOf(cislo)];

                                            // ZpracujVlak reads the rest of the train element and
                                            // leaves the reader on its end tag, so this loop
                                            // resumes after the train. It can return several
                                            // trains, or none when the train has no route or the
                                            // user ignored it. It throws ObsluhaAplikaceException
                                            // when the user ends loading in the variant dialog,
                                            // which ends the read.
                                            IList<Vlak> lv = this.ZpracujVlak(r, platnost, varianta);   //payload
                                            for(int i = 0; i < lv.Count; i++)
                                            {
                                                vlaky.Add(lv[i]);
                                            }
                                            // The progress step counts processed requested trains
                                            // rather than Vlak objects, so a train that produced
                                            // nothing does not advance the bar.
                                            if(lv.Count > 0 && progresBarNacitaniKrok != null)
                                            {
                                                progresBarNacitaniKrok();   //vystup na progresBar
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return vlaky;
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same traversal as ReadVlaky but for a single train: the timetable is chosen by
        /// vlakPozad's validity days, and only the Vlak element with vlakPozad's number is parsed.
        /// Variant -1 is passed, so ZpracujVlak never looks for a group-requested variant. It goes
        /// straight to the single route, to variant 100, or to the user's choice.
        /// </summary>
        private IList<Vlak> ReadVlak(string cesta, Vlak vlakPozad)
        {
            XmlTextReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }
                IList<Vlak> vlaky = new List<Vlak>(4096);
                r = new XmlTextReader(cesta);

                while(r.Read() == true)
				{
                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesVlaky.JizdniRad)
                        { 
                            DateTime d = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostOd));
                            DateTime dd = DateTime.Parse(r.GetAttribute(XmlAtributNamesVlaky.PlatnostDo));
                            if(d.Date != vlakPozad.Platnost.PlatnostOd.Date) { continue; }
                            if(dd.Date != vlakPozad.Platnost.PlatnostDo.Date) { continue; }

                            //je to ten co chci
                            while(r.Read() == true) 
                            {
                                if(r.NodeType == XmlNodeType.EndElement)
                                {
                                    if(r.Name == XmlElementNamesVlaky.JizdniRad)
                                    {
                                        break;
                                    }
                                }
                                if(r.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                    {
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.EndElement)
                                            {
                                                if(r.Name == XmlElementNamesVlaky.SkupinaVlaku)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if(r.Name == XmlElementNamesVlaky.Obehy && r.IsEmptyElement == false)
                                        {
                                            while(r.Read() == true)
                                            {
                                                if(r.NodeType == XmlNodeType.EndElement)
                                                {
                                                    if(r.Name == XmlElementNamesVlaky.Obehy)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if(r.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if(r.Name == XmlElementNamesVlaky.Vlak)
                                        {
                                            string cisloVlaku = r.GetAttribute(XmlAtributNamesVlaky.CisloVlaku);
                                            if(cisloVlaku == null)
                                            {
                                                Logovani.Instance.PridejZpravu("povinny parametr id vlaku chybí, ignoruje se");
                                                continue;
                                            }
                                            int cislo;
                                            if(int.TryParse(cisloVlaku, out cislo) == false)
                                            {
                                                Logovani.Instance.PridejZpravu("číslo vlaku obsahuje nepovolené znaky, nelze převést na Int32" +
                                                    "zadáno: " + cisloVlaku);
                                                continue;
                                            }

                                            //kontrola zda je dany vlak z pozadovany
                                            if(vlakPozad.Cislo != cislo)
                                            {
                                                continue;
                                            }

                                            // When more than one matching train element appears in
                                            // the timetable, each result replaces the previous
                                            // one, so the last one read is returned. When none
                                            // matches, the empty list created above is returned,
                                            // and ReadJinakVlak reports No.
                                            vlaky = this.ZpracujVlak(r, vlakPozad.Platnost, -1);   //payload
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return vlaky;
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
        }


        /// <summary>
        /// Called with the reader on a Vlak start tag and reads until the matching end tag. Each
        /// TrasaVlaku child becomes one ListZastaveniVlaku, stored together with the id of the most
        /// recent VariantaVlaku element in two parallel lists. At the end tag one of these routes
        /// is chosen for the single Vlak object v, or the choice is handed to VyberVarianty.
        /// </summary>
        private IList<Vlak> ZpracujVlak(XmlTextReader lReader, CasovaPlatnost platnost, int varPozad) 
		{
            //vlak
			List<Vlak> vysledek = new List<Vlak>(2);
			// The train number is read before any Read call, while the reader is still on the Vlak
			// start tag. Int32.Parse below relies on the caller having already checked that it is
			// a valid number.
			string cisloVlaku = lReader.GetAttribute(XmlAtributNamesVlaky.CisloVlaku);
			string nazevVlaku = string.Empty;
			List<ListZastaveniVlaku> listListuZastaveni = new List<ListZastaveniVlaku>(8);
			List<string> variantyListuZastaveni = new List<string>(8); //tady je ukladano cislo id varinanty (potom je to posilano do form)
			string strNazev = lReader.GetAttribute(XmlAtributNamesVlaky.NazevVlaku);
			if(strNazev != null)
			{
				nazevVlaku = strNazev;
			}

			//varianta vlaku
			ListZastaveniVlaku listZastaveni = null;
			// The variant id keeps the last value seen across routes. A later route with no new
			// VariantaVlaku before it is recorded under the previous id, and a route before any
			// VariantaVlaku keeps the initial value.
			string idVariantyVlaku = string.Empty;
            Vlak v = new Vlak(Int32.Parse(cisloVlaku), platnost, nazevVlaku);

			while(lReader.Read() == true)
			{
                if(lReader.NodeType == XmlNodeType.EndElement)
                {
                    if(lReader.Name == XmlElementNamesVlaky.Vlak)
                    {
                        // A train without any TrasaVlaku gives an empty list, so callers add
                        // nothing for it and ReadVlaky does not advance the progress bar.
                        if(listListuZastaveni.Count == 0)
                        {
                            //vlak nema zadnou trasu
                            return vysledek;
                        }
                        // With one route the selection is fixed, and a requested variant that
                        // differs is only logged; the comparison is textual, for example 2 against
                        // route id "3". listZastaveni still refers to the last list built, which
                        // here is that single route.
                        if(listListuZastaveni.Count == 1)
                        {
                            //pokud je jen jedena varianta, pak se pouzije ta
                            v.ListZastaveni = listZastaveni;
                            vysledek.Add(v);
                            if(varPozad != -1)
                            {
                                //varianta se ma liset od nalezene
                                if(varPozad.ToString() != variantyListuZastaveni[0])
                                {
                                    //vlak me definovanou pouze jednu variantu a ta se ruzni od definovane ve skupine vlaku
                                    Logovani.Instance.PridejZpravu("Vlak má definovanou pouze jednu variantu a ta se různí od požadované, definované ve skupině vlaků." +
                                        " Přesto se použila, tato zde vyčtená", v);
                                }
                            }
                            
                            return vysledek;
                        }

                        //rozbaleni do spravne verze vlaku
                        int indexOpravy = variantyListuZastaveni.IndexOf(varPozad.ToString());
                        if(varPozad != -1 && indexOpravy > -1)
                        {
                            v.ListZastaveni = listListuZastaveni[indexOpravy];
                            vysledek.Add(v);
                            Logovani.Instance.PridejZpravu("Vlak má definované vícero variant, použila se ta, která byla " +
                                "požadovaná (definovaná) ve skupině vlaků", v);
                            return vysledek;
                        }
                        
                        Logovani.Instance.PridejZpravu("Varianta nebyla specifikovaná ve skupině vlaků " +
                            "anebo taková se v datech nenalezla", v);
                       
                        //vyber varianty z XML co je id 100 = Automatická varianta vlaku (AVV)
                        indexOpravy = variantyListuZastaveni.IndexOf("100");
                        if(indexOpravy > -1)
                        {
                            v.ListZastaveni = listListuZastaveni[indexOpravy];
                            vysledek.Add(v);
                            Logovani.Instance.PridejZpravu("Varianta nebyla specifikovaná ve skupině vlaků ale vlak má" +
                                " variantu 100 (AVV), bude použita tato varianta", v);
                            return vysledek;
                        }
                        
                        //pokud nejde o AVV, pak uzivatel zvoli jinou z nabizenych variant
                        IList<Vlak> vybraneVlaky;
                        // The last resort is VyberVarianty, which compares, merges or asks the
                        // user. A false result means the user chose to end loading, and it is
                        // raised as an exception so it leaves ReadVlaky and ReadZnovuVlaky
                        // entirely. vybraneVlaky may be empty when the user chose to ignore the
                        // train.
                        if(this.VyberVarianty(v, listListuZastaveni, variantyListuZastaveni, out vybraneVlaky, platnost) == false)
						{
							throw new ObsluhaAplikaceException("Načítání dat ukončeno uživatelem u vlaku: " + v.ToString());
						}
						return vybraneVlaky;
					}
				}
				if(lReader.NodeType == XmlNodeType.Element)
				{
					// A VariantaVlaku start tag only sets the id for the routes that follow it;
					// its other content is handled by the TrasaVlaku branch.
					if(lReader.Name == XmlElementNamesVlaky.VariantaVlaku)
					{
						idVariantyVlaku = lReader.GetAttribute(XmlAtributNamesVlaky.CisloVariantyVlaku);
					}
				}
				if(lReader.NodeType == XmlNodeType.Element)
				{
					if(lReader.Name == XmlElementNamesVlaky.TrasaVlaku)
					{
						//ulozeni zaznamu o vlaku a jeho variante
						int rychlostSesitak = ZastaveniVlaku.RychlostDefault; //defaultni rychlost pro tuto stanici= z minuleho zastaveni
						// rychlostSesitak starts from ZastaveniVlaku.RychlostDefault for each
						// route and is then carried from stop to stop. A stop without its own
						// value therefore inherits the previous stop's speed within the same
						// route.
						listZastaveni = new ListZastaveniVlaku(idVariantyVlaku);
						while(lReader.Read() == true)
						{
                            if(lReader.NodeType == XmlNodeType.EndElement)
                            {
                                // The route is closed either by its own end tag or by a
                                // VariantaVlaku end tag, and the list is stored with its id at the
                                // same index in both parallel lists.
                                if(lReader.Name == XmlElementNamesVlaky.TrasaVlaku || lReader.Name == XmlElementNamesVlaky.VariantaVlaku)
                                {
                                    //ulozeni zaznamu o varinante vlaku (zde mame kompletne nactenou jednu variantu)
                                    variantyListuZastaveni.Add(idVariantyVlaku);
                                    listListuZastaveni.Add(listZastaveni);
                                    break;
                                }
                            }

                            if(lReader.NodeType == XmlNodeType.Element)
							{
								if(lReader.Name == XmlElementNamesVlaky.Stanice)
								{
                                    // IsEmptyElement is evaluated while the reader is still on the
                                    // Stanice start tag, before ZpracujZastaveniVlaku moves it
                                    // onto attributes. A null result means the stop was
                                    // temporarily invalidated and is left out, and rychlostSesitak
                                    // then keeps its previous value.
                                    ZastaveniVlaku z = this.ZpracujZastaveniVlaku(lReader, v, idVariantyVlaku, rychlostSesitak, lReader.IsEmptyElement);
                                    if(z != null)
                                    {
                                        listZastaveni.Add(z);
                                        rychlostSesitak = z.RychlostSesitak;
                                    }
									continue;
								}
							}
						}
					}
				}
			}
			// Reached only when the file ends before the train's end tag.
			return null;
		}

        /// <summary>
        /// Builds one ZastaveniVlaku from a Stanice element. Its attributes give the station
        /// number, arrival, departure and no-stop flag. For a non-empty element, child elements
        /// then add per-station data to OptimalizatorData, keyed by station, train and variant id.
        /// Returns null when the station is marked as temporarily invalidated or the file ends
        /// inside it.
        /// </summary>
        private ZastaveniVlaku ZpracujZastaveniVlaku(XmlTextReader lReader, Vlak vlak, string idVarianty, int rychSes, bool neparova)
		{
			//atributy elementu stanice
			string CisloStanice = lReader.GetAttribute(XmlAtributNamesVlaky.CisloStanice);
			string prijezd = string.Empty;
			string odjezd = string.Empty;
			bool nestavi = false;

			// Attributes are visited by index and matched by name. Only the exact StavetNe value
			// sets nestavi; any other value leaves the stop as a normal one. Arrival and departure
			// keep their initial values when absent.
			for(int i = 0; i < lReader.AttributeCount; i++)
			{
				lReader.MoveToAttribute(i);
				if(lReader.Name == XmlAtributNamesVlaky.Stavet)
				{
					if(lReader.Value == XmlHodnotyVlaky.StavetNe)
					{
						nestavi = true;
						continue;
					}
				}
				if(lReader.Name == XmlAtributNamesVlaky.Prijezd)
				{
					prijezd = lReader.Value;
					continue;
				}
				if(lReader.Name == XmlAtributNamesVlaky.Odjezd)
				{
					odjezd = lReader.Value;
					continue;
				}
			}

			// CisloStanice was read while the reader was on the element, before MoveToAttribute. A
			// missing or non-numeric station number makes Int32.Parse throw and ends the whole
			// train read.
			ZastaveniVlaku z = new ZastaveniVlaku(Stanice.CreateMavis2Format(Int32.Parse(CisloStanice)),
				new PrijezdOdjezd(prijezd, odjezd), nestavi);
            z.RychlostSesitak = rychSes;   //defaultni rychlost pro tuto stanici= z minuleho zastaveni

            // A self-closing element has no children and no end tag; reading on would consume the
            // following stations, so the stop is returned at once with the inherited speed.
            if(neparova == true)
            {
                return z; //vrati zastaveni bez dalsich ohledu, protoze je neparova
            }

			OptimalizatorData od = OptimalizatorData.Instance;
            int rychlostNeuvedena = OptimalizatorData.RYCHLOST_NEUVEDENA;
			//jeste uvnitr elementu trasa
            int jRVp = rychlostNeuvedena;  //rychlost jizdni VJEZD a predchozi rychlost
            int jRV = rychlostNeuvedena; 
            int jRO = rychlostNeuvedena; 
            int jROp = rychlostNeuvedena;
			// Reads the station's child elements until its end tag. The four speeds are evaluated
			// only at that end tag, so their order inside the station does not matter.
			while(lReader.Read() == true)
			{
                if(lReader.NodeType == XmlNodeType.EndElement)
                {
                    if(lReader.Name == XmlElementNamesVlaky.Stanice)
                    {
                        //v dany momend mam dostupne 4 jizdni rychlosti
                        bool jezdi = false;
                        bool jezdiOdj = false;
                        // Arrival pair: when one value is 160 or more and the other is either not
                        // given or also 160 or more, the station goes to AddDoPrimaVjezd and no
                        // arrival speeds are stored. Otherwise jezdi is true when either value was
                        // given. Example: jRVp 160 with jRV not given gives AddDoPrimaVjezd, while
                        // jRVp 160 with jRV 120 gives jezdi.
                        if((jRV >= 160 && jRVp == rychlostNeuvedena) || (jRVp >= 160 && jRV == rychlostNeuvedena) 
                            || (jRV >= 160 && jRVp >= 160))
                        {
                            od.AddDoPrimaVjezd(z.Stanice, vlak, idVarianty, true);
                        }
                        else
                        {
                            jezdi = jRV != rychlostNeuvedena || jRVp != rychlostNeuvedena;
                        }
                        // The departure pair follows the same rule with jROp and jRO and sets
                        // jezdiOdj instead.
                        if((jROp >= 160 && jRO == rychlostNeuvedena) || (jRO >= 160 && jROp == rychlostNeuvedena)
                            || (jROp >= 160 && jRO >= 160))
                        {
                            od.AddDoPrimaOdjezd(z.Stanice, vlak, idVarianty, true);
                        }
                        else
                        {
                            jezdiOdj = jROp != rychlostNeuvedena || jRO != rychlostNeuvedena;
                        }

                        // Only pairs that were not sent to the DoPrima lists are stored as speeds,
                        // and a pair left out is passed as RYCHLOST_NEUVEDENA. Example: arrival
                        // 100/120 and departure 160/not given produce AddDoPrimaOdjezd plus
                        // AddRychlosti with 100, 120 and two not-given values.
                        if(jezdi == true && jezdiOdj == true)
                        {
                            od.AddRychlosti(z.Stanice, vlak, idVarianty, jRVp, jRV, jROp, jRO);
                        }
                        else if(jezdi == true)
                        {
                            od.AddRychlosti(z.Stanice, vlak, idVarianty, jRVp, jRV, rychlostNeuvedena, rychlostNeuvedena);
                        }
                        else if(jezdiOdj == true)
                        {
                            od.AddRychlosti(z.Stanice, vlak, idVarianty, rychlostNeuvedena, rychlostNeuvedena, jROp, jRO);
                        }
                        return z;
                    }
                }

                if(lReader.NodeType == XmlNodeType.Element)
				{
					if(lReader.Name == XmlElementNamesVlaky.ProAvv)
					{
						// ProAvv elements without a type attribute are ignored. The value
						// attribute is parsed with int.Parse, so a missing or non-numeric value
						// throws.
						string typ = lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvTyp);
						if(typ != null)
						{
							//nacteni extra dat pro avv
							//******pro rychlost sesitko(radiovou ERTMS)
                            if(typ == XmlHodnotyVlaky.ProAvvRychlost)
							{
                                // rychSes is updated together with the stop, and the caller reads
                                // z.RychlostSesitak as the default speed for the next station.
                                rychSes = int.Parse(lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvHodnota));
                                z.RychlostSesitak = rychSes;
                                continue;
							}
							// jizdni rychlost predchozi vjezd
							if(typ == XmlHodnotyVlaky.ProAvvRychlVjezdPredchozi)
							{
                                jRVp = int.Parse(lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvHodnota));
								continue;
							}
							// jizdni rychlost vjezd
							if(typ == XmlHodnotyVlaky.ProAvvRychlVjezd)
							{
                                jRV = int.Parse(lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvHodnota));
								continue;
							}
							// jizdni rychlost predchozi odjezd
							if(typ == XmlHodnotyVlaky.ProAvvRychlOdjezdPredchozi)
							{
                                jROp = int.Parse(lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvHodnota));
								continue;
							}
							// jizdni rychlost jizda
							if(typ == XmlHodnotyVlaky.ProAvvRychlOdjezd)
							{
                                jRO = int.Parse(lReader.GetAttribute(XmlAtributNamesVlaky.ProAvvHodnota));
								continue;
							}
						}
					}
					// A DopravniOpatreni of a known type registers the station for this train
					// variant in OptimalizatorData right away, before the station is finished;
					// other types are ignored.
					if(lReader.Name == XmlElementNamesVlaky.DopravniOpatreni)
					{
						string typ = lReader.GetAttribute(XmlAtributNamesVlaky.DoprOpatreniTyp);
						if(typ == XmlHodnotyVlaky.ProAvvDodrzeniCasu)
						{
							//zajistovat povinne jizdu v casa navaznosti rucici
							od.AddDodrzeniMezilehlychCasu(z.Stanice, vlak, idVarianty, true);
							continue;
						}
						if(typ == XmlHodnotyVlaky.ProAvvZastCelem)
						{
							//zabezpecit celou soupravu
							od.AddZastaveniCelem(z.Stanice, vlak, idVarianty, true);
							continue;
						}
                        if(typ == XmlHodnotyVlaky.DocasZneplatni)
                        {
                            // Returning here leaves the rest of the Stanice element unread. The
                            // caller's route loop passes over those remaining nodes because it
                            // only reacts to Stanice start tags and route end tags.
                            // OptimalizatorData entries already added for this station stay in
                            // place.
                            return null;  //vrati a neprida tuto stanicu jako zastavenni vlaku => vlak jede bez zastaveni v dane stanici
                        }
					}
				}
			}
            // Reached only when the file ends inside the Stanice element.
            return null;
		}

        //overi zda se nacetly vsechny pozadovane vlaky
        private bool VyctenyVsechnyPozadovaneVlaky(IList<int> pozad, IList<Vlak> vyctene, out IList<int> nenalezene)
        {
            // Each requested number is searched by Cislo among the trains read. Every number
            // without a match, duplicates included, is added to nenalezene and makes the result
            // false. An empty pozad gives true with an empty list.
            nenalezene = new List<int>();
            bool vse = true;
            for(int i = 0; i < pozad.Count; i++)
            {
                bool nalezen = false; //kazde cislo posluzne zkusi
                for(int j = 0; j < vyctene.Count; j++)
                {
                    if(pozad[i] == vyctene[j].Cislo)
                    {
                        nalezen = true;
                        break;
                    }
                }
                //neni v nalezenych ale v pozadovanych
                if(nalezen == false)
                {
                    vse = false;
                    nenalezene.Add(pozad[i]);
                }
            }
            return vse;
        }
        
        //vyber odpovidajici variantu z listy
        private bool VyberVarianty(Vlak vlak, List<ListZastaveniVlaku> lListuZast, IList<string> lVariantListVlaku, out IList<Vlak> vlaky, CasovaPlatnost platnost)
        {
            // Resolves a train whose routes differ between variants and returns false only when
            // the user chose to end loading. If ListZastaveniVlaku.Equals finds all routes alike,
            // the first route is used without asking.
            vlaky = new List<Vlak>(4);
            if(ListZastaveniVlaku.Equals((IList<ListZastaveniVlaku>)lListuZast, vlak) == true)
            { 
                //pokud jsou listi zastaveni shodny, pak vrati i bez varianty (protoze jsou shodne)
                Logovani.Instance.PridejZpravu("Varianty jízdního řádu jsou shodné", vlak);
				vlak.ListZastaveni = lListuZast[0];
				vlaky.Add(vlak);
                return true;
            }
            //pokud ne, pak je treba vybrat varianty a vrati se podle vstupu od uzivatele
			Logovani.Instance.PridejZpravu("Varianty jízdního řádu nejsou shodné", vlak);
            // With automatic merging off, the user decides in FormVyberVarianty. ignorovaVlak
            // returns true with an empty vlaky, so the train is dropped but loading continues.
            if(Nastaveni.Instance.AutomatickeSlucovaniVariant == false)
            {
			    FormVyberVarianty dialogVar = new FormVyberVarianty(vlak, lVariantListVlaku, lListuZast, platnost);
                VyberVariantyResault reVar;
                IList<Vlak> sluceneVlaky;
                dialogVar.ShowDialog(out reVar, out sluceneVlaky);
			    if(reVar == VyberVariantyResault.konec)
			    {
				    return false; //uzivatel chce ukoncit nacitani
			    }
			    if(reVar == VyberVariantyResault.ignorovaVlak)
			    {
				    return true; //uzivatel chce ignorovat vlak (takze nic nevraci a to celkem pokracovat muze)
			    }
			    for(int i = 0; i < sluceneVlaky.Count; i++)
			    {
                    vlaky.Add(sluceneVlaky[i]);
			    }
                // okNadaleSlucovat switches Nastaveni.AutomatickeSlucovaniVariant on. Every later
                // train with differing variants, in this load and in later ones, is then merged
                // automatically before any dialog opens.
                if(reVar == VyberVariantyResault.okNadaleSlucovat)
                {
                    //zapne se automaticke slucovani
                    Nastaveni.Instance.AutomatickeSlucovaniVariant = true;
                }
			    return true;
            }

            //*****pokud je zaplem automatickeho slucovani
            string logInfo;
            // The automatic merge counts as successful only when SlouceniVariant reduces the
            // routes to exactly one list. That list becomes the train's route, and the merge is
            // recorded through PridejInfoSlouceniVariant.
            List<ListZastaveniVlaku> sluceneListyZastaveni = ListZastaveniVlaku.SlouceniVariant(lListuZast, vlak, out logInfo);
            if(sluceneListyZastaveni.Count == 1)
            {
                //slouceni se povedlo
                Logovani.Instance.PridejZpravu("Sloučení provedeno automaticky", vlak);
				vlak.ListZastaveni = sluceneListyZastaveni[0];
				vlaky.Add(vlak);
                Logovani.Instance.PridejInfoSlouceniVariant(vlak);
                return true;
            }
            
            Logovani.Instance.PridejZpravu("Automatické sloučení není možné, musí být provedeno uživatelem", vlak);
			// When merging fails the same dialog is shown. Its results are handled like above,
			// except that okNadaleSlucovat needs nothing extra because the setting is already on.
			FormVyberVarianty dialogVari = new FormVyberVarianty(vlak, lVariantListVlaku, lListuZast, platnost);
            VyberVariantyResault reVari;
            IList<Vlak> sluceneVlaky2;
            dialogVari.ShowDialog(out reVari, out sluceneVlaky2);
			if(reVari == VyberVariantyResault.konec)
			{
				return false; //uzivatel chce ukoncit nacitani
			}
			if(reVari == VyberVariantyResault.ignorovaVlak)
			{
				return true; //uzivatel chce ignorovat vlak (takze nic nevraci a to celkem pokracovat muze)
			}
			for(int i = 0; i < sluceneVlaky2.Count; i++)
			{
                vlaky.Add(sluceneVlaky2[i]);
			}
			return true;
        }
        #endregion

        #region ReadTrasy

        /// <summary>
        /// Metoda urcena pro prvni spusteni programu nebo pri nove nacteni ze souboru (resetu)
        /// </summary>
        public void ReadTrasyAHrany(string cestaData, string cestaDefinice)
        {
            // Loads routes and their connecting edges into DataHolder.ListTras and ListHran. The
            // raw text is read first, then the schema file is read only to check that it can be
            // read and fits the size limit. Schema validation follows and throws on the first
            // problem, and parsing starts only after that, with edges read after all routes.
            Logovani log = Logovani.Instance;
            DataHolder data = DataHolder.Instance;
            ListTras tras = data.ListTras;
            ListSpojeniTras spojeni = data.ListHran;

            //nacteni souboru jako celek => kvuli zapamatovani textu (text se necte jen primo pro konvertor)
            strTrasy = "";
            strTrasy = ReadAsString(cestaData);
            log.PridejZpravu("Načtení souboru tras a hran jako text bylo úspěšné");

            // The returned text is discarded, so this call only fails for a missing, unreadable or
            // oversized definition file.
            ReadAsString(cestaDefinice);
            log.PridejZpravu("Načtení soubru XML definic jako text bylo úspěšné");
            log.PridejZpravu("Integrida souboru XML schématu je v pořádku");

            //zkontroluj integritu vuci definici
            ValidaceXml(cestaData, cestaDefinice, System.Xml.ValidationType.Schema);
            log.PridejZpravu("XML soubor tras je validní");

            //plne XmlTextReaderem
            this.ReadTrasy(tras, cestaData);
            log.PridejZpravu("Načtení tras do datových objektů proběhlo úspešně");
            this.ReadSpojeniTras(tras, spojeni, cestaData);
            log.PridejZpravu("Načtení hran do datových objektů proběhlo úspešně");
        }

        /// <summary>
        /// Reads each Trasa element. Route-level values (number, entry points, SJR numbers, note,
        /// map text and MIB/GIB/ETCS types) are collected from child elements into locals. Each
        /// Stanice or JinyBod child adds a point to the route, and per-station driving options go
        /// to OptimalizatorData. The route is added to listTras at the Trasa end tag, sorted or not
        /// according to Nastaveni.RaditTrasyPoNacteni.
        /// </summary>
        private void ReadTrasy(ListTras listTras, string cesta)
        {
            XmlReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }

                r = new XmlTextReader(cesta);
                while(r.Read() == true)
				{
					if(r.NodeType == XmlNodeType.Element)
					{
						if(r.Name == XmlElementNamesTrasy.Trasa)
						{
                            // These locals are reset for every Trasa, so values never carry over
                            // between routes; an element that is absent leaves 0 or the initial
                            // empty value.
                            int cisloTrasy = 0;
                            int vstupOd = 0;
                            int vstupDo = 0;
                            Trasa tt = null;
                            string poznamka = string.Empty;
                            int typMIB = 0;
                            int typGIB = 0;
                            int typETCS = 0;
                            List<int> SJR = new List<int>(4);
                            string mapaPopis = string.Empty;

                            while(r.Read() == true)
                            {
                                if(r.NodeType == XmlNodeType.EndElement)
                                {
                                    if(r.Name == XmlElementNamesTrasy.Trasa)
                                    {
                                        // tt is whatever Trasa.Create returned at the last
                                        // Stanice, so a route with no Stanice passes null here.
                                        listTras.Add(tt, Nastaveni.Instance.RaditTrasyPoNacteni);
                                        break;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
								{
									if(r.Name == XmlElementNamesTrasy.CisloTrasy)
									{
                                        // The repeated pattern below reads forward to the first
                                        // Text node and parses its value; whitespace between tags
                                        // arrives as Whitespace nodes, not Text, so it is skipped.
                                        // An element with no text lets the loop run past its end
                                        // tag to the next text in the file.
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.Text)
                                            {
                                                break;
                                            }
                                        }
                                        // cisloTrasy, vstupOd and vstupDo are used at each
                                        // following Stanice as the arguments of Trasa.Create.
                                        cisloTrasy = int.Parse(r.Value);
                                        continue;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
								{
									if(r.Name == XmlElementNamesTrasy.VstupniBodyOd)
									{
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.Text)
                                            {
                                                break;
                                            }
                                        }
                                        vstupOd = int.Parse(r.Value);
                                        continue;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
								{
									if(r.Name == XmlElementNamesTrasy.VstupniBodyDo)
									{
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.Text)
                                            {
                                                break;
                                            }
                                        }
                                        vstupDo = int.Parse(r.Value);
                                        continue;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
                                {
                                    if(r.Name == XmlElementNamesTrasy.CisloSJR)
                                    {
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.Text)
                                            {
                                                break;
                                            }
                                        }
                                        // CisloSJR may repeat, and each occurrence appends another
                                        // number to the list assigned to the route.
                                        SJR.Add(int.Parse(r.Value));
                                        continue;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
                                {
                                    if(r.Name == XmlElementNamesTrasy.Poznamka)
                                    {
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.Text)
                                            {
                                                break;
                                            }
                                        }
                                        poznamka = r.Value;
                                        continue;
                                    }
                                }

                                if(r.NodeType == XmlNodeType.Element)
								{
									// The map text loop also stops at an end tag, so an element
									// with no text gives an EndElement whose Value is empty. The
									// IsEmptyElement test keeps a self-closing element from
									// reading into the elements that follow it.
									if(r.Name == XmlElementNamesTrasy.BodyNaMape && r.IsEmptyElement == false)
									{
										while(r.Read() == true)
										{
											if(r.NodeType == XmlNodeType.Text || r.NodeType == XmlNodeType.EndElement)
											{
												break;
											}
										}
										mapaPopis = r.Value;
										continue;
									}
									if(r.Name == XmlElementNamesTrasy.TypNaMapeMIB)
									{
										while(r.Read() == true)
										{
											if(r.NodeType == XmlNodeType.Text)
											{
												break;
											}
										}
										typMIB = int.Parse(r.Value);
										continue;
									}
									if(r.Name == XmlElementNamesTrasy.TypNaMapeGIB)
									{
										while(r.Read() == true)
										{
											if(r.NodeType == XmlNodeType.Text)
											{
												break;
											}
										}
										typGIB = int.Parse(r.Value);
										continue;
									}
									if(r.Name == XmlElementNamesTrasy.TypNaMapeETCS)
									{
										while(r.Read() == true)
										{
											if(r.NodeType == XmlNodeType.Text)
											{
												break;
											}
										}
										typETCS = int.Parse(r.Value);
										continue;
									}
									if(r.Name == XmlElementNamesTrasy.Stanice)
									{
                                        // Trasa.Create is called at each Stanice with the number
                                        // and entry points gathered so far, and the route fields
                                        // are set on the returned object. Route-level elements
                                        // must therefore come before the first Stanice to reach
                                        // the route; values after it are applied only at the next
                                        // Stanice.
                                        tt = Trasa.Create(cisloTrasy, vstupOd, vstupDo);
                                        tt.BodyNaSZDCmape = mapaPopis;
										tt.TypNaSZDCmapeMIB = typMIB;
										tt.TypNaSZDCmapeGIB = typGIB;
										tt.TypNaSZDCmapeETCS = typETCS;
										tt.CislaSJR = SJR;
										tt.Poznamka = poznamka;
										//nasleduji stanice trasy
										//objekty k ulozeni
										int cisloStanice = 0;
										string nazevStanice = string.Empty;

										int vstupDoSmeruV = -1;		//je to vlastne na tuto krajni stanici nastaveni ve smeru trasy!
										int vstupDoProtiSmeruV = -1;

					                    bool doPrimaUvedeno = false; bool doPrimaVjezdVe = false;
                                        bool doPrimaVjezdProti = false;
                                        bool doPrimaOdjezdVe = false;
                                        bool doPrimaOdjezdProti = false;

                                        bool dodrzetMezicasyVe = false; bool dodrzetMezicasyProti = false;
                                        bool zastaveniCelemUvedeno = false;
                                        // Station-level flags and speeds are reset for each
                                        // Stanice. The Uvedeno flags record whether any related
                                        // element appeared, so OptimalizatorData is only called
                                        // for stations that set something. Whole-train stop values
                                        // start from OptimalizatorData.ZastCelemDefault and are
                                        // set to true by their elements.
                                        bool ZastaveniCelemVe = OptimalizatorData.ZastCelemDefault;bool ZastaveniCelemProti = OptimalizatorData.ZastCelemDefault;

                                        bool rychlostNavUvedena = false;
                                        int rychlost_NavVjezdVe = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavVjezdProti = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavPredchoziVjezdVe = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavPredchoziVjezdProti = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavOdjezdVe = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavOdjezdProti = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavPredchoziOdjezdVe = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        int rychlost_NavPredchoziOdjezdProti = OptimalizatorData.RYCHLOST_NEUVEDENA;
                                        // Reads the station's children until its end tag. Each
                                        // recognized child updates the locals above, and the end
                                        // tag commits the station to the route and to
                                        // OptimalizatorData.
                                        while(r.Read() == true)
                                        {
                                            if(r.NodeType == XmlNodeType.EndElement)
                                            {
                                                if(r.Name == XmlElementNamesTrasy.Stanice)
                                                {
                                                    //ulozeni Stanice a trasy+body
                                                    Stanice s;
                                                    // A station name is optional, and without it the
                                                    // factory overload without a name is used. The false
                                                    // argument distinguishes route stations from JinyBod
                                                    // points, which pass true.
                                                    if(nazevStanice != string.Empty)
                                                    {
                                                        s = Stanice.CreateAvvFormat(cisloStanice, nazevStanice, false);
                                                    }
                                                    else
                                                    {
                                                        s = Stanice.CreateAvvFormat(cisloStanice, false);
                                                    }

                                                    //dodefinovani cisla zacatku a konci cesty pokud neni dostupne v XML
                                                    if(vstupDoSmeruV == -1 && vstupDoProtiSmeruV == -1)
                                                    {
                                                        // There are four cases depending on which entry
                                                        // points are set. None gives a plain station; only
                                                        // along gives VstupniBod(n, po); only against gives
                                                        // VstupniBod(n, proti); both give one VstupniBod
                                                        // holding both. Example: VeSmeru 4 alone gives
                                                        // VstupniBod(4, po).
                                                        tt.Add(s);
                                                    }
                                                    else if(vstupDoSmeruV != -1 && vstupDoProtiSmeruV == -1)
                                                    {
                                                        VstupniBod v = new VstupniBod(vstupDoSmeruV, SmerTrasy.po);
                                                        tt.Add(s, v);
                                                    }
                                                    else if(vstupDoSmeruV == -1 && vstupDoProtiSmeruV != -1)
                                                    {
                                                        VstupniBod v = new VstupniBod(vstupDoProtiSmeruV, SmerTrasy.proti);
                                                        tt.Add(s, v);
                                                    }
                                                    else if(vstupDoSmeruV != -1 && vstupDoProtiSmeruV != -1)
                                                    {
                                                        VstupniBod v = new VstupniBod(vstupDoSmeruV, SmerTrasy.po, 
                                                                                                vstupDoProtiSmeruV, SmerTrasy.proti);
                                                        tt.Add(s, v);
                                                    }

                                                    //zde budu po kazde ulozene stanici ukladat do statickeho objektu co je definovano
                                                    OptimalizatorData o = OptimalizatorData.Instance;
                                                    
                                                    // All eight navigation speeds are passed together
                                                    // once any one of them was set; the others stay
                                                    // RYCHLOST_NEUVEDENA.
                                                    if(rychlostNavUvedena == true)   
                                                    {
                                                        o.AddRychlosti(s, tt, rychlost_NavPredchoziVjezdVe, rychlost_NavVjezdVe, 
                                                            rychlost_NavPredchoziOdjezdVe, rychlost_NavOdjezdVe,
                                                            rychlost_NavPredchoziVjezdProti, rychlost_NavVjezdProti,
                                                            rychlost_NavPredchoziOdjezdProti, rychlost_NavOdjezdProti);
                                                                             
                                                    }
                                                    // AddDoPrima receives all four direction flags once
                                                    // any of them was set, and the unset ones are false.
                                                    if(doPrimaUvedeno == true)
                                                    {
                                                        o.AddDoPrima(s, tt, doPrimaVjezdVe, doPrimaOdjezdVe,
                                                            doPrimaVjezdProti, doPrimaOdjezdProti);
                                                    }
                                                    // Intermediate time keeping is registered whenever
                                                    // either direction is set; no separate presence flag
                                                    // is needed because both start as false.
                                                    if(dodrzetMezicasyVe == true ||  dodrzetMezicasyProti == true)
                                                    {
                                                        o.AddDodrzeniMezilehlychCasu(s, tt, dodrzetMezicasyVe, dodrzetMezicasyProti);
                                                    }
                                                    // Whole-train stop options are passed with
                                                    // ZastCelemDefault for any direction that was not
                                                    // mentioned.
                                                    if(zastaveniCelemUvedeno == true)
                                                    {
                                                        o.AddZastaveniCelem(s, tt, ZastaveniCelemVe, ZastaveniCelemProti);
                                                    }
                                                    break;
                                                }
                                            }

                                            //~data o stanici
                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.CisloStanice)
												{
                                                    while(r.Read() == true)
                                                    {
                                                        if(r.NodeType == XmlNodeType.Text)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    cisloStanice = int.Parse(r.Value);
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.NazevStanice)
												{
                                                    while(r.Read() == true)
                                                    {
                                                        if(r.NodeType == XmlNodeType.Text)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    nazevStanice = r.Value;
                                                    continue;
                                                }
                                            }


                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.VstupniBod)
												{
                                                    //vstupni body ve smeru a proti smeru
                                                    while(r.Read() == true)
                                                    {
                                                        if(r.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VstupniBod)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VeSmeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                vstupDoSmeruV = int.Parse(r.Value);
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VProtismeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                vstupDoProtiSmeruV = int.Parse(r.Value);
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												// The DoPrima, intermediate-time and
												// whole-train-stop elements are presence-only: their
												// content is never read, and their appearance alone
												// sets the value to true.
												if(r.Name == XmlElementNamesTrasy.DoPrimaVjezdVe)
												{
													doPrimaVjezdVe = true;
                                                    doPrimaUvedeno = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.DoPrimaOdjezdVe)
												{
													doPrimaOdjezdVe = true;
                                                    doPrimaUvedeno = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.DoPrimaVjezdProti)
												{
													doPrimaVjezdProti = true;
                                                    doPrimaUvedeno = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.DoPrimaOdjezdProti)
												{
													doPrimaOdjezdProti = true;
                                                    doPrimaUvedeno = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.DodrzeniMezicasuVe)
												{
													dodrzetMezicasyVe = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.DodrzeniMezicasuProti)
												{
													dodrzetMezicasyProti = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
                                            {
												if(r.Name == XmlElementNamesTrasy.ZastaveniCelemVe)
												{
                                                    ZastaveniCelemVe = true;
                                                    zastaveniCelemUvedeno = true;
                                                    continue;
                                                }
                                            }
                                            if(r.NodeType == XmlNodeType.Element)
											{
												if(r.Name == XmlElementNamesTrasy.ZastaveniCelemProti)
												{
													ZastaveniCelemProti = true;
                                                    zastaveniCelemUvedeno = true;
                                                    continue;
                                                }
                                            }

                                            if(r.NodeType == XmlNodeType.Element)
                                            {
                                                if(r.Name == XmlElementNamesTrasy.RychlNavVjezd)
                                                {
                                                    // A self-closing speed block is skipped by the
                                                    // IsEmptyElement test before Read. Inside a block,
                                                    // reaching a self-closing child ends the block's
                                                    // loop at that point. Each direction value that is
                                                    // read sets rychlostNavUvedena.
                                                    while(r.IsEmptyElement == false && r.Read() == true)
                                                    {
                                                        if(r.IsEmptyElement == true)
                                                        {
                                                            break;
                                                        }
                                                        if(r.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.RychlNavVjezd)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VeSmeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavVjezdVe = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VProtismeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavVjezdProti = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                            }
                                            if(r.NodeType == XmlNodeType.Element)
                                            {
                                                if(r.Name == XmlElementNamesTrasy.RychlNavPredchoziVjezd)
                                                {
                                                    while(r.IsEmptyElement == false && r.Read() == true)
                                                    {
                                                        if(r.IsEmptyElement == true)
                                                        {
                                                            break;
                                                        }
                                                        if(r.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.RychlNavPredchoziVjezd)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VeSmeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavPredchoziVjezdVe = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VProtismeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavPredchoziVjezdProti = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                            }
                                            if(r.NodeType == XmlNodeType.Element)
                                            {
                                                if(r.Name == XmlElementNamesTrasy.RychlNavOdjezd)
                                                {
                                                    while(r.IsEmptyElement == false && r.Read() == true)
                                                    {
                                                        if(r.IsEmptyElement == true)
                                                        {
                                                            break;
                                                        }
                                                        if(r.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.RychlNavOdjezd)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VeSmeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavOdjezdVe = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VProtismeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavOdjezdProti = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                            }
                                            if(r.NodeType == XmlNodeType.Element)
                                            {
                                                if(r.Name == XmlElementNamesTrasy.RychlNavPredchoziOdjezd)
                                                {
                                                    while(r.IsEmptyElement == false && r.Read() == true)
                                                    {
                                                        if(r.IsEmptyElement == true)
                                                        {
                                                            break;
                                                        }
                                                        if(r.NodeType == XmlNodeType.EndElement)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.RychlNavPredchoziOdjezd)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VeSmeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavPredchoziOdjezdVe = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                        if(r.NodeType == XmlNodeType.Element)
                                                        {
                                                            if(r.Name == XmlElementNamesTrasy.VProtismeru)
                                                            {
                                                                while(r.Read() == true)
                                                                {
                                                                    if(r.NodeType == XmlNodeType.Text ||
                                                                        r.NodeType == XmlNodeType.EndElement)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                rychlost_NavPredchoziOdjezdProti = int.Parse(r.Value);
                                                                rychlostNavUvedena = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                        // The station loop has already consumed the Stanice end
                                        // tag, so scanning resumes with the next child of the
                                        // route.
                                        continue;
									}
                                    

                                    if(r.NodeType == XmlNodeType.Element)
                                    {
                                        // JinyBod adds a non-station point to tt with the flag
                                        // true and without entry points or driving options. It
                                        // depends on tt having been created by an earlier Stanice.
                                        if(r.Name == XmlElementNamesTrasy.JinyBod)
                                        {
                                            int cisloStanice = 0;
                                            string nazevStanice = string.Empty;
                                            while(r.Read() == true)
                                            {
                                                if(r.NodeType == XmlNodeType.EndElement)
                                                {
                                                    if(r.Name == XmlElementNamesTrasy.JinyBod)
                                                    {
                                                        //ulozeni Stanice do trasy+body
                                                        Stanice s;
                                                        if(nazevStanice != string.Empty)
                                                        {
                                                            s = Stanice.CreateAvvFormat(cisloStanice,nazevStanice, true);
                                                        }
                                                        else
                                                        {

                                                            s = Stanice.CreateAvvFormat(cisloStanice, true);
                                                        }
                                                        tt.Add(s);
                                                        break;
                                                    }
                                                }

                                                if(r.NodeType == XmlNodeType.Element)
                                                {
                                                    if(r.Name == XmlElementNamesTrasy.CisloBodu)
                                                    {
                                                        while(r.Read() == true)
                                                        {
                                                            if(r.NodeType == XmlNodeType.Text)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        cisloStanice = int.Parse(r.Value);
                                                        continue;
                                                    }
                                                }

                                                if(r.NodeType == XmlNodeType.Element)
                                                {
                                                    if(r.Name == XmlElementNamesTrasy.NazevBodu)
                                                    {
                                                        while(r.Read() == true)
                                                        {
                                                            if(r.NodeType == XmlNodeType.Text)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        nazevStanice = r.Value;
                                                        continue;
                                                    }
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                }
							}
						}
					}
                }
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Builds one SpojeniTras per Hrana element from six attributes. Route references are
        /// comma-separated triples passed to Trasa.Create, and station references are numbers
        /// passed to Stanice.CreateAvvFormat. Edges are added to DataHolder.Instance.ListHran.
        /// </summary>
        private void ReadSpojeniTras(ListTras listTras, ListSpojeniTras listSpojeni, string cesta)
        {
            XmlReader r = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI/1048576).ToString() + " MB"); }

                r = new XmlTextReader(cesta);
                while(r.Read() == true)
				{
                    if(r.NodeType == XmlNodeType.Element)
                    {
                        if(r.Name == XmlElementNamesTrasy.Hrana)
                        {
                            //vytvoreni spojeni z atributu
                            string traA = string.Empty; string traB = string.Empty;
                            string staA = string.Empty; string staB = string.Empty;
                            string naBodu = string.Empty; string zBodu = string.Empty;
                            traA = r.GetAttribute(XmlAtributNamesTrasy.ZTrasy);
                            traB = r.GetAttribute(XmlAtributNamesTrasy.NaTrasu);
                            staA = r.GetAttribute(XmlAtributNamesTrasy.ZeStanice);
                            staB = r.GetAttribute(XmlAtributNamesTrasy.NaStanici);
                            naBodu = r.GetAttribute(XmlAtributNamesTrasy.NaBod);
                            zBodu = r.GetAttribute(XmlAtributNamesTrasy.ZBodu);
                            // All six attributes must be present and non-empty; otherwise the edge
                            // is skipped without a log entry.
                            if(!(traA is null) && traA != string.Empty && !(traB is null) && traB != string.Empty
                                && !(staA is null) && staA != string.Empty && !(staB is null) && staB != string.Empty
                                && !(naBodu is null) && naBodu != string.Empty && !(zBodu is null) && zBodu != string.Empty)
                            {
                                //jde o validni pripad => vytvor pro ne
                                char[] sep = { ',' };
                                string[] tmp = traA.Split(sep);
                                // A route reference needs exactly three parts, in the order
                                // ReadTrasy uses for Trasa.Create (route number, VstupniBodyOd,
                                // VstupniBodyDo). For example, "12,1,5" gives Trasa.Create(12, 1,
                                // 5). Any other count skips the edge silently, while a non-numeric
                                // part makes int.Parse throw.
                                if(tmp.Length == 3)
                                {
                                    Trasa trA = Trasa.Create(int.Parse(tmp[0]), int.Parse(tmp[1]), int.Parse(tmp[2]));
                                    tmp = traB.Split(sep);
                                    if(tmp.Length == 3)
                                    {
                                        Trasa trB = Trasa.Create(int.Parse(tmp[0]), int.Parse(tmp[1]), int.Parse(tmp[2]));
                                        // Edge stations are created with the false flag, like
                                        // route stations in ReadTrasy, not like JinyBod points.
                                        Stanice stA = Stanice.CreateAvvFormat(Int32.Parse(staA), false);
                                        Stanice stB = Stanice.CreateAvvFormat(Int32.Parse(staB), false);
                                        int nB = Int32.Parse(naBodu); int zB = Int32.Parse(zBodu);

                                        SpojeniTras spojeni = new SpojeniTras(stA, stB, trA, trB, nB, zB, true, false);
                                        DataHolder.Instance.ListHran.Add(spojeni);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if(r != null)
                {
                    r.Close();
                }
            }
        }

        #endregion
		
		#region FileSave
		/// <summary>
		/// načte soubor jako text
		/// vrati jej soubor jako STRING
		/// </summary>
		public static String ReadAsString(string cesta)
		{
            // Reads the whole file as UTF-8 after the size check. The reader is closed before the
            // stream; closing the StreamReader already closes the stream, and a second Close on a
            // stream has no further effect.
            Stream openFileStream = null;
            TextReader reader = null;
            try
            {
                //kontrola na pristupnost
                System.IO.FileInfo fi = new System.IO.FileInfo(cesta);
                if(fi.Length > MAX_DELKA_PRO_NACTENI) { throw new CteniXmlException("Soubor " + cesta + " je příliš velký k načtení povolená velikost je "
                                                    + (MAX_DELKA_PRO_NACTENI / 1048576).ToString() + " MB"); }

                openFileStream = new FileStream(cesta, FileMode.Open, FileAccess.Read);
                reader = new StreamReader(openFileStream, KODOVANI_TEXTU_CTENI);

                return reader.ReadToEnd();
            }
            finally
            {
                if(reader != null)
                {
                    reader.Close();
                }
                if(openFileStream != null)
                {
                    openFileStream.Close();
                }
            }
		}
		/// <summary>
		/// ulozi text jako soubor
        /// nic nevraci
		/// </summary>
		public static void WriteAsString(string cesta, string ukladanyText)
		{
            // FileMode.Create creates the file or truncates an existing one, so the text fully
            // replaces the old content, written with the ASCII encoding chosen above.
            Stream openFileStream = null;
            TextWriter writer = null;
            try
            {
                openFileStream = new FileStream(cesta, FileMode.Create);
                writer = new StreamWriter(openFileStream, KODOVANI_TEXTU_ZAPIS);

                // The text reaches the disk when the writer is closed in finally, because closing
                // flushes its buffer.
                writer.Write(ukladanyText);
            }
            finally
            {
                if(writer != null)
                {
                    writer.Close();
                }
                if(openFileStream != null)
                {
                    openFileStream.Close();
                }
            }
		}
        #endregion

        #region Filedialog
        /// <summary>
        /// vrati vybrany soubor
        /// </summary>
        public static String VyberSouborKOtevreni(string nazevOkna)
		{
			// Opens a modal dialog with no filter. It returns the chosen path, or string.Empty
			// when the user cancels, so callers test for that rather than for null.
			OpenFileDialog of = new OpenFileDialog();
            of.Title = nazevOkna;

			string vysledek;	//to co vrati daný objekt
			if(of.ShowDialog() == DialogResult.OK)
			{
				vysledek = of.FileName;
			}
			else
			{
				vysledek = string.Empty;
			}
			return vysledek;
		}
        /// <summary>
        /// vrati vybrany soubor
        /// </summary>
        public static String VyberSouborKOtevreni(string nazevOkna, string pripona, string popisPripony)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Title = nazevOkna;
			// The filter text has the form description (*.ext)|*.ext, with pripona given without
			// the dot. For example, pripona xml with popis XML gives XML (*.xml)|*.xml.
			of.Filter = popisPripony + " (*." + pripona + ")|*." + pripona;
			of.FilterIndex = 1;

            string vysledek;	//to co vrati daný objekt
            if(of.ShowDialog() == DialogResult.OK)
            {
                vysledek = of.FileName;
            }
			else
			{
				vysledek = string.Empty;
			}
			return vysledek;
        }
        /// <summary>
        /// vrati vybrany soubor
        /// </summary>
		public static String VyberSouborKUlozeni(string nazevOkna, string pripona, string popisPripony)
		{
			SaveFileDialog sf = new SaveFileDialog();
			sf.Title = nazevOkna;
			sf.Filter = popisPripony + " (*." + pripona + ")|*." + pripona;
			sf.FilterIndex = 1;
			// RestoreDirectory makes the dialog put back the process's current directory after it
			// closes, so relative paths used elsewhere are not shifted by the user's browsing.
			sf.RestoreDirectory = true;

			string vysledek;	//to co vrati daný objekt
			if(sf.ShowDialog() == DialogResult.OK)
			{
				vysledek = sf.FileName;
			}
			else
			{
				vysledek = string.Empty;
			}
			return vysledek;
		}
        /// <summary>
        /// Vraci true pokud jde o prijatelny format pro zadany soubor
        /// </summary>
        public static bool PlatnaDosCesta(string cesta)
        {
            // Checks 8.3-style limits: a file name of up to 8 characters and an extension of up to
            // 4 characters including the dot, so ".xml" counts as 4. Example: C:\DATA\TRASY.XML
            // passes, while C:\DATA\TRASYNEW1.XML fails on its 9-character name.
            string jmenoSouboru = System.IO.Path.GetFileNameWithoutExtension(cesta);
            string pripona = System.IO.Path.GetExtension(cesta);
            if(jmenoSouboru.Length > 8 ||
                pripona.Length > 4)
            {
                return false;
            }
            //nakonec se zkontroluje jeste cela cesta platnost pro DOS format
            char[] znakySpatne = System.IO.Path.GetInvalidPathChars();
            // Any character from GetInvalidPathChars anywhere in the path makes the check fail.
            foreach(char c in znakySpatne)
            {
                if(cesta.Contains(c.ToString()) == true)
                {
                    return false;
                }
            }
            //delka jmena podadresaru max 8 znaku
            char[] znakyPodadres = { System.IO.Path.DirectorySeparatorChar };
            // Splitting on the directory separator puts the root first and the file name last, and
            // only the segments between them are checked. For C:\DATA\TRASY.XML that is just DATA,
            // which has 4 characters and passes.
            string[] podadresar = cesta.Split(znakyPodadres);  //cesta ve slozkach\podslozkaX\podslozkaY\podslozkaZ\pan.cs
            //id 1 = podslozkaX a tak dale az do id len() -2 poslede slovo je nazev souboru
            for(int i = 1; i < podadresar.Length - 1; i++) //cyklus je takto z dovodu ze prvnim poslutim je D: - Root dir
            {
                if(podadresar[i].Length > 8)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        //Validovani dokumentu XML pomoci DTD nebo XSD
        [Obsolete]
        private static void ValidaceXml(String dataSoubor, String schemaSoubor, ValidationType typSchematu)
		{
            // Reads the entire data file through the validating reader so every node gets checked.
            // The callback throws on the first validation event, which ends the loop and the
            // method with XmlException after both readers are closed in finally.
            XmlValidatingReader validatingReader = null;
            XmlTextReader r = null;
            try
            {
                r = new XmlTextReader(dataSoubor);
                r.WhitespaceHandling = WhitespaceHandling.None; //smaze bile znaky (mezery na zacatku nove radky)
                validatingReader = new XmlValidatingReader(r);

                ValidationEventHandler ValidationEventHandler = new ValidationEventHandler(ValidationFailedCallback);
                validatingReader.ValidationEventHandler += ValidationEventHandler;

                // For DTD, the DTD declared in the document is used and schemaSoubor is not read.
                // For Schema, the XSD file is added to the reader's schema collection. Any other
                // type leaves the reader's default ValidationType in place.
                if(typSchematu == ValidationType.DTD)
                {
                    validatingReader.ValidationType = ValidationType.DTD;
                }
                else if(typSchematu == ValidationType.Schema)
                {
                    validatingReader.ValidationType = ValidationType.Schema;
                    validatingReader.Schemas.Add("", schemaSoubor);
                }

                while(validatingReader.Read());
            }
            finally
            {
                if(validatingReader != null)
                {
                    validatingReader.Close();
                }
                if(r != null)
                {
                    r.Close();
                }
            }
        }

        //pokud si uzivatel otevre XML dokument a editoval ho, tento si toho nevsimne pri validaci jen pri kontrole hashe (relativni bezpecnost)
        private static bool KontrolaHashe(string textSouboru)
        {
            // Hashes the ASCII bytes of the text with SHA-1 and compares the Base64 form with
            // DataHolder.SHA1HashSouborDefiniceTrasy. The stored value must be produced the same
            // way, with the same encoding and Base64, for the two to match.
            Encoding enc = new ASCIIEncoding();
            byte[] data = enc.GetBytes(textSouboru);
            string hash = System.Convert.ToBase64String(SHA1.Create().ComputeHash(data));
            if(hash.Equals(DataHolder.Instance.SHA1HashSouborDefiniceTrasy) == true)
            {
                return true;    //jde o privodni a validni soubor
            }
            return false;   //nekdo urcite editoval soubor!!!
        }

        /// <summary>
        /// Every validation event reaches this callback, warnings included, because args.Severity
        /// is not examined. The message is logged and then thrown, which stops ValidaceXml at the
        /// first event.
        /// </summary>
        private static void ValidationFailedCallback(object sender, ValidationEventArgs args)
		{
			Logovani.Instance.PridejZpravu("XML soubor tras není validní - " + args.Message);
            throw new System.Xml.XmlException(args.Message);
		}
        
    }

}
