/*
 * Controller half of MainForm. Its menu and button handlers load ListTras and ListVlaku data
 * through DataReaderWritter into the DataHolder singleton, build the selected Vlak items, format
 * them into one source text and optionally save it and run Preklad to produce a binary file. Each
 * long operation follows the same order: reset DataHolder state, raise a Pred* event so
 * subscribers lock the UI and empty their views, do the work inside try/catch, then in finally
 * refresh the log boxes and raise a completion event carrying a success flag. KontrolerInit wires
 * those events to this form, UserControlInfo, UserControlVyberVlaku and the results window, so the
 * view refresh after each operation runs through those subscriptions rather than through direct
 * calls. Nastaveni is loaded on Load and written back on FormClosing. A FileSystemWatcher shared
 * through DataHolder reports outside edits of the current source file.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
namespace KonvertorProAvv
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	//delegáty pro volání událostí jejich připojení je v KontrolerInit()
	//platnost delegátů je pouze v této třídě

    public partial class MainForm : Form
    {
        /// <summary>
        /// Handler for the Proveď button. With CheckedSestavit it builds each selected Vlak,
        /// optionally applies Sestavovac.OptimalizaceTaktu, and formats the built items into one
        /// text stored in DataHolder.StrZdrojak; with CheckedPrelozit as well, it then saves and
        /// translates that text. With only CheckedPrelozit it translates an existing pop file
        /// instead. The finally block raises SestavenRad, OptimalizovanRad and PrelozenRad in that
        /// order with the flags reached so far, also after an early return or a caught exception.
        /// </summary>
        private void ButtonSestavClick(object sender, EventArgs e)
		{
			DataHolder dh = DataHolder.Instance;
			ListVlaku vlaky = dh.ListVlaku;
			Logovani log = Logovani.Instance;
			log.PridejZpravu("\n--- Nové sestavování jízdních řádů ---");
			bool sestaveno = false;
			bool optimalizovano = false;
			bool prelozeno = false;

			// 4096 is only the initial capacity of the list; it grows past that if more Vlak items
			// build.
			IList<Vlak> vystupniVlaky = new List<Vlak>(4096);
			// DataHolder is reset before PredSestavenim is raised, so its subscribers
			// (OnPredSestavenim locks the controls and empties the result box) already see the
			// cleared state.
			dh.ClearPredSestavenim();
			if (PredSestavenim != null) PredSestavenim();
			// The check box states are read once here and held for the whole run, even while
			// Application.DoEvents below pumps messages.
			bool jenSestavit = userControlNastaveniSestavovace.CheckedSestavit;
			bool optimalizovat = userControlNastaveniSestavovace.CheckedOptimalizovat;
            bool prelozit = userControlNastaveniSestavovace.CheckedPrelozit;
            bool vypisovatInfoOptimalizaci = userControlNastaveniSestavovace.CheckedInfoProOpt;
            bool mib = userControlNastaveniSestavovace.CheckedMib;
			bool gib = userControlNastaveniSestavovace.CheckedGib;
			bool etcs = userControlNastaveniSestavovace.CheckedEtcs;

            try {

        	if(jenSestavit) {
				bool ignore = false;
        		// Selected positions are counted before the loop so that progresBarSestaveniInit
        		// receives the total before the first step. Example: five Vlak items with
        		// VybranePolozky holding 1 and 3 give selectCounter 2.
        		int selectCounter = 0;

        		for (int i = 0; i < vlaky.Count; i++)
        			if (userControlVyberVlaku1.VybranePolozky.Contains(i)) selectCounter++;
				if (progresBarSestaveniInit != null) progresBarSestaveniInit(selectCounter);
				// Indices into vlaky are matched against VybranePolozky, so the selection is by
				// position in ListVlaku, not by Vlak identity.
				for (int i = 0; i < vlaky.Count;i++) {
					if(userControlVyberVlaku1.VybranePolozky.Contains(i)) {
						Vlak vlak = vlaky[i];
						// Only a true result from SestavRad adds the Vlak to the output and
						// advances the progress bar; a false result goes to the error handling
						// below.
						if (vlak.SestavRad(mib, gib, etcs)) {
							vystupniVlaky.Add(vlak);
							if (progresBarSestaveniKrok != null) progresBarSestaveniKrok();
							// DoEvents lets the progress bar repaint inside the loop. It also
							// processes other queued input while the menus and button stay locked
							// by OnPredSestavenim.
							Application.DoEvents();
						}
						else {
							// Until the user picks Ignore, each failure opens
							// FormChybaSestaveniVlaku. Abort ends the whole run; the finally block
							// still raises the completion events, with sestaveno false. Ignore
							// suppresses further dialogs for the rest of this run. Any other
							// result skips only this Vlak.
							if(!ignore) {
								DialogResult switchstate = FormChybaSestaveniVlaku.ShowDialog(vlak);
								if(switchstate == DialogResult.Abort) {
									log.PridejZpravu("Operace ukončena uživatelem u vlaku:",vlak);
									return;
								}
								else if(switchstate == DialogResult.Ignore) {
									log.PridejZpravu("Uživatel ignoroval chybu sestavení vlaku a budouci chyby:",vlak);
									ignore = true;
								}
								else {
									log.PridejZpravu("Uživatel ignoroval chybu sestavení vlaku:",vlak);
								}
							}
							else {
								// After an earlier Ignore, failures are only logged and the loop
								// carries on.
								log.PridejZpravu("Vlak se nesestavil, při předchozí chybě si uživatel přál ignorovat chyby",vlak);
							}
						}
						
						
						
					}
				}
				// When no Vlak was built, there is no optimisation, no source text and no
				// translation, and every completion flag stays false.
				if(vystupniVlaky.Count < 1) log.PridejZpravu("Nesestaven jízdní řád ani pro jeden vlak");
				else {
					if(optimalizovat) {
						log.PridejZpravu("\nProvádění optimalizace z hlediska taktových vlaků");
						// OptimalizaceTaktu returns nothing that is used here, so any effect it
						// has reaches the formatter only through vystupniVlaky or the Vlak objects
						// in it.
						Sestavovac.OptimalizaceTaktu(vystupniVlaky);
						log.PridejZpravu("Optimalizace z hlediska taktových vlaků provedena");
						optimalizovano = true;
					}
					

					// The text is built only from the Vlak items that built, in ascending index
					// order, with the CheckedInfoProOpt flag passed to the formatter.
					string strZdrojOut = FormatterForAvv.GetCelyVyslednySoubor(vystupniVlaky,userControlNastaveniSestavovace.CheckedInfoProOpt);							
					log.PridejZpravu("\nDostupné jízdní řády přeformátovány dozdrojového souboru pro AVV");
					// StrZdrojak keeps the text as assembled. OnPoSestaveni shows it in the result
					// box, and the Vratit context menu item restores it from here.
					dh.StrZdrojak = strZdrojOut;
					// sestaveno becomes true as soon as the text exists, whether or not the later
					// save or translation succeeds.
					sestaveno = true;
					if(prelozit) {
					  // UkladaniPopu returns string.Empty when the user cancels; in that case
					  // nothing is written and prelozeno stays false.
					  string cesta = UkladaniPopu();
						 if(cesta != string.Empty) {
							DataReaderWritter.WriteAsString(cesta, strZdrojOut);
							// CestaZdrojak is set before the binary path is chosen.
							// PrekladDoBinaru validates it again and overwrites both CestaZdrojak
							// and CestaBinarka with its own result.
							dh.CestaZdrojak = cesta;

							string vystup = DataReaderWritter.VyberSouborKUlozeni("Vyberte cestu k výslednému binárnímu souboru.","bin","binární soubor");
							if ( PrekladDoBinaru(dh.CestaZdrojak, vystup))
							{
								log.PridejZpravu("Právě vytvořený zdrojový soubor byl přeložen");
								prelozeno = true;
							}
							else
							{
								log.PridejZpravu("Právě vytvořený zdrojový soubor nebyl přeložen");
								prelozeno = false;
							}
						}						
					}
				}
				
				
			}
			else if(!jenSestavit & prelozit) {
                // Translate-only mode: no Vlak is built, and the user picks an existing pop file
                // and a target path. A cancelled dialog yields an empty string, which falls
                // through to the warnings in PrekladDoBinaru. The & above is non-short-circuit,
                // but both operands are plain bools, so it acts like &&. When neither check box is
                // set, nothing runs and all three events report false.
                string vstup = DataReaderWritter.VyberSouborKOtevreni("Vyberte dříve sestavený zdrojový soubor pro compiler", "pop", "zdrojový soubor pro compiler");
                string vystup = DataReaderWritter.VyberSouborKUlozeni("Vyberte cestu k výslednému binárnímu souboru.", "bin", "binární soubor");

				prelozeno = PrekladDoBinaru(vstup, vystup);
				
			}
           

   		}
			catch (System.IO.FileNotFoundException exSestaveni) {
				// A missing file opens FormNastaveniCest modally so the user can correct the
				// configured paths; the build is not retried after the dialog closes.
				log.PridejVyjimku(exSestaveni);
				MessageBox.Show(exSestaveni.Message,"Chyba v nastavení cest, nastavte správně cesty k souborům pokuste se znovu načíst data",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
    		}
			catch(System.IO.DirectoryNotFoundException exSestaveni) {
				// Same handling for a missing folder as for a missing file.
				log.PridejVyjimku(exSestaveni);
				MessageBox.Show(exSestaveni.Message,"Chyba v nastavení cest, nastavte správně cesty k souborům pokuste se znovu načíst data",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
            catch (SestavovacJizdnihoRaduException secex) {
            	// Build errors are caught before the general handler; the message box shows the
            	// message, and PridejVyjimku puts the full details into the exceptions view.
            	log.PridejVyjimku(secex);
            	MessageBox.Show(secex.Message,"Podrobnosti jsou v diagnostice", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            catch(Exception exSestaveni) {
            	log.PridejVyjimku(exSestaveni);
            	MessageBox.Show(exSestaveni.Message,"Nespecifikovaná chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
			finally {
				// The log boxes are refreshed only here, so messages logged during the run appear
				// once the handler finishes.
				richTextBoxLog.Text = log.ToString();
               richTextBoxVyjimky.Text = log.VypisVyjimek();
				// The events fire with the flags reached so far. An Abort, a cancelled save or an
				// exception leaves the later flags false. Subscribers such as OnPoSestaveni unlock
				// the UI on every path.
				if(SestavenRad != null) SestavenRad(sestaveno);
				if(OptimalizovanRad != null) OptimalizovanRad(optimalizovano);
				if(PrelozenRad != null) PrelozenRad(prelozeno);
			}
		}
		
		/// <summary>
		/// Reloads the route data from the paths in Nastaveni. DataHolder is reset and
		/// PredNactenimTras raised (locking the menus and emptying the route views) before reading.
		/// In finally, ClearPoNacteniTras and NactenaDataTras receive uspesne, so the UI is
		/// unlocked and refreshed even after an error.
		/// </summary>
		private	void NacistPouzeSoborTrasToolStripMenuItemClick(object sender, EventArgs e) {
			Nastaveni set = Nastaveni.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			log.PridejZpravu("\n--- Nové načtení tras ---");
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			bool uspesne = false;
			dh.ClearPredNactenimTras();
			if(PredNactenimTras != null) PredNactenimTras();
			try {
				
				// ReadTrasyAHrany returns nothing. The check that follows and the later printing
				// read their input from dh.ListTras and dh.ListHran.
				dataVstup.ReadTrasyAHrany(set.CestaTrasyData,set.CestaTrasyDefinice);
				log.PridejZpravu("Operace načtení tras a hran kompletní");

                //zkontrolujeme data tras a chybu zobrazíme hned
                if (KontrolaDat.Kontrola(dh.ListTras, out string spatnaData))
                {
                    log.PridejZpravu("Kontrola načtených dat tras proběhla v pořádku");
                }
                else
                {
                    // A failed check only warns. The user sees the KontrolaDat text and either
                    // answers Yes, which keeps the data and lets uspesne become true, or No, which
                    // returns with uspesne still false so that finally reports the load as failed.
                    log.PridejZpravu("Kontrola načtených dat tras neproběhla v pořádku");
                    // The answer is stored in the form's DialogResult property and compared on the
                    // next line.
                    DialogResult = MessageBox.Show(spatnaData, "Neprošla kontrola načtených tras, zpracování se nemusí podařit, nebo může dát chybný výsledek. Pokračovat?", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (DialogResult == DialogResult.No) return;
                }
                // uspesne is set only after both the read and the check have passed, so any
                // exception caught below leaves it false.
                uspesne = true;

			}
			catch(CteniXmlException ciex) {
				// Data errors show the message plus a second box about contacting the data owner;
				// they do not open the path settings.
				log.PridejVyjimku(ciex);
				MessageBox.Show(ciex.Message,CteniXmlException.NazevChyby,MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch (XmlException xmlex) {
				log.PridejVyjimku(xmlex);
				MessageBox.Show(xmlex.Message,"Chyba ve struktuře XML souboru",MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}

            catch (FileNotFoundException fnfex) {
				// Path problems, that is a missing file, a missing folder or an ArgumentException,
				// open FormNastaveniCest modally; the load is not repeated afterwards.
				log.PridejVyjimku(fnfex);
				MessageBox.Show(fnfex.Message,"Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(DirectoryNotFoundException dnfex) {
				log.PridejVyjimku(dnfex);
				MessageBox.Show(dnfex.Message,"Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ArgumentOutOfRangeException argoor) {
				// Catch clauses are tried top to bottom, and ArgumentOutOfRangeException derives
				// from ArgumentException, so it has to come first or the compiler rejects the
				// later clause.
				log.PridejVyjimku(argoor);
				MessageBox.Show(argoor.Message, "Chyba v aplikaci", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(ArgumentException argex) {
				log.PridejVyjimku(argex);
				MessageBox.Show(argex.Message,"Zkontrolujte nastavení cest",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ObsluhaAplikaceException oaex) {
				log.PridejVyjimku(oaex);
				MessageBox.Show(oaex.Message,"Výjimka ovládání aplikace", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception ex) {
				log.PridejVyjimku(ex);
				MessageBox.Show(ex.Message,"Nespecifikovaná chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				// ClearPoNacteniTras runs first, so DataHolder is in its final state when the
				// NactenaDataTras subscribers read it; they run in subscription order:
				// UserControlInfo, the results window, then OnPoNacteniTras.
				dh.ClearPoNacteniTras(uspesne);
				if(NactenaDataTras != null) NactenaDataTras(uspesne);
				richTextBoxLog.Text = log.ToString();
                richTextBoxVyjimky.Text = log.VypisVyjimek();
				if(uspesne == false) {
					log.PridejZpravu("Načítání tras selhalo");
					MessageBox.Show("Vstupní soubor nebyl správně zpracován,\nzobrazeny zůstavají výsledky zminulého zpracování a\ndata, která se podařilo načíst.","Chyba v načítání dat",MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
			}
		}
		
		/// <summary>
		/// Reloads the vlaky data. When Nastaveni has no data path, the user picks a file;
		/// cancelling returns before anything is reset or locked, and the picked path goes to
		/// ReadZnovuVlaky without this method writing it to Nastaveni.
		/// </summary>
		private void NacistPouzeSouborVlakuToolStripMenuItemClick(object sender, EventArgs e) {
			Nastaveni set = Nastaveni.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			log.PridejZpravu("\n--- Nové načtení vlaků ---");
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			// These flags are evaluated in finally. nedokonceno starts true and is cleared only on
			// the handled paths below, so any exception leaves it true and the load counts as
			// failed.
			bool nedokonceno = true;
			bool zruseno = false;
			bool zadnyVlak = false;
			bool chybaVlaku = false;
            bool vlakovyObjektChyba = false;
			string vlakoveSoubory = set.CestaVlakyData;
			if(vlakoveSoubory == string.Empty) {
				string cestavstup = DataReaderWritter.VyberSouborKOtevreni("Vyber datový soubor vlaků ve formátu MAVIS2:","xml", "xml ve specifikaci MAVIS2" );
				if(cestavstup == string.Empty) return;
                vlakoveSoubory = cestavstup;
			}
			else {
				// The configured path is only displayed here; it cannot be changed in this box.
				MessageBox.Show(Nastaveni.Instance.CestaVlakyData,
				                "Cesta k souboru dat vlaků",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}

			// As with the route load, DataHolder is reset and PredNactenimVlaku raised (locking
			// the menus and emptying the vlaky views), but only once a path is known.
			dh.ClearPredNactenimVlaku();
			if(PredNactenimVlaku != null) PredNactenimVlaku();
			
			try {
				//otevřít soubor s vlaky
				DialogResult state =
					dataVstup.ReadZnovuVlaky(vlakoveSoubory,set.CestaVlakyDefinice,set.TypValidaceVlaky);
				// ReadZnovuVlaky reports its outcome as a DialogResult: OK means loaded, Abort a
				// user cancel, No a read error, Ignore loaded with some entries not found, and any
				// other value an unexpected state. Only OK and Ignore go on to the data check.
				if(state == DialogResult.OK) log.PridejZpravu("Operace načtení vlaků kompletní");
				else if(state == DialogResult.Abort){
					zruseno = true;
					nedokonceno = false;
					return;
				}
				else if(state == DialogResult.No){
					chybaVlaku = true;
					nedokonceno = false;
					return;
				}
				else if(state == DialogResult.Ignore){
					// Ignore still counts as loaded; finally adds a box saying that some entries
					// listed in a group were not found in the data part.
					zadnyVlak = true;
				}
                else
                {
                    vlakovyObjektChyba = true;
                    nedokonceno = false;
                    return;
                }

                //zkontrolujeme data vlaků a pokud bude chyba, pak chybový text zobrazíme hned
	            if (KontrolaDat.Kontrola(dh.ListVlaku, out string spatnaData))
	            {
	               log.PridejZpravu("Kontrola načtených dat vlaků proběhla v pořádku");
	            }
	            else
	            {
	               log.PridejZpravu("Kontrola načtených dat vlaků neproběhla v pořádku");
	               DialogResult = MessageBox.Show($"Zpracování se nemusí podařit, nebo může dát chybný výsledek, výpis chyb:\n\n{spatnaData}", "Načtená data nejsou zcela koretní, pokračovat?",
	                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	               if (DialogResult == DialogResult.No)
	               {
	                  // Answering No marks the load as cancelled. zruseno is part of the failure
	                  // test in finally, so the data is then reported as not loaded.
	                  zruseno = true;
	                  return;
	               }
	            }


                // Reached only when the read returned OK or Ignore and the check passed or the
                // user accepted it.
                nedokonceno = false;
			}
			catch(CteniXmlException ciex) {
				log.PridejVyjimku(ciex);
				MessageBox.Show(ciex.Message,CteniXmlException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(KontrolaDatovychObjektuException cdoex) {
				log.PridejVyjimku(cdoex);
				MessageBox.Show(cdoex.Message, KontrolaDatovychObjektuException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech nebo v aplikaci",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch (XmlException xmlex) {
				log.PridejVyjimku(xmlex);
				MessageBox.Show(xmlex.Message,"Chyba ve struktuře XML souboru",MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(FileNotFoundException fnfex) {
				log.PridejVyjimku(fnfex);
				MessageBox.Show(fnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(DirectoryNotFoundException dnfex) {
				log.PridejVyjimku(dnfex);
				MessageBox.Show(dnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ArgumentOutOfRangeException argoor) {
				log.PridejVyjimku(argoor);
				MessageBox.Show(argoor.Message, "Chyba v aplikaci", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(ArgumentException argex) {
				log.PridejVyjimku(argex);
				MessageBox.Show(argex.Message,"Zkontrolujte nastavení cest",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ObsluhaAplikaceException oaex) {
				log.PridejVyjimku(oaex);
				MessageBox.Show(oaex.Message,"Výjimka ovládání aplikace", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception ex) {
				log.PridejVyjimku(ex);
				MessageBox.Show(ex.Message,"Nespecifikovaná chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				// Any of the four flags makes this a failure: ClearPoNacteniVlaku(false), then
				// NactenaDataVlaku(false). Example: Abort sets zruseno and clears nedokonceno, and
				// still lands here. A clean OK clears nedokonceno and leaves the other flags
				// false, so it takes the success branch.
				if(zruseno | chybaVlaku | nedokonceno | vlakovyObjektChyba) {
					dh.ClearPoNacteniVlaku(false);
					if(chybaVlaku) MessageBox.Show("Podrobnosti v logu","Načtení vlaku neproběhlo", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    if (vlakovyObjektChyba) MessageBox.Show("Podrobnosti v logu","Neočekávaný stav aplikace", MessageBoxButtons.OK,MessageBoxIcon.Warning);
					if(NactenaDataVlaku != null) NactenaDataVlaku(false);
				}
				else {
					dh.ClearPoNacteniVlaku(true);
					if(zadnyVlak) MessageBox.Show("Některé vlaky byly definovány ve skupině vlaků,\nale ve vlastní datové části nebyly nalezeny.\nPodrobnosti v logu.","Některé vlaky nebyly nalezeny",MessageBoxButtons.OK,MessageBoxIcon.Information);
					if(NactenaDataVlaku != null) NactenaDataVlaku(true);
				}
				richTextBoxLog.Text = log.ToString();
                richTextBoxVyjimky.Text = log.VypisVyjimek();
			}
		}
		
		/// <summary>
		/// Adds another group to the vlaky already loaded, reading from the configured data path
		/// without asking for one. Unlike the full reload, it neither calls ClearPredNactenimVlaku
		/// nor raises PredNactenimVlaku, so the existing list and views are not emptied first. The
		/// menu item starts disabled and OnPoNacteniVlaku enables it after a successful load.
		/// </summary>
		private void PridatSkupinuVlakuToolStripMenuItemClick(object sender, EventArgs e)
		{
			Nastaveni set = Nastaveni.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			log.PridejZpravu("\n--- Přidání další skupiny vlaků ---");
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			// The flags are the same as in the full reload, but finally treats them differently.
			// Abort leaves DataHolder and the views untouched, and a read error (No) counts as
			// success because the vlaky loaded earlier remain.
			bool nedokonceno = true;
			bool zruseno = false;
			bool chybaVlaku = false;
			bool zadnyVlak = false;
            bool vlakovyObjektChyba = false;
			
			try {
				//otevřít soubor s vlaky
				DialogResult state =
					dataVstup.ReadZnovuVlaky(set.CestaVlakyData,set.CestaVlakyDefinice,set.TypValidaceVlaky);
				if(state == DialogResult.OK) log.PridejZpravu("Operace načtení vlaků kompletní");
				else if(state == DialogResult.Abort){
					zruseno = true;
					nedokonceno = false;
					return;
				}
				else if(state == DialogResult.No){
					chybaVlaku = true;
					nedokonceno = false;
					return;
				}
				else if(state == DialogResult.Ignore){
					zadnyVlak = true;
				}
                else
                {
                    vlakovyObjektChyba = true;
                    nedokonceno = false;
                    return;
                }

                //zkontrolujeme data vlaků a pokud bude chyba, pak chybový text zobrazíme hned
                if (KontrolaDat.Kontrola(dh.ListVlaku, out string spatnaData))
                {
                    log.PridejZpravu("Kontrola načtených dat vlaků proběhla v pořádku");
                }
                else
                {
                    log.PridejZpravu("Kontrola načtených dat vlaků neproběhla v pořádku");
                    DialogResult = MessageBox.Show($"Zpracování se nemusí podařit, nebo může dát chybný výsledek, výpis chyb:\n\n{spatnaData}", "Načtená data nejsou zcela koretní, pokračovat?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult == DialogResult.No)
                    {
                        // zruseno is set but nedokonceno stays true, so here finally takes the
                        // failure branch, unlike after Abort.
                        zruseno = true;
                        return;
                    }
                }


                nedokonceno = false;
			}
			catch(CteniXmlException ciex) {
				log.PridejVyjimku(ciex);
				MessageBox.Show(ciex.Message,CteniXmlException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(KontrolaDatovychObjektuException cdoex) {
				log.PridejVyjimku(cdoex);
				MessageBox.Show(cdoex.Message, KontrolaDatovychObjektuException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech nebo v aplikaci",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch (XmlException xmlex) {
				log.PridejVyjimku(xmlex);
				MessageBox.Show(xmlex.Message,"Chyba ve struktuře XML souboru",MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(FileNotFoundException fnfex) {
				log.PridejVyjimku(fnfex);
				MessageBox.Show(fnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(DirectoryNotFoundException dnfex) {
				log.PridejVyjimku(dnfex);
				MessageBox.Show(dnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ArgumentOutOfRangeException argoor) {
				log.PridejVyjimku(argoor);
				MessageBox.Show(argoor.Message, "Chyba v aplikaci", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(ArgumentException argex) {
				log.PridejVyjimku(argex);
				MessageBox.Show(argex.Message,"Zkontrolujte nastavení cest",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ObsluhaAplikaceException oaex) {
				log.PridejVyjimku(oaex);
				MessageBox.Show(oaex.Message,"Výjimka ovládání aplikace", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception ex) {
				log.PridejVyjimku(ex);
				MessageBox.Show(ex.Message,"Nespecifikovaná chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				// Outcomes traced through this test: an exception or a declined check leaves
				// nedokonceno true, giving failure. Abort sets zruseno and clears nedokonceno, so
				// neither branch runs and there is no ClearPoNacteniVlaku call and no event. No
				// sets chybaVlaku and takes the success branch with a note that the earlier vlaky
				// remain. OK and Ignore take the success branch.
				if(nedokonceno | vlakovyObjektChyba) {
					dh.ClearPoNacteniVlaku(false);
                    if (vlakovyObjektChyba) MessageBox.Show("Podrobnosti v logu", "Neočekávaný stav aplikace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (NactenaDataVlaku != null) NactenaDataVlaku(false);
				}
				else if(!zruseno) {
					dh.ClearPoNacteniVlaku(true);
					if(zadnyVlak) MessageBox.Show("Některé vlaky byly definovány ve skupině vlaků,\nale ve vlastní datové části nebyly nalezeny.\nPodrobnosti v logu.","Některé vlaky nebyly nalezeny",MessageBoxButtons.OK,MessageBoxIcon.Information);
					
					if(chybaVlaku) MessageBox.Show("Zůstavají načtené ty vlaky, které se podařilo vyčíst\npři posledním načítání","Chyba při načítání vlaků",MessageBoxButtons.OK,MessageBoxIcon.Information);
					if(NactenaDataVlaku != null) NactenaDataVlaku(true);
				}
				richTextBoxLog.Text = log.ToString();
                richTextBoxVyjimky.Text = log.VypisVyjimek();
			}
		}
		
		/// <summary>
		/// Reads a single vlak through ReadJinakVlak; the log text says it is appended at the end
		/// of the list. As with adding a group, the list is not cleared first. neresit starts true
		/// and each recognised result clears it, so an exception keeps it true and finally reports
		/// failure.
		/// </summary>
		private void NacistKonkretniVlakToolStripMenuItemClick(object sender, EventArgs e)
		{
			Nastaveni set = Nastaveni.Instance;
			Logovani log = Logovani.Instance;
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			DataHolder dh = DataHolder.Instance;
			log.PridejZpravu("\n--- Oprava zadání vlaku ---");
			bool nevyplnenoDodatek = false;
			bool bylaChybaVlaku = false;
			bool neresit = true;
			bool probehlaChyba = false;
			try {
				DialogResult state =
					dataVstup.ReadJinakVlak(set.CestaVlakyData,set.CestaVlakyDefinice,set.TypValidaceVlaky);
				// OK runs the data check. Declining it sets probehlaChyba and returns while
				// neresit is still true, so finally takes the failure branch and calls
				// ClearPoNacteniVlaku(false).
				if(state == DialogResult.OK)
				{
                    log.PridejZpravu("Vlak úspěšně vyčten a přidán na konec");
                    //zkontrolujeme data vlaků a pokud bude chyba, pak chybový text zobrazíme hned
                    if (KontrolaDat.Kontrola(dh.ListVlaku, out string spatnaData))
                    {
                        log.PridejZpravu("Kontrola načtených dat vlaků proběhla v pořádku");
                    }
                    else
                    {
                        log.PridejZpravu("Kontrola načtených dat vlaků neproběhla v pořádku");
                        DialogResult = MessageBox.Show($"Zpracování se nemusí podařit, nebo může dát chybný výsledek, výpis chyb:\n\n{spatnaData}", "Načtená data nejsou zcela koretní, pokračovat?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogResult == DialogResult.No)
                        {
                            probehlaChyba = true;
                            return;
                        }
                    }
                    neresit = false;
                }
				else if(state == DialogResult.Abort)
				{
                    // Abort sets probehlaChyba and clears neresit, so neither branch in finally
                    // runs and DataHolder and the views stay as they were.
                    probehlaChyba = true;
                    neresit = false;
                }
                else if(state == DialogResult.No)
				{
					// No means the read failed but the earlier vlaky stay; finally takes the
					// success branch and tells the user so.
					bylaChybaVlaku = true;
					neresit = false;
				}
                else
                {
                    // Any other result counts as an unexpected state and is reported as a failure
                    // with a warning.
                    nevyplnenoDodatek = true;
                    neresit = false;
                }
					
			}
			catch(CteniXmlException ciex) {
				log.PridejVyjimku(ciex);
				MessageBox.Show(ciex.Message,CteniXmlException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(KontrolaDatovychObjektuException cdoex) {
				log.PridejVyjimku(cdoex);
				MessageBox.Show(cdoex.Message, KontrolaDatovychObjektuException.NazevChyby, MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech nebo v aplikaci",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch (XmlException xmlex) {
				log.PridejVyjimku(xmlex);
				MessageBox.Show(xmlex.Message,"Chyba ve struktuře XML souboru",MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show("Kontaktujte správce předmětných dat","Chyba v datech", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(FileNotFoundException fnfex) {
				
				log.PridejVyjimku(fnfex);
				MessageBox.Show(fnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(DirectoryNotFoundException dnfex) {
				log.PridejVyjimku(dnfex);
				MessageBox.Show(dnfex.Message, "Chyba v nastavení cest, nastavte správně cesty",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ArgumentOutOfRangeException argoor) {
				log.PridejVyjimku(argoor);
				MessageBox.Show(argoor.Message, "Chyba v aplikaci", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(ArgumentException argex) {
				log.PridejVyjimku(argex);
				MessageBox.Show(argex.Message,"Zkontrolujte nastavení cest",MessageBoxButtons.OK,MessageBoxIcon.Error);
				FormNastaveniCest fcest = new FormNastaveniCest();
				fcest.ShowDialog();
			}
			catch(ObsluhaAplikaceException oaex) {
				log.PridejVyjimku(oaex);
				MessageBox.Show(oaex.Message,"Výjimka ovládání aplikace", MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception ex) {
				log.PridejVyjimku(ex);
				MessageBox.Show(ex.Message,"Nespecifikovaná chyba",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally {
				// The failure branch runs when neresit is still set (an exception or a declined
				// check) or when nevyplnenoDodatek is set. The success branch runs when
				// probehlaChyba is false, which covers OK and No. Abort reaches neither branch.
				if(neresit | nevyplnenoDodatek) {
					dh.ClearPoNacteniVlaku(false);
					if(nevyplnenoDodatek) MessageBox.Show("Podrobnosti v logu", "Neočekávaný stav aplikace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					if(NactenaDataVlaku != null) NactenaDataVlaku(false);
				}
				else if(!probehlaChyba) {
					dh.ClearPoNacteniVlaku(true);
					if(bylaChybaVlaku) MessageBox.Show("Zůstavají načtené ty vlaky, které se podařilo vyčíst\npři posledním načítání","Chyba při načtení vlaku",MessageBoxButtons.OK,MessageBoxIcon.Information);
					if(NactenaDataVlaku != null) NactenaDataVlaku(true);
				}
				richTextBoxLog.Text = log.ToString();
                richTextBoxVyjimky.Text = log.VypisVyjimek();
			}
		}
		
		/// <summary>
		/// Asks for a pop file path until PlatnaDosCesta accepts one or the user cancels, and
		/// returns that path or string.Empty. An empty path (dialog cancelled) and a rejected name
		/// both show a Retry/Cancel box; Retry reopens the save dialog and Cancel leaves with
		/// shodne false. Example: a rejected name, then Retry, then an accepted name returns the
		/// second path.
		/// </summary>
		private string UkladaniPopu() {
			bool shodne = false;
			Logovani log = Logovani.Instance;
			string cesta;
			do {
				cesta = DataReaderWritter.VyberSouborKUlozeni("Uložit výsledek - zdrojový soubor pro compiler",
				                                                  "pop", "zdrojový soubor pro compiler");

			    if (cesta == string.Empty) {
			    	var vysledek = MessageBox.Show("Výsledek se musí správně uložen do souboru!", "Výsledek nebyl uložen do souboru",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
			    	if(vysledek == DialogResult.Retry) {
			    		log.PridejZpravu("Nový pokus o uložení výsledku do souboru");
			    	}
			    	else if(vysledek == DialogResult.Cancel) {
			    		log.PridejZpravu("Operace ukončena uživatelem po neúspěšném uložení do souboru");
			    		break;
			    	}
			    	
			    }
			    else if(DataReaderWritter.PlatnaDosCesta(cesta)) {
			    	shodne = true;
			    	break;
			    }
			    else {
			    	var vysledek = MessageBox.Show("Požaduje se jméno souboru max. 8 znaků, max. 3 znaky přípona\nJednotlivé adresáře také musí mít max. 8 znaků", "Zadáno nekorektní jméno souboru",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
			    	if(vysledek == DialogResult.Retry) {
			    		log.PridejZpravu("Nový pokus o uložení výsledku do souboru");
			    	}
			    	else if(vysledek == DialogResult.Cancel) {
			    		log.PridejZpravu("Operace ukončena uživatelem po neúspěšném uložení do souboru");
			    		break;
			    	}
			    }
			} while(!shodne);

			// After Cancel, cesta may still hold a rejected name, so shodne decides the result.
			// Callers test only for string.Empty.
			return shodne ? cesta : string.Empty;
		}

		/// <summary>
		/// Checks both paths with PlatnaDosCesta and stores each accepted path, or string.Empty, on
		/// DataHolder. It then calls Preklad.PrelozitDoBinaru only when both are set. The previous
		/// CestaZdrojak and CestaBinarka are overwritten on every call, even when validation fails.
		/// </summary>
		private bool PrekladDoBinaru(string zdroj, string cil)
		{
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;

			if(zdroj != string.Empty && DataReaderWritter.PlatnaDosCesta(zdroj))
			{
				dh.CestaZdrojak = zdroj;
			}
			else dh.CestaZdrojak = string.Empty;

			if(cil != string.Empty && DataReaderWritter.PlatnaDosCesta(cil))
			{
				dh.CestaBinarka = cil;
			}
			else dh.CestaBinarka = string.Empty;
				 
				
			// Preklad.PrelozitDoBinaru takes no arguments, so the two DataHolder properties set
			// just above are how this method hands over the paths.
			if(dh.CestaBinarka != string.Empty && dh.CestaZdrojak != string.Empty)
			{
                if (Preklad.PrelozitDoBinaru())
				{
                    log.PridejZpravu("Uložený zdrojový soubor byl přeložen");
					return true;
				}
				else
				{
                    log.PridejZpravu("Překlad uloženého zdrojového souboru selhal");
                    return false;
				}
			}
			
			//pokud se jedná o obě chyby
			if(dh.CestaBinarka == string.Empty && dh.CestaZdrojak == string.Empty) {
				// When both paths are rejected, one combined warning replaces the two separate
				// ones. The button the user picks is not read; the method returns false either
				// way.
				log.PridejZpravu("Zdroj i cíl není platná DOS cesta");
				MessageBox.Show("Požaduje se jméno souboru max. 8 znaků, max. 3 znaky přípona\nJednotlivé adresáře také musí mít max. 8 znaků", "Oba soubory (zdrojový i cílový) nemají platné jméno, nebo cestu",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
				return false;
			}
			
			if(dh.CestaBinarka == string.Empty) {
				log.PridejZpravu("Cíl není platná DOS cesta");
				MessageBox.Show("Požaduje se jméno souboru max. 8 znaků, max. 3 znaky přípona\nJednotlivé adresáře také musí mít max. 8 znaků", "Cílový soubor nemá platné jméno, nebo cestu",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
				return false;
			}
			
			if(dh.CestaZdrojak == string.Empty) {
				log.PridejZpravu("Zdroj není platná DOS cesta");
				MessageBox.Show("Požaduje se jméno souboru max. 8 znaků, max. 3 znaky přípona\nJednotlivé adresáře také musí mít max. 8 znaků", "Zdrojový soubor nemá platné jméno, nebo cestu",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
				return false;
			}
			
			//jiná chyba
			log.PridejZpravu("Jiná chyba");
			MessageBox.Show("Jiná chyba, chyba v programu", "Jiná chyba",
			    	                               MessageBoxButtons.RetryCancel,MessageBoxIcon.Warning);
			return false;
		}
		
		/// <summary>
		/// Subscribes every handler that InitializeComponent does not wire; the designer file wires
		/// only some of the click handlers, so subscribing a handler in both places would run it
		/// twice. Multicast delegates call subscribers in the order they were added:
		/// NactenaDataVlaku, for example, updates UserControlInfo, then the selection control, then
		/// the results window, and OnPoNacteniVlaku runs last.
		/// </summary>
		private void KontrolerInit()
		{
			Load += new EventHandler(MainFormLoad);
			FormClosing += new FormClosingEventHandler(MainFormFormClosing);
            menuItemNacistSoubory.Click += new EventHandler(MenuItemNacistSouboryClick);
            cestyKSouborůmToolStripMenuItem.Click += new EventHandler(CestyKSouborůmToolStripMenuItemClick);
            diagnostikaToolStripMenuItem.Click += new EventHandler(DiagnostikaToolStripMenuItemClick);
            nacistPouzeSoborTrasToolStripMenuItem.Click += new EventHandler(NacistPouzeSoborTrasToolStripMenuItemClick);
            nacistPouzeSouborVlakuToolStripMenuItem.Click += new EventHandler(NacistPouzeSouborVlakuToolStripMenuItemClick);
            nacistKonkretniVlakToolStripMenuItem.Click += new EventHandler(NacistKonkretniVlakToolStripMenuItemClick);

            // buttonSestav starts disabled in the designer. OnVlivNaButtonSestav, hooked below to
            // both user controls, decides when it is enabled.
            buttonSestav.Click += new EventHandler(ButtonSestavClick);

            userControlVyberVlaku1.VyberVlakuChanged += new EventHandler(OnVlivNaButtonSestav);
            userControlVyberVlaku1.VyberVlaku += new EventHandler(OnClickNaVlak);

            userControlNastaveniSestavovace.CheckBoxChanged += new EventHandler(OnVlivNaButtonSestav);
            
            userControlInfo1.MyClickOtevrit += new EventHandler(UserControlInfo1ClickOtevrit);
            userControlInfo1.MyClickUlozitPop += new EventHandler(UserControlInfo1ClickUlozitPop);

            //delegáty a eventy
            PredNactenimTras += OnPredNactenimTras;
			// Each Pred* event first runs this form's own handler (lock and clear), then the one
			// in UserControlInfo.
			PredNactenimTras += userControlInfo1.OnPredNactenim;

			PredNactenimVlaku += OnPredNactenimVlaku;
			PredNactenimVlaku += userControlInfo1.OnPredNactenim;

			PredSestavenim += OnPredSestavenim;
			PredSestavenim += userControlInfo1.OnPredSestavenim;

			NactenaDataTras += userControlInfo1.OnZmenaNacteniDat;
			NactenaDataTras += formVysledky.OnNactenaData;
			NactenaDataTras += OnPoNacteniTras;

			NactenaDataVlaku += userControlInfo1.OnZmenaNacteniDat;
			NactenaDataVlaku += userControlVyberVlaku1.OnZmenaNacteniDat;
			NactenaDataVlaku += formVysledky.OnNactenaData;
			NactenaDataVlaku += OnPoNacteniVlaku;

			SestavenRad += userControlInfo1.OnZmenaSestaveniRadu;
			SestavenRad += formVysledky.OnSestavenRad;
			SestavenRad += OnPoSestaveni;

			OptimalizovanRad += userControlInfo1.OnZmenaOptimalizace;

			PrelozenRad += userControlInfo1.OnZmenaPrelozeni;
			PrelozenRad += formVysledky.OnPrelozenRad;

			// PridanVlak refreshes this form before the selection control.
			PridanVlak += OnPoPridaniVlaku;
			PridanVlak += userControlVyberVlaku1.OnZmenaNacteniDat;

			// Progress while reading comes from DataReaderWritter's own events; build progress is
			// raised by ButtonSestavClick through the two events below.
			DataReaderWritter.Instance.progresBarNacitaniInit += userControlInfo1.OnProgressBarNacitaniInit;
			DataReaderWritter.Instance.progresBarNacitaniKrok += userControlInfo1.OnProgressBarNacitaniKrok;
			progresBarSestaveniInit += userControlInfo1.OnProgressBarSestavovaniInit;
			progresBarSestaveniKrok += userControlInfo1.OnProgressBarSestavovaniKrok;

            // FileSystemWatcher raises Changed on a worker thread; OnPopChanged therefore moves
            // the work to the UI thread with Invoke.
            watcher.Changed += OnPopChanged;

		}
		
		/// <summary>
		/// Opens the path settings dialog modally; the load handlers open the same form after path
		/// errors.
		/// </summary>
		private void CestyKSouborůmToolStripMenuItemClick(object sender, EventArgs e)
		{
			FormNastaveniCest fcest = new FormNastaveniCest();
			fcest.ShowDialog();
		}
        /// <summary>
        /// Field initializers run before the constructor body, so watcher already exists when
        /// KontrolerInit subscribes to it, even though it is declared further down.
        /// </summary>
        private FileSystemWatcher watcher = new FileSystemWatcher();

        public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// KontrolerInit must come after InitializeComponent because it subscribes to controls
			// created there; in the reverse order those fields would still be null.
			KontrolerInit();
		}

		/// <summary>
		/// Loads Nastaveni and pushes its values into the window size and state, the menu check
		/// marks, both user controls and the log limit. FormClosing writes the same values back.
		/// </summary>
		private void MainFormLoad(object sender, EventArgs e)
		{
			// Directory.GetCurrentDirectory returns the process working directory, which need not
			// be the program folder. Cesta is assigned before Otevrit is called, and Instance is
			// read only after it.
			Nastaveni.Cesta = Directory.GetCurrentDirectory();
			Nastaveni.Otevrit();
			Nastaveni set = Nastaveni.Instance;
			Size = set.VelikostOkna;
			tabControlDiagnostika.Visible = set.ZobrazovatDiagnostiku;
			diagnostikaToolStripMenuItem.Checked = set.ZobrazovatDiagnostiku;
			slucovaniVariantMenuItem.Checked = set.AutomatickeSlucovaniVariant;
			raditTrasyToolStripMenuItem.Checked = set.RaditTrasyPoNacteni;
			if(set.NaCelouObrazovku)WindowState=FormWindowState.Maximized;
			else WindowState = FormWindowState.Normal;
			userControlVyberVlaku1.CheckBoxProVsechnyChecked = set.VyberVlakuProVsechny;
			userControlNastaveniSestavovace.CheckedSestavit = set.SestavovacSestavovat;
			userControlNastaveniSestavovace.CheckedInfoProOpt = set.SestavovacInfoProOpt;
			userControlNastaveniSestavovace.CheckedOptimalizovat = set.SestavovacOptimalizovatTaktove;
            userControlNastaveniSestavovace.CheckedPrelozit = set.SestavovacSpoustetPreklad;
            userControlNastaveniSestavovace.CheckedMib = set.SestavovacMibTrasy;
			userControlNastaveniSestavovace.CheckedGib = set.SestavovacGibTrasy;
			userControlNastaveniSestavovace.CheckedEtcs = set.SestavovacEtcsTrasy;
			Logovani log = Logovani.Instance;
			// The stored limit is applied to the log before the boxes show its current content.
			log.MaxZprav = set.PocetZpravVLogu;
			richTextBoxLog.Text = log.ToString();
            richTextBoxVyjimky.Text = log.VypisVyjimek();
			// The watcher is shared through DataHolder.FSwatcher, where
			// ToolStripMenuItemUlozitClick switches EnableRaisingEvents. NotifyFilter is the only
			// watcher property set in this file.
			DataHolder.Instance.FSwatcher = watcher;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite;

        }
		
		/// <summary>
		/// Writes every window and check box state back to Nastaveni and saves without checking for
		/// changes. Values set by the toggle handlers below are already on Nastaveni, and Ulozit
		/// stores them together with these.
		/// </summary>
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			//uložit UserNastavení v kazdém případě bez ohledu na changed vlastnost
			//pro uložení velikosti nezbytné:
			Nastaveni set = Nastaveni.Instance;
			// Form.Size reports the current bounds, so when the window is maximized VelikostOkna
			// receives the maximized size.
			set.VelikostOkna = Size;
			if(WindowState == FormWindowState.Maximized) {
				set.NaCelouObrazovku = true;
			}
			else {
				set.NaCelouObrazovku = false;
			}
			
			set.SestavovacSestavovat = userControlNastaveniSestavovace.CheckedSestavit;
			set.SestavovacInfoProOpt = userControlNastaveniSestavovace.CheckedInfoProOpt;
			set.SestavovacOptimalizovatTaktove = userControlNastaveniSestavovace.CheckedOptimalizovat;
			set.SestavovacSpoustetPreklad = userControlNastaveniSestavovace.CheckedPrelozit;
			set.SestavovacMibTrasy = userControlNastaveniSestavovace.CheckedMib;
			set.SestavovacGibTrasy = userControlNastaveniSestavovace.CheckedGib;
			set.SestavovacEtcsTrasy = userControlNastaveniSestavovace.CheckedEtcs;
			set.ZobrazovatDiagnostiku = diagnostikaToolStripMenuItem.Checked;
			set.AutomatickeSlucovaniVariant = slucovaniVariantMenuItem.Checked;
			set.RaditTrasyPoNacteni = raditTrasyToolStripMenuItem.Checked;
			set.VyberVlakuProVsechny = userControlVyberVlaku1.CheckBoxProVsechnyChecked;
			Nastaveni.Ulozit();

		}
		
		/// <summary>
		/// Toggles the diagnostics tabs and resizes the form to match. When showing, MaximumSize is
		/// set to (0,0), which means no limit, before widening to 800; the width cap left from
		/// hiding would otherwise clamp the new width. When hiding, the width drops to
		/// MinimumSize.Width (430 in the designer) and MaximumSize pins it there, with a height cap
		/// of 4000.
		/// </summary>
		private void DiagnostikaToolStripMenuItemClick(object sender, EventArgs e)
		{
			diagnostikaToolStripMenuItem.Checked = !diagnostikaToolStripMenuItem.Checked;
			if(diagnostikaToolStripMenuItem.Checked)
			{
				MaximumSize = new Size(0, 0);
				Size = new Size(800,Size.Height);
			}
			else
			{
				Size = new Size(MinimumSize.Width, Size.Height);
				MaximumSize = new Size(MinimumSize.Width, 4000);
			}
			tabControlDiagnostika.Visible = diagnostikaToolStripMenuItem.Checked;
		}
		
		private void OnSlucovaniVariantMenuItemClick(object sender, EventArgs e)
		{
			// The new state is stored on Nastaveni at once; OnPoNacteniVlaku later sets the check
			// mark from it again.
			slucovaniVariantMenuItem.Checked = !slucovaniVariantMenuItem.Checked;
			Nastaveni.Instance.AutomatickeSlucovaniVariant = slucovaniVariantMenuItem.Checked;
		}

		private void ZobrazovatSouborVlakuToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Stored at once; OnPoNacteniVlaku and OnPoPridaniVlaku read it to choose between the
			// file text and the click placeholder.
			zobrazovatSouborVlakuToolStripMenuItem.Checked = !zobrazovatSouborVlakuToolStripMenuItem.Checked;
			Nastaveni.Instance.ZobrazovatSouborVlaku = zobrazovatSouborVlakuToolStripMenuItem.Checked;
		}

        private void TrasyProAVVNaMapeClick(object sender, EventArgs e)
        {
            // Opens a non-modal window for the current ListTras. The menu item stays disabled
            // until UnlockControll enables it.
            FormVykresleniTras form = new FormVykresleniTras(DataHolder.Instance.ListTras);
            form.Show();
        }

        private void RaditTrasyToolStripMenuItemClick(object sender, EventArgs e) {
        	// The state is stored on Nastaveni immediately and also written back on closing.
        	raditTrasyToolStripMenuItem.Checked = !raditTrasyToolStripMenuItem.Checked;
        	Nastaveni.Instance.RaditTrasyPoNacteni = raditTrasyToolStripMenuItem.Checked;
        }

        private void MaxPocetZpravVLoguMenuItemClick(object sender, EventArgs e) {
            // Only a positive count from a dialog closed with OK is applied, both to the stored
            // setting and to the live log; zero, a negative count or Cancel leave both unchanged.
            if (FormPocetZpravLogu.ShowDialog(Nastaveni.Instance.PocetZpravVLogu, out int pocet) == DialogResult.OK) {
            	if (pocet > 0) {
            		Nastaveni.Instance.PocetZpravVLogu = pocet;
            		Logovani.Instance.MaxZprav = pocet;
            	}
            }
        }

        private void UserControlInfo1ClickOtevrit(object sender, EventArgs e) {

            // A new results window is created only when the field is null; otherwise the existing
            // instance is shown again.
            if (formVysledky == null)
		    {
		        formVysledky = new FormZobrazeniVysledku();
            }

            formVysledky.Show();
		}

        /// <summary>
        /// Saves DataHolder.StrZdrojak, the assembled text rather than the possibly edited result
        /// box, to a path chosen through UkladaniPopu, and records that path as CestaZdrojak. An
        /// empty return means the user cancelled.
        /// </summary>
        private void UserControlInfo1ClickUlozitPop(object sender, EventArgs e)
		{
			Logovani log = Logovani.Instance;
			DataHolder dh = DataHolder.Instance;

			string source = UkladaniPopu();

      if (source != string.Empty)
			{
             DataReaderWritter.WriteAsString(source,
				 DataHolder.Instance.StrZdrojak);
             dh.CestaZdrojak = source;
            }
		}
		
		private void RichTextBoxSouborVlakyClick(object sender, EventArgs e)
		{
            // Fills the file view on demand; the load handlers leave a placeholder there unless
            // ZobrazovatSouborVlaku is set.
            richTextBoxSouborVlaky.Text = DataReaderWritter.Instance.TextSouboruVlaku;
        }

        /// <summary>
        /// Full reload: DataHolder.ClearAll, then the trasy, then the vlaky. The vlaky load runs
        /// even when the trasy load failed, because the first handler reports failure through its
        /// own dialogs and returns no result.
        /// </summary>
        private void MenuItemNacistSouboryClick(object sender, EventArgs e) {
        	DataHolder.Instance.ClearAll();
        	NacistPouzeSoborTrasToolStripMenuItemClick(sender, e);
            NacistPouzeSouborVlakuToolStripMenuItemClick(sender, e);
        }

        /// <summary>
        /// Enables buttonSestav by these rules. Translate-only mode (CheckedPrelozit without
        /// CheckedSestavit) enables it regardless of data. Otherwise it needs loaded data, at least
        /// one selected vlak, CheckedSestavit, and at least one of Mib, Gib or Etcs. Example: data
        /// loaded, a vlak selected, CheckedSestavit on, but Mib, Gib and Etcs all off gives
        /// disabled.
        /// </summary>
        private void OnVlivNaButtonSestav(object sender, EventArgs e)
		{
			//být musí checkMIB, checkGIB nebo checkETCS zaškrtnuto
         if (userControlNastaveniSestavovace.CheckedPrelozit && !userControlNastaveniSestavovace.CheckedSestavit)
         {
             buttonSestav.Enabled = true;
             return;
         }

         if (DataHolder.Instance.IsDataNactena()) {
				if(userControlVyberVlaku1.IsVybranyNejakyVlak() && userControlNastaveniSestavovace.CheckedSestavit) {
						if(userControlNastaveniSestavovace.CheckedMib
						   || userControlNastaveniSestavovace.CheckedGib
						   || userControlNastaveniSestavovace.CheckedEtcs) {
							buttonSestav.Enabled = true;
							return;
						}
					}
					
				buttonSestav.Enabled = false;
				return;
				}
			
				buttonSestav.Enabled = false;
				
		}
		
		/// <summary>
		/// Disables the menus and buttonSestav for the length of an operation. UnlockControll does
		/// not re-enable buttonSestav; that is left to OnVlivNaButtonSestav.
		/// </summary>
		private void LockControll()
		{
			otevriToolStripMenuItem.Enabled = false;
			nastaveníToolStripMenuItem.Enabled = false;
			buttonSestav.Enabled = false;
		}
		private void UnlockControll()
		{
			otevriToolStripMenuItem.Enabled = true;
			nastaveníToolStripMenuItem.Enabled = true;
            // trasyProAVVNaMape starts disabled in the designer and is enabled on the first
            // unlock, whether or not the operation succeeded.
            trasyProAVVNaMape.Enabled = true;

		}
		
		private void ClearTrasy()
		{
			richTextBoxSouborTrasy.Text = "";
            richTextBoxTrasy.Text = "";
            richTextBoxSpojeniTras.Text = "";
		}
		
		/// <summary>
		/// The raw file text is shown even after a failed load, the parsed ListTras text only when
		/// nacteno is true. Nothing is cleared when it is false, because ClearTrasy already did
		/// that before the load.
		/// </summary>
		private void PrintTrasy(bool nacteno)
		{
			
			
			DataHolder dh = DataHolder.Instance;
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			richTextBoxSouborTrasy.Text = dataVstup.TextSouboruTras;
            if (nacteno)
            {
                richTextBoxTrasy.Text = dh.ListTras.ToString();
            }
            
		}
		
		private void PrintSpojeni(bool nacteno)
		{
            var dh = DataHolder.Instance;
            if (nacteno)
            {
                richTextBoxSpojeniTras.Text = dh.ListHran.ToString();
            }
        }
		
		private void ClearVlaky()
		{
			richTextBoxSouborVlaky.Text = "";
            richTextBoxVlaky.Text = "";
            richTextBoxFiktivniVlaky.Text = "";
            richTextBoxVybraneVar.Text = "";
            richTextBoxSjednoceneVar.Text = "";
		}
		
		/// <summary>
		/// With zobrazitSoubor false, a placeholder replaces the file text; clicking the box loads
		/// it through RichTextBoxSouborVlakyClick.
		/// </summary>
		private void PrintVlaky(bool nacteno, bool zobrazitSoubor)
		{
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			if(zobrazitSoubor) richTextBoxSouborVlaky.Text = dataVstup.TextSouboruVlaku;
			else richTextBoxSouborVlaky.Text = "Zobrazení souboru provedete kliknutím do tohoto okna.";
            if (nacteno)
            {
                richTextBoxVlaky.Text = dh.ListVlaku.ToString();
                richTextBoxFiktivniVlaky.Text = log.VypisNoveVlaky();
                richTextBoxVybraneVar.Text = log.VypisVybraneVarianty();
                richTextBoxSjednoceneVar.Text = log.VypisSlouceneVarianty();


            }
        }
		
		private void OnPredNactenimTras()
		{
			LockControll();
			ClearTrasy();
		}
		
		private void OnPredNactenimVlaku()
		{
			LockControll();
			ClearVlaky();
		}
		
		/// <summary>
		/// After a trasy load the vlaky views are refreshed too, with the file text replaced by the
		/// placeholder. SelectedIndex 6 is the Trasy tab, going by the order in which the designer
		/// adds pages to tabControlDiagnostika.
		/// </summary>
		private void OnPoNacteniTras(bool nacteno)
		{
			UnlockControll();
			PrintTrasy(nacteno);
			PrintSpojeni(nacteno);
			PrintVlaky(nacteno, false);
			if(nacteno) tabControlDiagnostika.SelectedIndex = 6;
			OnVlivNaButtonSestav(this, new EventArgs());
		}
		
		/// <summary>
		/// On success it fills the vlaky views, enables the two menu items the designer starts
		/// disabled, and selects tab 2, Vlaky. On failure it disables those items again. The button
		/// state is recomputed last, after DataHolder and the selection control have been updated
		/// by the earlier subscribers.
		/// </summary>
		private void OnPoNacteniVlaku(bool nacteno)
		{
			UnlockControll();
			
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			ListVlaku vlaky = dh.ListVlaku;

			if(Nastaveni.Instance.ZobrazovatSouborVlaku) richTextBoxSouborVlaky.Text = dataVstup.TextSouboruVlaku;
			else richTextBoxSouborVlaky.Text = "Zobrazení souboru provedete kliknutím do tohoto okna.";

            if (nacteno)
            {
            	richTextBoxVlaky.Text = vlaky.ToString();
                richTextBoxFiktivniVlaky.Text = log.VypisNoveVlaky();
                richTextBoxVybraneVar.Text = log.VypisVybraneVarianty();
                richTextBoxSjednoceneVar.Text = log.VypisSlouceneVarianty();
                nacistKonkretniVlakToolStripMenuItem.Enabled = true;
				pridatSkupinuVlakuToolStripMenuItem.Enabled = true;
				tabControlDiagnostika.SelectedIndex = 2;
            }
            else
            {
            	nacistKonkretniVlakToolStripMenuItem.Enabled = false;
            	pridatSkupinuVlakuToolStripMenuItem.Enabled = false;
            	
            }
			slucovaniVariantMenuItem.Checked = Nastaveni.Instance.AutomatickeSlucovaniVariant;
			
			OnVlivNaButtonSestav(this, new EventArgs());
		}
		
		/// <summary>
		/// Refreshes the vlaky views every time; the nacteno flag is not consulted.
		/// </summary>
		private void OnPoPridaniVlaku(bool nacteno) {
			UnlockControll();
			
			DataReaderWritter dataVstup = DataReaderWritter.Instance;
			DataHolder dh = DataHolder.Instance;
			Logovani log = Logovani.Instance;
			ListVlaku vlaky = dh.ListVlaku;

			
			if(Nastaveni.Instance.ZobrazovatSouborVlaku) richTextBoxSouborVlaky.Text = dataVstup.TextSouboruVlaku;
			else richTextBoxSouborVlaky.Text = "Zobrazení souboru provedete kliknutím do tohoto okna.";

            richTextBoxVlaky.Text = vlaky.ToString();
            richTextBoxFiktivniVlaky.Text = log.VypisNoveVlaky();
            richTextBoxVybraneVar.Text = log.VypisVybraneVarianty();
            richTextBoxSjednoceneVar.Text = log.VypisSlouceneVarianty();
            tabControlDiagnostika.SelectedIndex = 2;
		}

        private void ClearVysledek()
        {
            richTextBoxVysledek.Text = "";
        }

        private void OnPredSestavenim()
		{
			LockControll();
            ClearVysledek();
        }
		
		/// <summary>
		/// On success it shows StrZdrojak in the result box and selects tab 8, Výsledek; on failure
		/// it leaves the box empty.
		/// </summary>
		private void OnPoSestaveni(bool uspech)
		{
			UnlockControll();
			if(uspech) {
				richTextBoxVysledek.Text = DataHolder.Instance.StrZdrojak;
				tabControlDiagnostika.SelectedIndex = 8;
			} else {
                richTextBoxVysledek.Text = "";
            }
			OnVlivNaButtonSestav(this, new EventArgs());
		}
		
		/// <summary>
		/// Handles VyberVlaku from the selection control, whose sender is the chosen Vlak. Only the
		/// Vlaky tab (2) and the Log tab (9) react; on any other tab the click does nothing.
		/// </summary>
		private void OnClickNaVlak(object obj, EventArgs arg)
		{
			Vlak vlak = (Vlak)obj;
			// Selects the first occurrence of the Vlak's ToString text, scrolls to it and gives
			// the box focus.
			if(tabControlDiagnostika.SelectedIndex == 2) {
				int findIndex = richTextBoxVlaky.Find(vlak.ToString());
				if(findIndex >= 0) {
                    richTextBoxVlaky.Select(findIndex, vlak.ToString().Length);
                    richTextBoxVlaky.ScrollToCaret();
					richTextBoxVlaky.Focus();
				}
			}
			else if(tabControlDiagnostika.SelectedIndex == 9) {
				// Log tab: every background is reset to white, then each case-sensitive match is
				// highlighted.
				richTextBoxLog.Refresh();
				richTextBoxLog.SelectionBackColor = System.Drawing.Color.White;
                richTextBoxLog.SelectAll();
                richTextBoxLog.SelectionBackColor = System.Drawing.Color.White;

				int s = 0;
				int f;
				while(s < richTextBoxLog.Text.Length) {
					// Find with a start index selects the match it returns, so the colour set next
					// applies to that match, and s moves one character past it. Example: with
					// matches at 10 and 50, both are coloured, s becomes 11 and then 51, and the
					// third Find returns -1.
					f = richTextBoxLog.Find((vlak.ToString()), s, System.Windows.Forms.RichTextBoxFinds.MatchCase);
                    if (f == -1) break;
					richTextBoxLog.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
					richTextBoxLog.Select(f,vlak.ToString().Length);
                    s = f + 1;
                }

				// A last search from the start selects the first match, so ScrollToCaret brings it
				// into view.
				if(richTextBoxLog.Find((vlak.ToString())) > -1)
				{
					richTextBoxLog.ScrollToCaret();
					richTextBoxLog.Focus();
				}
			}
		}
		/// <summary>
		/// Shows a legend tooltip for the place clicked. Only e.X is passed to VysvetlivkyPrint,
		/// and an empty result leaves the tooltip as it was. The designer starts toolTipVlaky
		/// inactive, and this handler activates it.
		/// </summary>
		void RichTextBoxVlakyMouseClick(object sender, MouseEventArgs e)
		{
			if(!DataHolder.Instance.ListVlaku.IsClear())
			{
				string linkText = ListVlaku.VysvetlivkyPrint(e.X);
				if(linkText != string.Empty)
				{
					toolTipVlaky.Active = true;
					toolTipVlaky.SetToolTip(richTextBoxVlaky, linkText);
				}
			}
		}
		
		void RichTextBoxTrasyMouseClick(object sender, MouseEventArgs e)
		{
			// Same lookup for the trasy view, using ListTras.VysvetlivkyPrint and skipped while
			// the list is clear.
			if(!DataHolder.Instance.ListTras.IsClear())
			{
				string linkText = ListTras.VysvetlivkyPrint(e.X);
				if(linkText != string.Empty)
				{
					toolTipVlaky.Active = true;
					toolTipVlaky.SetToolTip(richTextBoxTrasy, linkText);
				}
			}
		}
		
		private void ButtonSmazatLogClick(object sender, EventArgs e)
		{
			Logovani logInstance = Logovani.Instance;
			// Clears the log and refreshes only the log box; the exceptions box is not refreshed
			// here.
			logInstance.SmazatLog();
			richTextBoxLog.Text = logInstance.ToString();
		}

        /// <summary>
        /// Reacts only to Changed events whose file name equals the name part of CestaZdrojak; the
        /// directory is not compared. Invoke runs AktualizacePopu on the UI thread and blocks the
        /// watcher thread until it returns, which includes the time the question box is open.
        /// </summary>
        private void OnPopChanged(object source, FileSystemEventArgs arg) {
            if (arg.Name == Path.GetFileName(DataHolder.Instance.CestaZdrojak)) {

                if (arg.ChangeType != WatcherChangeTypes.Changed) return;
                
                Invoke(new changedDelegat(AktualizacePopu), source, arg);
            }
        }

        private delegate void changedDelegat(object source, FileSystemEventArgs arg);

        //v delegátu i Invoke jsou vstupní parametry v tomto pořadí
        private void AktualizacePopu(object source, FileSystemEventArgs arg) {
            // Switches to the Výsledek tab (8). On Yes it replaces the result box with the file
            // contents, dropping any unsaved edits. StrZdrojak is not updated, so Vratit still
            // restores the assembled text.
            Logovani log = Logovani.Instance;
            DataHolder dh = DataHolder.Instance;
            log.PridejZpravu("Pop soubor byl zvenku změněn");
            richTextBoxLog.Text = log.ToString();
            tabControlDiagnostika.SelectedIndex = 8;
            if (MessageBox.Show("Načíst změny?",
                    "Zdrojový soubor byl zvenku změněn", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes) {
                string data = DataReaderWritter.ReadAsString(dh.CestaZdrojak);
                richTextBoxVysledek.Text = data;
            }
        }

        /// <summary>
        /// Translates a chosen pop file into a chosen binary path, outside the build flow.
        /// Cancelled dialogs yield empty strings, which PrekladDoBinaru reports as invalid paths.
        /// Any exception is logged and reported through PrelozenRad(false).
        /// </summary>
        private void PrekladMenuItemClick(object sender, EventArgs e)
        {
            try
            { 
                string vstup = DataReaderWritter.VyberSouborKOtevreni("Vyberte dříve sestavený zdrojový soubor pro compiler","pop", "zdrojový soubor pro compiler");
                string vystup = DataReaderWritter.VyberSouborKUlozeni("Vyberte cestu k výslednému binárnímu souboru.","bin","binární soubor");
                bool uspech = PrekladDoBinaru(vstup,vystup);
                if (PrelozenRad != null) PrelozenRad(uspech);
            }
            catch(Exception ex)
            {
                Logovani.Instance.PridejVyjimku(ex);
                if (PrelozenRad != null) PrelozenRad(false);
                MessageBox.Show(ex.Message, "Chyba",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        void ToolStripMenuVratitClick(object sender, EventArgs e)
        { 
            // Drops the edits in the result box by restoring DataHolder.StrZdrojak.
            richTextBoxVysledek.Text = DataHolder.Instance.StrZdrojak;
        }

        /// <summary>
        /// Writes the result box to CestaZdrojak, asking first when a path already exists and
        /// choosing one through UkladaniPopu when it does not. Watcher events are switched off
        /// around the write, so this save of its own does not trigger the outside-change prompt;
        /// finally switches them back on.
        /// </summary>
        void ToolStripMenuItemUlozitClick(object sender, EventArgs e)
        {
          string filename = DataHolder.Instance.CestaZdrojak;

          try
          { 
            // An empty result box is not saved.
            if (richTextBoxVysledek.Text == string.Empty) return;
            if ((filename == null) || (filename == string.Empty)) {
              filename = UkladaniPopu();
              if (filename == string.Empty) return;
              DataHolder.Instance.CestaZdrojak = filename;
            }
            else {
              if (MessageBox.Show("uložit změnu do souboru (stejného)", "uložit?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            }
            DataHolder.Instance.FSwatcher.EnableRaisingEvents = false;
            DataReaderWritter.WriteAsString(filename, richTextBoxVysledek.Text);

          }
            catch(Exception ex) {
                MessageBox.Show(ex.Message, "nepodařilo se uložit",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          
          finally { 
            DataHolder.Instance.FSwatcher.EnableRaisingEvents = true;

            }
        }


        /// <summary>
        /// Translates the current source file. Without CestaZdrojak, the result box is first saved
        /// to a newly chosen path. With an existing path, the file on disk is translated as it
        /// stands, so unsaved edits in the box are not included.
        /// </summary>
        void PrelozitToolStripMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                string vstup = DataHolder.Instance.CestaZdrojak;
                if ((vstup == null) || (vstup == string.Empty)) {
                  vstup = UkladaniPopu();
                  if (vstup == string.Empty) return;
                  DataReaderWritter.WriteAsString(vstup, richTextBoxVysledek.Text);
                   DataHolder.Instance.CestaZdrojak = vstup;
                }
                string vystup = DataReaderWritter.VyberSouborKUlozeni("Vyberte cestu k výslednému binárnímu souboru.","bin","binární soubor");
                bool uspech = PrekladDoBinaru(vstup, vystup);
                if (PrelozenRad != null) PrelozenRad(uspech);
            }
            catch(Exception ex)
            {
                Logovani.Instance.PridejVyjimku(ex);
                if (PrelozenRad != null) PrelozenRad(false);
                MessageBox.Show(ex.Message, "Chyba",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
