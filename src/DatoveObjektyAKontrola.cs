using System;
using System.Collections;
using System.Xml.Serialization;

namespace KonvertorProAvv
{
	#region Výjimka
	/// <summary>
	/// Výjimka dědící od Exception, má za úkol reprezentovat všechny negativní výsledky
	/// kontroly užitečných dat.
	/// </summary>
	public sealed class KontrolaDatovychObjektuException : Exception
	{
		/// <summary>
		/// This text is returned by NazevChyby as the window title and is separate from the message
		/// passed to the constructor.
		/// </summary>
		private const string nazevChyby = "Negativní výsledek kontroly načtených datových objektů";

		/// <summary>
		/// Jediný konstruktor
		/// </summary>
		/// <param name="zprava">Zpráva popisující příčinu chyby.</param>
		public KontrolaDatovychObjektuException(string zprava) : base(zprava)
		{}

		/// <summary>
		/// Statická vlastnost, která vrací název výjimky k vykreslení do chybového okna.
		/// </summary>
		public static string NazevChyby
		{
			get
			{
				return nazevChyby;
			}
		}
	}
	#endregion

	#region Třídy pro datové objekty

	/// <summary>
	/// Třída reprezentující list jednotlivých hran, které spojují trasy.
	/// </summary>
	public sealed class ListSpojeniTras
	{
		private ArrayList listSpojeni;

		/// <summary>
		/// Jediný konstruktor
		/// </summary>
		public ListSpojeniTras()
		{
			// The initial capacity only avoids early reallocations. The list grows past 128.
			listSpojeni = new ArrayList(128);
		}

		/// <summary>
		/// Přidá hranu(spojení) do listu spojeni
		/// </summary>
		/// <param name="spojeni">validní reference na objekt</param>
		public void Add(SpojeniTras spojeni)
		{
			// Rejecting null keeps every stored element non-null, which ToString and the indexers
			// rely on when they call members of the elements.
			if(spojeni == null)
				throw new PraceSDatovymiObjektyException("Není možné přidat objekt null");

			listSpojeni.Add(spojeni);
		}

		/// <summary>
		/// Přístup k jednotlivým hranám podle jejich pozice.
		/// </summary>
		public SpojeniTras this[int index]
		{
			get
			{
				return (SpojeniTras)this.listSpojeni[index];
			}
		}

		/// <summary>
		/// Přístup k první nebo poslední hraně pomocí direktivy.
		/// </summary>
		public SpojeniTras this[string directiva]
		{
			get
			{
				if(directiva == "first")
				{
					// The comparison is case-sensitive. On an empty list both "first" and "last"
					// throw from ArrayList: "last" asks for index -1.
					return this[0];
				}
				else if(directiva == "last")
				{
					return this[this.listSpojeni.Count - 1];
				}
				else
				{
					throw new PraceSDatovymiObjektyException("Neplatná direktiva v adresaci, zadáno bylo: " + directiva);
				}
			}
		}

		/// <summary>
		/// Z listu odstraní všechen datový obsah.
		/// </summary>
		public void Clear()
		{
			this.listSpojeni.Clear();
		}

		/// <summary>
		/// V případě čistého listu vrací hodnotu true.
		/// </summary>
		/// <returns></returns>
		public bool IsClear()
		{
			// Count is never negative, so this is true exactly when the list is empty.
			return this.listSpojeni.Count <= 0;
		}

		/// <summary>
		/// Počet položek v listu. Tj. počet uložených hran.
		/// </summary>
		public int Count
		{
			get
			{
				return this.listSpojeni.Count;
			}
		}

		/// <summary>
		/// Kolekce hran relevantních k dané hranové stanici; vždy vrací prázdnou kolekci.
		/// </summary>
		/// <param name="hranova">Hranová stanice</param>
		/// <param name="trasaZ">Trasa, na které se stanice vyskytuje</param>
		/// <param name="smerZ">V jakém se stanice nachází směru trasy</param>
		/// <returns></returns>
		public ArrayList GetRelevantniHrany(Stanice hranova,Trasa trasaZ,SmerTrasy smerZ)
		{
			ArrayList list = new ArrayList(2);
			return list;
		}

		/// <summary>
		/// Hrana dle specifikace argumentů (stanice,trasa, odkud); vždy vrací null.
		/// </summary>
		public SpojeniTras GetHrana(Stanice hranova, Trasa trasaZ,SmerTrasy smerZ)
		{
			return null;
		}

		/// <summary>
		/// Zda je stanice hranovou pro danou trasu ve specifickém směru; vždy vrací false.
		/// </summary>
		/// <param name="st">hledaný objekt stanice</param>
		/// <param name="tr">Trasa, na které ji hledám</param>
		/// <param name="zeSmeru">V jakém směru trasy se nachází</param>
		/// <returns></returns>
		public bool IsHrana(Stanice st,Trasa tr,SmerTrasy zeSmeru)
		{
			return false;
		}

		/// <summary>
		/// Ověří argumenty a vrací prázdný seznam hran ze stanice.
		/// </summary>
		/// <param name="trasaZ"></param>
		/// <param name="hranovaStanice"></param>
		/// <returns></returns>
		public ArrayList GetHranyZeStanice(Trasa trasaZ, Stanice hranovaStanice)
		{
			// The arguments are validated even though the result is always empty, so null input
			// fails the same way as with a real lookup.
			if(trasaZ == null || hranovaStanice == null)
				throw new PraceSDatovymiObjektyException("Vstupní objekty nemohou být null");

			return new ArrayList();
		}

		/// <summary>
		/// Pro vypsání na konzoli. Informativní, vypíše všechny hrany.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string s = string.Empty;
			for(int i=0; i < this.Count ; ++i )
			{
				// Strings are concatenated in a loop, so the cost grows quadratically with the
				// number of edges.
				s += "Hrana " + i + ":\n" + this[i].ToString() + "\n\n";
			}

			return s;
		}
	}

	/// <summary>
	/// Reprezentuje list stanic na trase.
	/// </summary>
	public sealed class ListStanicTrasy
	{
		private ArrayList list;

		/// <summary>
		/// Jediný konstruktor
		/// </summary>
		public ListStanicTrasy()
		{
			this.list = new ArrayList(32);
		}

		/// <summary>
		/// Úsporný konstruktor
		/// </summary>
		/// <param name="delka">Očekávaný počet stanic v listu.Tj. kapacita listu</param>
		public ListStanicTrasy(int delka)
		{
			// A negative delka makes the ArrayList constructor throw. The capacity is only a
			// starting size and grows as stations are added.
			this.list = new ArrayList(delka);
		}

		/// <summary>
		/// Přidá do listu stanici
		/// </summary>
		/// <param name="staniceTrasy">validní reference na objekt Stanice</param>
		public void Add(Stanice staniceTrasy)
		{
			// The checks in KontrolaDat read Id from every station without a null test, so null
			// must never be stored.
			if(staniceTrasy == null)
				throw new PraceSDatovymiObjektyException("Nelze přidat do listu objekt null");

			this.list.Add(staniceTrasy);
		}

		/// <summary>
		/// Vymaže list stanic trasy
		/// </summary>
		public void Clear()
		{
			this.list.Clear();
		}

		/// <summary>
		/// Vrací Stanici na dané pozici
		/// </summary>
		public Stanice this[int index]
		{
			get
			{
				return (Stanice)list[index];
			}
		}

		/// <summary>
		/// Vrací hraniční Stanici v závislosti na direktivě
		/// </summary>
		public Stanice this[string directiva]
		{
			get
			{
				// Same directives as in ListSpojeniTras. On an empty list, "first" and "last"
				// throw from ArrayList.
				if(directiva == "first")
				{
					return this[0];
				}
				else if(directiva == "last")
				{
					return this[this.list.Count - 1];
				}
				else
				{
					throw new PraceSDatovymiObjektyException("Neplatná direktiva v adresaci, zadáno bylo: " + directiva);
				}
			}
		}

		/// <summary>
		/// Počet uložených stanic v listu
		/// </summary>
		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}
	}

	#endregion

	#region Class - Kontrola datových objektů

	/// <summary>
	/// Statická třída s validačními metodami pro načtené datové objekty.
	/// </summary>
	public static class KontrolaDat
	{
		private const int MAX_POCET_VYPISU = 10;
		private const string ZPRAVA_PRI_PREKROCENI = "výpis je zkrácen";

		private const int POCET_CISLIC_CISLA_STANICE_MAVIS = 7;
		private const int POCET_CISLIC_CISLA_STANICE_NEMAVIS = 8;

		private const int MIN_POCET_STANIC_NA_TRASE = 2;
		private const int MIN_POCET_VSTUP_BODU_NA_TRASE = 1;

		#region Kontroly na trase

		/// <summary>
		/// Vyzývá ke kontrolám na datových objektech dané trasy.
		/// </summary>
		/// <param name="listTras">List všech tras</param>
		/// <param name="zprava">Pouze výstup</param>
		/// <returns></returns>
		public static bool Kontrola(ListTras listTras,out string zprava)
		{
			zprava = "";
			bool vyslednyFlag = true;

			// Every check runs for every route without stopping early, so the message lists all
			// failed checks of all routes. Unlike the train check, this output is not limited.
			for(int i=0; i < listTras.Count ; ++i )
			{
				if( ! PocetCislicStanic(listTras[i].ListStanic) )
				{
					vyslednyFlag = false;
					zprava += "Neprošla kontrola na počet číslic čísla stanice v trase: " + listTras[i].ToString() + "\n\n";
				}

				if( ! OpakovaniStanicVTrase(listTras[i].ListStanic) )
				{
					vyslednyFlag = false;
					zprava += "Neprošla kontrola na jedinečnost stanic v trase: " + listTras[i].ToString() + "\n\n";
				}

				if( ! MinimalniPocetStanicTrasy(listTras[i].ListStanic) )
				{
					vyslednyFlag = false;
					zprava += "Neprošla kontrola na minimální počet stanic v trase: " + listTras[i].ToString() + "\n\n";
				}

				if( ! MinimalniPocetVstupnichBoduTrasy(listTras[i]) )
				{
					vyslednyFlag = false;
					zprava += "Neprošla kontrola na minimální počet vstupních bodů v trase: " + listTras[i].ToString() + "\n\n";
				}
			}

			return vyslednyFlag;
		}

		/// <summary>
		/// Platnost stanic přes objekty - stanice - čísla stanic jsou ve správném formátu.
		/// </summary>
		/// <param name="listStanic">list stanic trasy</param>
		/// <returns></returns>
		private static bool PocetCislicStanic(ListStanicTrasy listStanic)
		{
			// 1 000 000
			int dolniMavisMez = (int)Math.Pow(10,(POCET_CISLIC_CISLA_STANICE_MAVIS  - 1));

			// 9 999 999
			int horniMavisMez = (int)Math.Pow(10,POCET_CISLIC_CISLA_STANICE_MAVIS) - 1;

			// 10 000 000
			int dolniNeMavisMez = (int)Math.Pow(10,(POCET_CISLIC_CISLA_STANICE_NEMAVIS - 1));

			// 99 999 999
			int horniNeMavisMez = (int)Math.Pow(10,POCET_CISLIC_CISLA_STANICE_NEMAVIS) - 1;

			for(int i=0; i < listStanic.Count ; ++i)
			{
				int idM2 = listStanic[i].Id;
				int idNM2 = listStanic[i].IdNeMavis2;

				// Both identifiers of every station must be in range. The first station that fails
				// ends the check.
				if(idM2 < dolniMavisMez || idM2 > horniMavisMez)
					return false;

				if(idNM2 < dolniNeMavisMez || idNM2 > horniNeMavisMez)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Kontrola, zda se v trase neopakuje žádná stanice.
		/// </summary>
		/// <param name="listStanic"></param>
		/// <returns></returns>
		private static bool OpakovaniStanicVTrase(ListStanicTrasy listStanic)
		{
			bool flagVysledne = true;
			ArrayList listJizSrovnane = new ArrayList(32);
			// Before element i+1 is checked, stations 0..i are already in listJizSrovnane, so each
			// station is compared with all earlier ones, not just its neighbour. Lists with fewer
			// than two stations pass without a comparison.
			for(int i=0; i < listStanic.Count - 1 ; ++i)
			{
				listJizSrovnane.Add(listStanic[i]);

				Stanice staniceSrovnavana = listStanic[i+1];
				// ArrayList.Contains compares by Equals of Stanice, so what counts as a repeat
				// depends on how Stanice defines equality.
				if(listJizSrovnane.Contains(staniceSrovnavana))
				{
					flagVysledne = false;
					break;
				}
			}

			return flagVysledne;
			
		}

		private static bool MinimalniPocetStanicTrasy(ListStanicTrasy listStanic)
		{
			// A route with one station passes the uniqueness check but fails here.
			return listStanic.Count >= MIN_POCET_STANIC_NA_TRASE;
		}

		private static bool MinimalniPocetVstupnichBoduTrasy(Trasa trasa)
		{
			return (trasa.ListVstupBodu.GetPocetVstupBodu() >= MIN_POCET_VSTUP_BODU_NA_TRASE);
		}
		#endregion

		#region Kontroly na spojeni

		/// <summary>
		/// Vyzývá k provádění procedur kontroly na hranách spojujících listTras.
		/// </summary>
		/// <param name="listHran">List všech hran</param>
		/// <param name="zprava">Pouze výstup</param>
		/// <returns></returns>
		public static bool Kontrola(ListSpojeniTras listHran,out string zprava)
		{
			zprava = "";
			bool vyslednyFlag = true;

			for(int i=0; i < listHran.Count ; ++i )
			{
				if( !NavaznostHranyNaTrasu(listHran[i]) )
				{
					zprava += "Neprošla kontrola na návaznost tras. - hrana " + i + " " + listHran[i].ToString();
					vyslednyFlag = false;
				}
			}
			return vyslednyFlag;
		}

		/// <summary>
		/// Kontrola návaznosti hrany na trasu; vždy vyhovuje.
		/// </summary>
		/// <param name="hrana"></param>
		/// <returns></returns>
		private static bool NavaznostHranyNaTrasu(SpojeniTras hrana)
		{
			return true;
		}
		#endregion

		#region Kontroly na Vlaky

		/// <summary>
		/// Vyzývá k provádění procedur pro kontrolu vlaků.
		/// </summary>
		/// <param name="listVlaku">List všech vlaků</param>
		/// <param name="zprava">Pouze výstup</param>
		/// <returns></returns>
		public static bool Kontrola(ListVlaku listVlaku,out string zprava)
		{
			zprava = "";
			bool vyslednyFlag = true;
			int vypisky = 0;

			// Uniqueness covers the whole list, so it is reported once, before the per-train
			// checks.
			if( ! JedinecnostCiselVlaku(listVlaku) )
			{
				vyslednyFlag = false;
				// The counter grows on every failure, even past the limit, so only the first nine
				// failures (those that leave vypisky below MAX_POCET_VYPISU = 10) add a message.
				// Later failures still clear vyslednyFlag.
				if(++vypisky < MAX_POCET_VYPISU)
					zprava +=  "Neprošla kontrola na jedinečnost čísel vlaků v seznamu\n\n";
			}

			for(int i=0; i < listVlaku.Count ; ++i)
			{
				if( ! PocetCislicStanic(listVlaku[i]) )
				{
					vyslednyFlag = false;
					if(++vypisky < MAX_POCET_VYPISU)
						zprava += "Neprošla kontrola na počet číslic stanice, " + listVlaku[i].ToString() + "\n\n";
				}

				if( ! OpakovaniStanicVListuZast(listVlaku[i].ListZastaveni))
				{
					vyslednyFlag = false;
					if(++vypisky < MAX_POCET_VYPISU)
						zprava += "Neprošla kontrola na opakování stanic v seznamu zastavení, " + listVlaku[i].ToString() + "\n\n";

				}

				if( ! RychlostiSesitak(listVlaku[i].ListZastaveni))
				{
					vyslednyFlag = false;
					if(++vypisky < MAX_POCET_VYPISU)
						zprava += "Neprošla kontrola na uvedení rychlosti (ve smyslu pol. 8 SJŘ), " + listVlaku[i].ToString() + "\n\n";

				}
			}

			// The truncation note is added once at least MAX_POCET_VYPISU failures were counted.
			// With 12 failures the text holds nine messages followed by ZPRAVA_PRI_PREKROCENI.
			if(vypisky >= MAX_POCET_VYPISU)
				zprava += ZPRAVA_PRI_PREKROCENI;

			return vyslednyFlag;
		}

		#region Kontroly na atributech vlaku

		/// <summary>
		/// Kontrola na jedinečnost čísel vlaků v seznamu.
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		private static bool JedinecnostCiselVlaku(ListVlaku list)
		{
			ArrayList listJizSrovnane = new ArrayList(256);
			for(int i=0; i < list.Count ; ++i)
			{
				// Contains is a linear scan, so the check grows quadratically with the number of
				// trains. Cislo is compared by Equals, so boxed value types compare by value.
				if(listJizSrovnane.Contains(list[i].Cislo))
					return false;
				listJizSrovnane.Add(list[i].Cislo);
			}
			return true;
		}

		#endregion

		#region Kontroly na atributech vlaku - každé zastavení zvlášť

		/// <summary>
		/// Na zastavení vlaku. Konkrétně - na délku sedmimístných čísel stanic.
		/// </summary>
		/// <param name="vlak"></param>
		/// <returns></returns>
		private static bool PocetCislicStanic(Vlak vlak)
		{
			bool vyslednyFlag = true;
			int dolniMavisMez = (int)Math.Pow(10,(POCET_CISLIC_CISLA_STANICE_MAVIS - 1));
			int horniMavisMez = (int)Math.Pow(10,POCET_CISLIC_CISLA_STANICE_MAVIS) - 1;

			for(int i=0; i < vlak.ListZastaveni.Count ; ++i)
			{
				// Only Id is checked here, against the 7-digit range. Stations with fewer than 7
				// digits fail, and so do those with more.
				int idM2 = vlak.ListZastaveni[i].Stanice.Id;

				// id mavis 2 nekontroluju

				if(idM2 < dolniMavisMez || idM2 > horniMavisMez)
				{
					vyslednyFlag = false;
					break;
				}
			}
			return vyslednyFlag;
		}

		/// <summary>
		/// Stejná kontrola jako u trasy,
		/// OpakovaniStanicVTrase(ListStanicTrasy listStanic)
		/// </summary>
		/// <param name="lZast"></param>
		/// <returns></returns>
		private static bool OpakovaniStanicVListuZast(ListZastaveniVlaku lZast)
		{
			bool flagVysledne = true;
			ArrayList listJizSrovnane = new ArrayList(32);
			for(int i=0; i < lZast.Count - 1 ; ++i)
			{
				listJizSrovnane.Add(lZast[i].Stanice);
				Stanice staniceSrovnavana = lZast[i+1].Stanice;

				if(listJizSrovnane.Contains(staniceSrovnavana))
				{
					flagVysledne = false;
					break;
				}
			}
			return flagVysledne;
		}

		private static bool RychlostiSesitak(ListZastaveniVlaku lZast)
		{
			for(int i=0; i < lZast.Count ; ++i)
			{
				// A stop still holding ZastaveniVlaku.RychlostDefault counts as having no speed
				// given. A train with no stops passes.
				if(lZast[i].RychlostSesitak == ZastaveniVlaku.RychlostDefault)
					return false;
			}
			return true;
		}
		#endregion

		#endregion
	}
	#endregion


}
