using System;
using System.Collections.Generic;

namespace KonvertorProAvv
{
	/// <summary>
	/// Zformátuje data vlaků pro import jízdního řádu do programu AVV.
	/// </summary>
	public static class FormatterForAvv
	{
		#region Konstanty

		/// <summary>
		/// Počet mezer na začátku každého initu v exportu.
		/// Init je např. "JIZRAD", "Jr01:", "TRASA", "Tr01:", "BAZE..."
		/// </summary>
		private const int POC_MEZER_ODSAZENI = 14;
		/// <summary>
		/// Maximální počet vlaků v jedné sekci vlaků na stejnou platnost.
		/// </summary>
		private const int MAX_POCET_VLAKU_NA_SEKCI = 250;
		/// <summary>
		/// Five characters, the same width as "HH:MM", so the time columns stay aligned when no
		/// time exists.
		/// </summary>
		private const string DEFAULT_CAS_PRO_PRUJEZD = " 0:00";

		/// <summary>
		/// The pass-through flag and the exact-time flag are both "P", so a pass that keeps its
		/// time is written "PP".
		/// </summary>
		private const string PRIZNAK_PRUJEZD = "P";
		private const string PRIZNAK_DODRZENIM_CASU = "P";
		private const string PRIZNAK_ZASTAVENI = "Z";
		private const string PRIZNAK_ZASTAVENI_CELEM = "C";

		private const string UVOZENI_RADKU_RADU = "JIZRAD";
		private const string UVOZENI_JIZDNIHO_RADU = "Jr";
		private const string UVOZENI_BAZE = "BAZE";
		
		private const string UVOZENI_TRASY = "Tr";
		private const string UVOZENI_RADKU_TRASY = "TRASA";

		private const string PRIZNAK_KONEC = "KONEC";
		private const string PRIZNAK_ZAROVNEJ = "ZAROVNEJ";
		private const string PRIZNAK_VSE_VYPSANO = ";vse vypsano";

		private const string PRIZNAK_PLATI = "PLATI";
		private const string PRIZNAK_OBSAH = "Obsah:";
		private const string PRIZNAK_VLAK = "VLAK";

		/// <summary>
		/// Pokud znak je přítomen, tak se ke jménu stanice přidá "T" pro určení tratové stanice.
		/// </summary>
		private const string PRIZNAK_OPT_TRATOVA = "T";
		#endregion

		/// <summary>
		/// Zformátuje jízdní řády všech vlaků, které prošly výpočtem, a vrátí AVV soubor.
		/// </summary>
		/// <param name="listVlaku">Kolekce vlaků.</param>
		/// <param name="infoProOtimalizator">True pokud se má exportovat jízdní řád, který je možné načíst v optimalizátoru, jinak false.</param>
		/// <returns>AVV soubor v jednom stringu, který je připraven na export.</returns>
		public static string GetCelyVyslednySoubor(IList<Vlak> listVlaku, bool infoProOtimalizator)
		{
			string soubor = "";

			// Output order is: header with every train, KONEC, ZAROVNEJ, routes, ZAROVNEJ,
			// timetables, end marker.
			soubor += GetHlavickaSouboruAVlaku(listVlaku);
			soubor += "\r\n\r\n";
			soubor += Mezery(POC_MEZER_ODSAZENI) + PRIZNAK_KONEC + "\r\n";
			soubor += Mezery(POC_MEZER_ODSAZENI) + PRIZNAK_ZAROVNEJ + "\r\n";

			// projeté tratě
			for (int i = 0; i < listVlaku.Count; i++)
			{
				// pokud vlak není taktově vázaný, tak neexportovat jeho projeté tratě
				if (!listVlaku[i].JizdniRad.TaktovyKJinemu)
				{
					// Every train must have a JizdniRad. Trains with TaktovyKJinemu still appear
					// in the header but get no routes or timetable of their own.
					soubor += "\r\n" + GetProjizdeneTrasy(listVlaku[i].JizdniRad);
				}
			}

			soubor += "\r\n";
			soubor += "\r\n" + Mezery(POC_MEZER_ODSAZENI) + PRIZNAK_ZAROVNEJ + "\r\n";

			// jízdní řády
			for (int i = 0; i < listVlaku.Count; i++)
			{
				// pokud vlak není taktově vázaný, tak neexportovat jeho jízdní řád
				if (!listVlaku[i].JizdniRad.TaktovyKJinemu)
				{
					soubor += "\r\n";
					soubor += "\r\n" + GetJizdniRad(listVlaku[i].JizdniRad, infoProOtimalizator);
				}
			}

			soubor += "\r\n";
			soubor += "\r\n";
			soubor += "\r\n" + PRIZNAK_VSE_VYPSANO;
			
			return soubor;
		}

		/// <summary>
		/// Zformátuje hlavičku a všechny vlaky v jednom stringu a vloží to do kolekce pro tento účel připravené.
		/// </summary>
		/// <param name="listVlaku">Kolekce vlaků.</param>
		/// <returns>Hlavicka souboru a všechny vlaky formátované v jednom stringu.</returns>
		private static string GetHlavickaSouboruAVlaku(IList<Vlak> listVlaku)
		{
			// v tuto chvíli najdi postupně všechny platnosti pro jednotlivé vlaky
			int iListVlaku = 0;
			string soubor = PRIZNAK_OBSAH;

			// získání platností pro vlaky - toto obstará LogikaPlatnosti metoda
			IList<int> poctyVlakuNaPlatnosti;
			IList<CasovaPlatnost> platnosti;
			// Only neighbouring trains are grouped, so equal platnosti must be adjacent in
			// listVlaku to form one section. The counts add up to listVlaku.Count, which lets
			// iListVlaku walk the list exactly once.
			LogikaPlatnosti(listVlaku, out poctyVlakuNaPlatnosti, out platnosti);

			for (int iPlatnosti = 0; iPlatnosti < platnosti.Count; iPlatnosti++)
			{
				// The first PLATI goes on the "Obsah:" line, padded to column 14, which means 14 -
				// 6 = 8 spaces.
				if (iPlatnosti == 0)
				{
					// sem vstoupí při prvním průchodu
					soubor += Mezery(POC_MEZER_ODSAZENI - PRIZNAK_OBSAH.Length) + PRIZNAK_PLATI;
				}
				else
				{
					// sem vstoupí od druhého průchodu
					soubor += "\r\n" + Mezery(POC_MEZER_ODSAZENI) + PRIZNAK_PLATI;
				}
				
				// získání počtu vlaků na jedné platnosti
				int poctyVlaku = poctyVlakuNaPlatnosti[iPlatnosti];
				CasovaPlatnost platnost = platnosti[iPlatnosti];
				// Right-aligns the count to four characters, for example 7 becomes "   7" and 250
				// becomes " 250". Sections never exceed 250 trains, so the 1000 case does not
				// arise.
				if (poctyVlaku < 10)
				{
					soubor += "   ";
				}
				else if (poctyVlaku >= 10 && poctyVlaku < 100)
				{
					soubor += "  ";
				}
				else if (poctyVlaku >= 100 && poctyVlaku < 1000)
				{
					soubor += " ";
				}
				soubor += poctyVlaku.ToString();
				soubor += ", " + FormatCasPlatnost(platnost);

				// projdi a zformátuj všechny vlaky...
				for (int i = 0; i < poctyVlaku; i++)
				{
					soubor += "\r\n" + GetHlavickaVlaku(listVlaku[iListVlaku++]);
				}
			}

			return soubor;
		}

		/// <summary>
		/// Zformátuje hlavičku vlaku pro export do AVV.
		/// </summary>
		/// <param name="vlak">Vlak.</param>
		/// <returns>Hlavička zformátovaná do jednoho AVV řádku.</returns>
		private static string GetHlavickaVlaku(Vlak vlak)
		{
			// The train number is right-aligned in 9 characters. The route label comes from
			// PatriVlaku, not from this train's own number.
			return Mezery(POC_MEZER_ODSAZENI) + PRIZNAK_VLAK + Mezery(9 - vlak.Cislo.ToString().Length) + vlak.Cislo.ToString() + ", " + FormatCas(vlak.JizdniRad.Baze) + ", " + UVOZENI_TRASY + vlak.JizdniRad.PatriVlaku.Cislo.ToString();
		}

		/// <summary>
		/// Zformátuje všechny projeté tratě daného jízdního řádu.
		/// </summary>
		/// <param name="jizdniRad">Jízdní řád.</param>
		/// <returns>Všechny projeté tratě zformátované do jednoho stringu.</returns>
		public static string GetProjizdeneTrasy(JizdniRad jizdniRad)
		{
			string soubor = UVOZENI_TRASY + jizdniRad.PatriVlaku.Cislo.ToString() + ":";

			int iTra = 0;
			// At most 27 routes are written. Index 0 has no letter, and indices 1..26 get a..z.
			// VstupniBody is read by the same index.
			for (; iTra < jizdniRad.ProjizdeneTrasy.Count && iTra < 27; iTra++)
			{
				if (iTra == 0)
				{
					// The first TRASA shares the line with the label. A label longer than 14
					// characters gets no padding.
					soubor += Mezery(POC_MEZER_ODSAZENI - soubor.Length) + UVOZENI_RADKU_TRASY;
				}
				else
				{
					soubor += "\r\n" + Mezery(POC_MEZER_ODSAZENI) + UVOZENI_RADKU_TRASY;
				}
				
				int cislo = jizdniRad.ProjizdeneTrasy[iTra].Cislo;
				// The route number is right-aligned to three characters and the entry point to
				// two. For example, route 5 with point 3 gives "TRASA  5, 3, Jr12a".
				if (cislo < 10)
				{
					soubor += "  " + cislo.ToString();
				}
				else if (cislo >= 10 && cislo < 100)
				{
					soubor += " " + cislo.ToString();
				}
				else
				{
					soubor += cislo.ToString();
				}

				soubor += ",";
				int bod = jizdniRad.VstupniBody[iTra];
				if (bod < 10)
				{
					soubor += " " + bod.ToString();
				}
				else
				{
					soubor += bod.ToString();
				}
				
				soubor += ",";
				soubor += " " + UVOZENI_JIZDNIHO_RADU + jizdniRad.PatriVlaku.Cislo.ToString();
				if (iTra > 0)
				{
					soubor += Pismenko(iTra);
				}
			}

			// A closing empty TRASA line is always added, even when there are no routes at all.
			return soubor + "\r\n" + Mezery(POC_MEZER_ODSAZENI) + UVOZENI_RADKU_TRASY;
		}

		/// <summary>
		/// Zformátuje celý jízdní řád vlaku, a následně ho vrátí.
		/// </summary>
		/// <param name="jizdniRad">Jízdní řád vlaku.</param>
		/// <param name="infoProOtimalizator">True když se má jízdní rád exportovat do optimalizátoru, jinak false.</param>
		/// <returns>Jízdní řád vlaku v formátu pro AVV.</returns>
		public static string GetJizdniRad(JizdniRad jizdniRad, bool infoProOtimalizator)
		{
			string soubor = "";
			int poradiRady = 0;
			// Part 0 is labelled "JrN:" with a BAZE line, and later parts are labelled JrNa:,
			// JrNb:, and so on. These match the suffixes written by GetProjizdeneTrasy for the
			// same index.
			foreach (JizdniRadTrasy rada in jizdniRad.RadyTras)
			{
				int count = 0;
				foreach (PolozkaJizdnihoRadu polozka in rada)
				{
					if (count == 0 && poradiRady == 0)
					{
						// právě komponuji první položku jízdního řádu
						soubor += UVOZENI_JIZDNIHO_RADU + jizdniRad.PatriVlaku.Cislo.ToString();
						soubor += ":";
						soubor += Mezery(POC_MEZER_ODSAZENI - soubor.Length);
						soubor += UVOZENI_BAZE + " " + FormatCas(jizdniRad.Baze);
						// The first item of the first part goes below BAZE. Later parts put their
						// first item on the label line.
						soubor += "\r\n" + Mezery(POC_MEZER_ODSAZENI) + FormatPolozka(polozka, infoProOtimalizator);
					}
					else if (count == 0)
					{
						// každá dílčí trasa začíná na novém řádku v exportu
						string novyInit = UVOZENI_JIZDNIHO_RADU + jizdniRad.PatriVlaku.Cislo.ToString() + Pismenko(poradiRady) + ":";
						soubor += "\r\n" + novyInit + Mezery(POC_MEZER_ODSAZENI - novyInit.Length) + FormatPolozka(polozka, infoProOtimalizator);
					}
					else
					{
						// běžný případ
						soubor += "\r\n" + Mezery(POC_MEZER_ODSAZENI) + FormatPolozka(polozka, infoProOtimalizator);
					}
					count++;
				}
				poradiRady++;
			}
			return soubor;
		}

		/// <summary>
		/// Zformátuje položku jízdního řádu do jednoho řádku pro AVV.
		/// </summary>
		/// <param name="polozka">Polozka jízdního řádu.</param>
		/// <param name="infoProOtimalizator">True když se má jízdní rád exportovat do optimalizátoru, jinak false.</param>
		/// <returns>Položka zformátovaná do jednoho AVV řádku.</returns>
		private static string FormatPolozka(PolozkaJizdnihoRadu polozka, bool infoProOtimalizator)
		{
			// letí jako první
			string retezec = UVOZENI_RADKU_RADU + "  ";

			// zjistit, zda se jedná o dopravní bod typu zastavení
			bool stavet = false;
			// Stops that are only directional (PouzeSmerove) are written as passes, not "Z".
			if (polozka.IsZastaveni() && !((ZastaveniVlaku)polozka.DopravniBod).PouzeSmerove)
			{
				stavet = true;
			}
			retezec += FormatUdajeZastaveni(stavet, polozka.ZastaveniCelem, polozka.PrujezdPresne);	// uvede zda STAVÍM, stavím C/celem 

			// uvedeme rychlost jizdy
			retezec += FormatRychlost(polozka.Rychlost);									// XXX, 

			if (infoProOtimalizator)
			{
				// optimalizacni rychlostni udaje 
				retezec += FormatUdajeProOpt(polozka.DoRovnaVjezd, polozka.DoRovnaOdjezd,	// (XX-XX,) (PROJÍŽDÍM) (XX-XX) (XX/XX)
					polozka.P2, polozka.P1, polozka.N1, polozka.N2);
			}

			// podminena cast
			PrijezdOdjezd prijOdjezd = null;
			bool bylSmerove = false;
			if (polozka.IsZastaveni())
			{
				ZastaveniVlaku zast = (ZastaveniVlaku)polozka.DopravniBod;
				prijOdjezd = zast.PrijezdOdjezd;
				bylSmerove = zast.PouzeSmerove;
			}
			// Points that are not stops pass null here, which gives the default placeholder times.
			retezec += FormatPrijezdOdjezd(prijOdjezd, bylSmerove);

			retezec += ";";
			// Only stations and stops get a name after ";". Other point types end at the
			// semicolon.
			if (polozka.IsStanice())
			{
				Stanice stanice = (Stanice)polozka.DopravniBod;
				retezec += stanice.Nazev;
			}
			else if (polozka.IsZastaveni())
			{
				ZastaveniVlaku zast = (ZastaveniVlaku)polozka.DopravniBod;
				retezec += zast.Stanice.Nazev;
			}

			return retezec;
		}

		/// <summary>
		/// Vrátí čas ve tvaru hodiny:minuty; při 30 a více sekundách se připojí "*".
		/// </summary>
		private static string FormatCas(Cas cas)
		{
			string hodina = cas.GetStrHod();
			string minuta = cas.GetStrMin();

			// půlminuta se značí *
			string vysledek;
			// Seconds are dropped, and 30 or more is marked with "*". For example, 08:15:45
			// becomes "08:15*" and 08:15:29 becomes "08:15".
			if (cas.GetIntSec() >= 30)
			{
				vysledek = hodina + ":" + minuta + "*";
			}
			else
			{
				vysledek = hodina + ":" + minuta;
			}

			return vysledek;
		}

		/// <summary>
		/// Vrátí rychlost ve tvaru XXX.
		/// </summary>
		private static string FormatRychlost(int rych)
		{
			// přizpůsobení formátu
			string rychlost;
			// Right-aligned to three characters, then ", ". For example, 80 becomes " 80, ".
			if (rych < 10)
			{
				rychlost = "  " + rych.ToString() + ", ";
			}
			else if (rych < 100)
			{
				rychlost = " " + rych.ToString() + ", ";
			}
			else
			{
				rychlost = rych.ToString() + ", ";
			}

			return rychlost;
		}

		/// <summary>
		/// Zformátuje čas příjezdu a odjezdu; chybějící čas nahradí výchozím časem pro průjezd.
		/// </summary>
		/// <param name="prijezdOdjezd">Příjezd a odjezd, nebo null.</param>
		/// <param name="smerove">True, pokud jde o zastavení pouze směrové.</param>
		private static string FormatPrijezdOdjezd(PrijezdOdjezd prijezdOdjezd, bool smerove)
		{
			string cas;
			if (prijezdOdjezd == null)
			{
				cas = DEFAULT_CAS_PRO_PRUJEZD;
			}
			else if (prijezdOdjezd.MaPrijezd)
			{
				cas = FormatCas(prijezdOdjezd.Prijezd);
			}
			else if (smerove && prijezdOdjezd.MaOdjezd)
			{
				cas = FormatCas(prijezdOdjezd.Odjezd);
			}
			else
			{
				cas = DEFAULT_CAS_PRO_PRUJEZD;
			}
			// The arrival column is 7 characters wide, so "08:15," is followed by 1 space and
			// "08:15*," by none.
			string retezec = cas + "," + Mezery(7 - cas.Length);

			if (prijezdOdjezd == null)
			{
				cas = DEFAULT_CAS_PRO_PRUJEZD;
			}
			else if (prijezdOdjezd.MaOdjezd)
			{
				cas = FormatCas(prijezdOdjezd.Odjezd);
			}
			else
			{
				cas = DEFAULT_CAS_PRO_PRUJEZD;
			}

			// The departure column is padded to 9 characters.
			return retezec + cas + Mezery(9 - cas.Length);
		}

		/// <summary>
		/// Zformátuje platnost do tvaru den/měsíc/rok, den/měsíc/rok.
		/// </summary>
		private static string FormatCasPlatnost(CasovaPlatnost platnost)
		{
			DateTime od = platnost.PlatnostOd;
			DateTime doData = platnost.PlatnostDo;
			// Day, month and year are written without leading zeros.
			return od.Day.ToString() + "/" + od.Month.ToString() + "/" + od.Year.ToString() + ", "
				+ doData.Day.ToString() + "/" + doData.Month.ToString() + "/" + doData.Year.ToString();
		}

		/// <summary>
		/// formátuj optimalizacni udaje o rychlosti a prujezdech
		/// </summary>
		private static string FormatUdajeProOpt(bool doRovnaVjezd, bool doRovnaOdjezd, int p2, int p1, int n1, int n2)
		{
			string udajeOptimalizace;
			// Every branch returns exactly 9 characters, so the columns that follow stay aligned.
			// RYCHLOST_NEUVEDENA marks a speed that is missing.
			int neuvedeno = OptimalizatorData.RYCHLOST_NEUVEDENA;
			string prazdno = Mezery(9);
			if (doRovnaVjezd & doRovnaOdjezd)
			{
				if (p2 != neuvedeno)
				{
					udajeOptimalizace = "(" + FormatProOptRychlostNizsi(p2) + "-T/T)  ";
				}
				else	// dám tam normální jízdu.
				{
					udajeOptimalizace = "(T/T)    ";
				}
			}
			else if (p2 != neuvedeno && p1 != neuvedeno && n1 != neuvedeno)
			{
				if (!doRovnaVjezd && !doRovnaOdjezd)
				{
					udajeOptimalizace = "(" + FormatProOptRychlostNizsi(p2) + "-" + FormatProOptRychlostNizsi(p1) + "/" + FormatProOptRychlostNizsi(n1) + ")  ";
				}
				else if (doRovnaOdjezd)
				{
					udajeOptimalizace = "(" + FormatProOptRychlostNizsi(p2) + "-" + FormatProOptRychlostNizsi(p1) + "/T)  ";
				}
				else if (doRovnaVjezd)
				{
					udajeOptimalizace = "(T-" + FormatProOptRychlostNizsi(p1) + "/" + FormatProOptRychlostNizsi(n1) + ")  ";
				}
				else
				{
					udajeOptimalizace = prazdno;
				}
			}
			else if (p1 != neuvedeno && n1 != neuvedeno && n2 != neuvedeno)
			{
				// (p1/n1-n2)
				udajeOptimalizace = "(" + FormatProOptRychlostNizsi(p1) + "/" + FormatProOptRychlostNizsi(n1) + "-" + FormatProOptRychlostNizsi(n2) + ")  ";
			}
			else if (doRovnaVjezd && n1 != neuvedeno)
			{
				// (T/n1), n1 > 40
				string nasob = FormatProOptRychlostVyssi(n1);
				string nasobek = "(T/" + nasob + ")";
				if (nasob.Length == 2)	// XX
				{
					nasobek += "   ";
				}
				else
				{
					nasobek += "    ";
				}
				udajeOptimalizace = nasobek;
			}
			else if (doRovnaOdjezd && p1 != neuvedeno)
			{
				// (p1/T), p1 > 40
				string nasob = FormatProOptRychlostVyssi(p1);
				string nasobek = "(" + nasob + "/T)";
				if (nasob.Length == 2)	// XX
				{
					nasobek += "   ";
				}
				else
				{
					nasobek += "    ";
				}
				udajeOptimalizace = nasobek;
			}
			else if (p1 != neuvedeno && n1 != neuvedeno)
			{
				// (p1/n1) jsou > 40
				string nasob1 = FormatProOptRychlostVyssi(p1);
				string nasob2 = FormatProOptRychlostVyssi(n1);
				string nasobek = "(" + nasob1 + "/" + nasob2 + ")";
				int delka = nasob1.Length + nasob2.Length;
				if (delka < 3)
				{
					nasobek += "    ";
				}
				else if (delka < 4)
				{
					nasobek += "   ";
				}
				else
				{
					nasobek += "  ";
				}
				udajeOptimalizace = nasobek;
			}
			else
			{
				udajeOptimalizace = prazdno;
			}
			return udajeOptimalizace;
		}

		/// <summary>
		/// metoda vrátí pod stavení udaje daného místa v jízdním řádu;
		/// stavím, celem 
		/// </summary>
		private static string FormatUdajeZastaveni(bool stavet, bool celem, bool prujezdPresne)
		{
			string polozkaStav;
			if (stavet)
			{
				if (celem)
				{
					polozkaStav = PRIZNAK_ZASTAVENI + PRIZNAK_ZASTAVENI_CELEM + ", ";
				}
				else
				{
					polozkaStav = PRIZNAK_ZASTAVENI + ",  ";
				}
			}
			else
			{
				if (prujezdPresne)
				{
					polozkaStav = PRIZNAK_PRUJEZD + PRIZNAK_DODRZENIM_CASU + ", ";
				}
				else
				{
					polozkaStav = PRIZNAK_PRUJEZD + ",  ";
				}
			}

			return polozkaStav;
		}

		/// <summary>
		/// Zformátuje rychlost vyšší než o 40 do tvaru, který AVV chápe, tzn. 4, 5, 6, 7, atp.
		/// </summary>
		/// <param name="rychlost">Rychlost.</param>
		/// <returns>Rychlost zformátovaná tak, aby ji AVV chápalo.</returns>
		private static string FormatProOptRychlostVyssi(int rychlost)
		{
			// Clamps to 40..140, rounds down to the nearest step, then divides by 10. For example,
			// 75 gives "6", 130 gives "12" and 200 gives "14". The result has one or two digits.
			int[] msOptRychlosti = new int[] { 40, 50, 60, 80, 100, 120, 140 };

			if (rychlost < msOptRychlosti[0])
			{
				rychlost = msOptRychlosti[0];
			}
			else if (rychlost > msOptRychlosti[msOptRychlosti.Length - 1])
			{
				rychlost = msOptRychlosti[msOptRychlosti.Length - 1];
			}
			int i = msOptRychlosti.Length - 1;
			while (i >= 0)
			{
				if (rychlost >= msOptRychlosti[i])
				{
					break;
				}
				i--;
			}

			rychlost = msOptRychlosti[i] / 10;
			return rychlost.ToString();
		}

		/// <summary>
		/// Zformátuje rychlost nižší než o 40 do tvaru, který AVV chápe, tzn. 0, 4, 6.
		/// </summary>
		/// <param name="rychlost">Rychlost.</param>
		/// <returns>Rychlost zformátovaná tak, aby ji AVV chápalo.</returns>
		private static string FormatProOptRychlostNizsi(int rychlost)
		{
			// Rounds down to 0, 40, 60 or 80, then divides by 10. For example, 55 gives "4", 30
			// gives "0" and 95 gives "8".
			int[] msOptRychlosti = new int[] { 00, 40, 60, 80 };

			if (rychlost > 80)
			{
				rychlost = 80;
			}
			int i = msOptRychlosti.Length - 1;
			while (i >= 0)
			{
				if (rychlost >= msOptRychlosti[i])
				{
					break;
				}
				i--;
			}

			rychlost = msOptRychlosti[i] / 10;
			return rychlost.ToString();
		}

		/// <summary>
		/// Rozdělí vlaky do sekcí podle platnosti, nejvýše po 250 vlacích.
		/// </summary>
		/// <param name="listVlaku">Kolekce vlaků.</param>
		/// <param name="pocty">Počty vlaků v jednotlivých sekcích.</param>
		/// <param name="plat">Platnosti jednotlivých sekcí.</param>
		private static void LogikaPlatnosti(IList<Vlak> listVlaku, out IList<int> pocty, out IList<CasovaPlatnost> plat)
		{
			plat = new List<CasovaPlatnost>(16);
			pocty = new List<int>(16);
			// An empty list leaves both collections empty, so the header is just "Obsah:".
			if (listVlaku.Count >= 1)
			{
				int count = 0;
				CasovaPlatnost cp = listVlaku[0].Platnost;

				foreach (Vlak vla in listVlaku)
				{
					// získat platnost...
					CasovaPlatnost platnostVlaku = vla.Platnost;

					// a ověřit, zda souhlasí...
					bool shodaPlatnosti = CasovaPlatnost.Equals(cp, platnostVlaku);
					if (shodaPlatnosti)
					{
						count++;
					}
					else
					{
						// přidat do kolekcí, reinicializovat
						if (count > 0)
						{
							plat.Add(cp);
							pocty.Add(count);
						}

						cp = platnostVlaku;
						count = 1;
					}

					// pro export do AVV je potřeba, aby nepřešel počet 250 vlaků
					if (count == MAX_POCET_VLAKU_NA_SEKCI)
					{
						// Splits a section at 250 trains. For example, 600 trains with the same
						// validity give 250, 250 and 100. After the reset, count > 0 stops an
						// empty section from being added.
						plat.Add(cp);
						pocty.Add(count);
						count = 0;
					}
				}
				// a je tam poslední...
				if (count > 0)
				{
					plat.Add(cp);
					pocty.Add(count);
				}
			}
		}

		/// <summary>
		/// Převede na písmenka a,b,c,d,e,f...
		/// </summary>
		/// <param name="poradi">První prvek je "a".</param>
		private static string Pismenko(int poradi)
		{
			// 1 gives "a" and 26 gives "z". Callers pass only values of 1 or more.
			return ((char)('a' - 1 + poradi)).ToString();
		}

		/// <summary>
		/// Vrátí pozici odsazení v místě názvu stanice.
		/// </summary>
		/// <param name="pocet">Počet mezer v požadované délce.</param>
		private static string Mezery(int pocet)
		{
			// A count of zero or less gives an empty string, so a label longer than the indent
			// simply gets no padding.
			string odsazeni = string.Empty;
			for (int i = 0; i < pocet; i++)
			{
				odsazeni += " ";
			}

			return odsazeni;
		}
	}
}
