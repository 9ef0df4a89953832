using System;
using System.Collections;
using System.Collections.Generic;
namespace KonvertorProAvv
{
	/// <summary>
	/// Monitoring chování programu za pomocí logu. Data jsou uchovávána v paměti a log je možno vyprázdnit. Jedná se o singleton
	/// </summary>
	public sealed class Logovani
	{
		/// <summary>
		/// Vrací referenci na singleton. Instance je vytvořena při prvním přístupu, jinak je vracena dříve vytvořená instance
		/// </summary>
		public static Logovani Instance
		{
			get
			{
				// The instance is created on first access and reused after that. The constructor
				// is private, so this is the only way to get an instance.
				if(instance == null)
					instance = new Logovani();
				return instance;
			}
		}
		int maxZprav = 4000;//maxZprav je maximální počet zpráv, které mohou být uchovávány v logu
		private Logovani()
		{
		}
		private static Logovani instance;
		//ArrayListy obalují samotná data
		private ArrayList listZprav = new ArrayList(16384);
		private ArrayList listCasu = new ArrayList(16384);
		private ArrayList listVyjimek = new ArrayList(256);
		private ArrayList listMimoradnychVlaku = new ArrayList(256);
		private ArrayList listFiktivnichVlaku = new ArrayList(256);
		private ArrayList listKomentaru = new ArrayList(256);
		//sekundární část
		private ArrayList listTypuZasahu = new ArrayList(256);
		private ArrayList listChybSestJR = new ArrayList(1024);
		/// <summary>
		/// Určuje maximální počet záznamů - zpráv uchovávaných v datové struktuře. Pokud je počet překročen, smaže se celý log
		/// </summary>
		public int MaxZprav
		{
			set
			{
				this.maxZprav = value;
				// The log is cleared only when a list is strictly longer than the new limit. A log
				// exactly at the limit is kept and is cleared on the next add.
				if(listCasu.Count > value || listZprav.Count > value)
					SmazatLog();
			}
		}
		/// <summary>
		/// Smaže obsah logu
		/// </summary>
		public void SmazatLog()
		{
			this.listZprav.Clear();
			this.listCasu.Clear();
			// The marker message and its time are added as a pair, which keeps listZprav and
			// listCasu the same length.
			this.listZprav.Add("\n\nLOG BYL SMAZÁN");
			listCasu.Add(DateTime.Now);
		}
		/// <summary>
		/// Přidá do listu zprávu, čas přidání odpovídá aktuálnímu času
		/// </summary>
		/// <param name="zprava"></param>
		public void PridejZpravu(String zprava)
		{
			//tím, že se nad oběmi listy provádí tato kontrola, nehrozí nebezpečí že listy budou různě dlouhé
			if(listCasu.Count+1 > maxZprav || listZprav.Count+1 > maxZprav)
				SmazatLog();//a hned jako první se v log přidá zpráva
			listZprav.Add(zprava);
			listCasu.Add(DateTime.Now);
		}
		/// <summary>
		/// Přidá zprávu systemu o tom s jakým vlakem se pracuje
		/// </summary>
		/// <param name="zprava"></param>
		/// <param name="vlak"></param>
		public void PridejZpravu(String zprava, Vlak vlak)
		{
			// A null vlak, stanice or trasa in these overloads throws when ToString is called,
			// before anything is logged.
			PridejZpravu(vlak.ToString() + " " + zprava);
		}
		/// <summary>
		/// Přidá zprávu systému o tom jaká stanice způsobuje problém
		/// </summary>
		/// <param name="zprava"></param>
		/// <param name="stanice"></param>
		public void PridejZpravu(String zprava, Stanice stanice)
		{
			PridejZpravu(stanice.ToString() + " " + zprava);
		}
		/// <summary>
		/// Přidá informaci o trase
		/// </summary>
		/// <param name="zprava"></param>
		/// <param name="trasa"></param>
		public void PridejZpravu(String zprava, Trasa trasa)
		{
			PridejZpravu(trasa.ToString() + " " + zprava);
		}
		
		/// <summary>
		/// overload PridejZpravu(String zprava, Vlak vlak)
		/// </summary>
		/// <param name="zprava"></param>
		/// <param name="vlak"></param>
		/// <param name="stanice"></param>
		public void PridejZpravu(String zprava, Vlak vlak, Stanice stanice)
		{
			PridejZpravu(vlak.ToString() + " " + stanice.ToString() + " " + zprava);
		}
		/// <summary>
		/// V případě, že se jedná o konkrétní stanici na konktétní trase
		/// </summary>
		/// <param name="zprava"></param>
		/// <param name="vlak"></param>
		/// <param name="stanice"></param>
		/// <param name="trasa"></param>
		public void PridejZpravu(String zprava, Vlak vlak, Stanice stanice, Trasa trasa)
		{
			PridejZpravu(vlak.ToString() + " " + trasa.ToString() + " " + stanice.ToString() + " " + zprava);
		}
		/// <summary>
		/// Přidá výjimku.
		/// </summary>
		/// <param name="e"></param>
		public void PridejVyjimku(Exception e)
		{
			this.listVyjimek.Add(e);
		}
		/// <summary>
		/// Vrací obsah logu
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string navrat = string.Empty;
			navrat += "Výpis logu:\n";
			// The loop runs while either list has an index left. FormatovaniRadku indexes both
			// lists, so this relies on the two lists always being the same length.
			for(int i = 0; i < this.listZprav.Count || i < this.listCasu.Count; i++)
				navrat += this.FormatovaniRadku(i) + "\n";
			return navrat;
		}
		/// <summary>
		/// Vrací obsah listu vyjimek.
		/// </summary>
		/// <returns></returns>
		public String VypisVyjimek()
		{
			string navrat = string.Empty;
			for(int i = 0; i < this.listVyjimek.Count; i++)
				navrat += listVyjimek[i].ToString() + "\n";
			return navrat;
		}
		/// <summary>
		/// Metoda pro interní involvaci
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		private string FormatovaniRadku(int i)
		{
			// listZprav holds only strings and listCasu holds only DateTime values. Both casts
			// rely on that.
			string zprava = (string)listZprav[i];
			string cas = ((DateTime)listCasu[i]).ToString();
			return zprava + " (" + cas + ")";
		}
		/// <summary>
		/// Metoda maže celý log mimořádností. Nezmaže tudíž listVyjimek.
		/// </summary>
		public void ClearLogMimoradnostiVlaky()
		{
			// All four parallel lists are cleared together so their indexes stay aligned.
			listFiktivnichVlaku.Clear();
			listMimoradnychVlaku.Clear();
			listKomentaru.Clear();
			listTypuZasahu.Clear();
		}
		/// <summary>
		/// Metoda maže celý log sestavovacích chyb.
		/// </summary>
		public void ClearLogChybSestavovani()
		{
			listChybSestJR.Clear();
		}
		/// <summary>
		/// Metoda přidá do listu mimo listu zprav kompletaci informací o tom jak se vytvářely reálné (kmenové vlaky) ze 
		/// skutečných vlaků.
		/// </summary>
		/// <param name="vlak">Kmenový vlak, ke kterému jsou dané informace odstornovány</param>
		/// <param name="odvozeneVlaky">Čísla vlaků, ze kterých se odvozoval daný 
		/// vlak odpovídající varianě</param>
		/// <param name="komentare">Komentáře k jednotlivým zasahům</param>
		public void PridejFiktivniVlak(Vlak vlak, IList<int> odvozeneVlaky, IList<string> komentare)
		{
			// The values are copied into new lists, so later changes to the caller's lists do not
			// alter the log. VypisNoveVlaky reads komentare[j] for every j of odvozeneVlaky, so
			// komentare must have at least as many items.
			ArrayList navrat = new ArrayList(odvozeneVlaky.Count);
			ArrayList komenty = new ArrayList(komentare.Count);
			for(int i = 0; i < odvozeneVlaky.Count; i++)
				navrat.Add(odvozeneVlaky[i]);
			for(int i = 0; i < komentare.Count; i++)
				komenty.Add(komentare[i]);
			// The four lists of interventions are parallel and share index i. Each Pridej* method
			// adds exactly one item to each of them, and readers depend on that alignment.
			listMimoradnychVlaku.Add(vlak);
			listFiktivnichVlaku.Add(navrat);
			listKomentaru.Add(komenty);
			listTypuZasahu.Add(TypVyberuVarianty.noveVlaky);
		}
		/// <summary>
		/// Metoda zapisuje do informační struktury, že pro daný vlak byly všechny jeho varianty sloučeny.
		/// </summary>
		/// <param name="vlak"></param>
		public void PridejInfoSlouceniVariant(Vlak vlak)
		{
			listMimoradnychVlaku.Add(vlak);
			// This is an empty list with capacity 1, so GetFiktivniVlaky returns no numbers for a
			// merged-variant entry.
			listFiktivnichVlaku.Add(new ArrayList(1));
			// Here listKomentaru holds a plain string, not an ArrayList. Only entries of type
			// noveVlaky are cast to ArrayList when printed.
			listKomentaru.Add("Pro toto číslo vlaku bylo provedeno sloučení všech jeho variant a výsledkem je největší možná nadmnožina");
			listTypuZasahu.Add(TypVyberuVarianty.sjednoceniVariant);
		}
		/// <summary>
		/// Metoda provádějící zapsání do informační struktury o tom, která varianta byla pro daný vlak vybrána.
		/// </summary>
		/// <param name="vlak"></param>
		public void PridejInfoVyberVarianty(Vlak vlak, String varianta)
		{
			listMimoradnychVlaku.Add(vlak);
			listFiktivnichVlaku.Add(new ArrayList(1));
			listKomentaru.Add("Pro toto číslo vlaku byla vybraná varianta: " + varianta);
			listTypuZasahu.Add(TypVyberuVarianty.vyberVarianty);
		}
		/// <summary>
		/// Metoda vytvářející hezkou tiskovou sestavu v podobě string formátu o tom s kterými fiktivními dopočítanými vlaky se pracovalo. Do této 
		/// sestavy jsou tisknuty komentáře i informace která varianta byla z reálných při vznikajícím reálném (kmenovém) vlaku.
		/// </summary>
		/// <returns></returns>
		public String VypisNoveVlaky()
		{
			string navrat = "Výpis nově vytvořených čísel vlaků:\n";
			for(int i = 0; i < listMimoradnychVlaku.Count; i++)
			{
				// The intervention type decides how listFiktivnichVlaku[i] and listKomentaru[i]
				// may be cast, so the check must come before the casts.
				if((TypVyberuVarianty)listTypuZasahu[i] == TypVyberuVarianty.noveVlaky)
				{
					Vlak vlak = (Vlak)listMimoradnychVlaku[i];
					navrat+="\n\n--------------------------------------------------------------------------------------------------------\n";
					navrat += (vlak.ToString() + ":\n");
					ArrayList nadmnozina = (ArrayList)listFiktivnichVlaku[i];
					ArrayList komentar = (ArrayList)listKomentaru[i];
					for(int j=0; j< nadmnozina.Count; j++)
					{
						//výpis informace, commenty
						navrat+="Varianta " + (j+1).ToString() + ": ";
						navrat += ("číslo vlaku: " + vlak.Cislo.ToString() + "+");
						navrat += nadmnozina[j].ToString();
						navrat+=(": " + komentar[j] + "\n");
					}
				}
			}
			return navrat + "--------------------------------------------------------------------------------------------------------\n";
		}
		/// <summary>
		/// Zjišťuje, které vlaky v číselníku vlaků mají zdvojené varianty, jichž sjednoceným výsledkem je 
		/// největší nadmnožina
		/// </summary>
		/// <returns></returns>
		public String VypisSlouceneVarianty()
		{
			string navrat = "Výpis vlaků, jejichž varianty byly sloučeny do největší nadmnožiny:\n";
			for(int i = 0; i < listMimoradnychVlaku.Count; i++)
			{
				if((TypVyberuVarianty)listTypuZasahu[i] == TypVyberuVarianty.sjednoceniVariant)
				{
					Vlak vlak = (Vlak)listMimoradnychVlaku[i];
					navrat+="\n\n---------------------------------------------------------------------------------------------------------------------------------\n";
					navrat += (vlak.ToString() + ":\n");
					navrat +=listKomentaru[i];
				}
			}
			return navrat + "\n\n---------------------------------------------------------------------------------------------------------------------------------\n";
		}
		/// <summary>
		/// Zjišťuje, které vlaky mají vybranou primární variantu
		/// </summary>
		/// <returns></returns>
		public String VypisVybraneVarianty()
		{
			string navrat = "Výpis vlaků, jejichž varianty byly vybrány:\n";
			for(int i = 0; i < listMimoradnychVlaku.Count; i++)
			{
				if((TypVyberuVarianty)listTypuZasahu[i] == TypVyberuVarianty.vyberVarianty)
				{
					Vlak vlak = (Vlak)listMimoradnychVlaku[i];
					navrat+="\n\n-----------------------------------------------\n";
					navrat += (vlak.ToString() + ":\n");
					navrat +=listKomentaru[i];
				}
			}
			return navrat + "\n\n-----------------------------------------------\n";
		}

		/// <summary>
		/// Vrací objekt popisující z kterých všech vlaků vznikal daný kmenový vlak.
		/// </summary>
		/// <param name="vlakKmenovy"></param>
		/// <returns></returns>
		public IList<int> GetFiktivniVlaky(Vlak vlakKmenovy)
		{
			IList<int> navrat = new List<int>(4);
			int idPol = -1;
			for (int i = 0; i < listMimoradnychVlaku.Count; i++)
			{
				// Only the first matching entry is used. If the same train was logged more than
				// once, later entries are never returned.
				if (Vlak.Equals((Vlak)listMimoradnychVlaku[i], vlakKmenovy))
				{
					idPol = i;
					break;
				}
			}
			// If the train is not found, or the matching entry is not of type noveVlaky, the
			// result is an empty list and never null.
			if (idPol > -1)
			{
				ArrayList fiktVlaky = (ArrayList)this.listFiktivnichVlaku[idPol];
				for (int i = 0; i < fiktVlaky.Count; i++)
					navrat.Add((int)fiktVlaky[i]);
			}
			return navrat;

		}
		/// <summary>
		/// Ukládá chybu poskytovanou sestavovačem (pokud to tedy nebude vyplývat z návaznosti jízdních řádů vlaků)
		/// </summary>
		/// <param name="zprava">Zpráva popisující událost</param>
		/// <param name="vlak">Vlak, na kterém událost nastala</param>
		public void ChybaSestavovani(String zprava, Vlak vlak)
		{
			// The train and the message are stored as one preformatted string, with the message on
			// its own line after " - ".
			this.listChybSestJR.Add(vlak.ToString() + "\n" + " - " + zprava);
		}
		/// <summary>
		/// Vypisuje do textové sestavy v podobě stringu informace o tom na kterých vlacích a proč se nesestavil 
		/// jízdní řád.
		/// </summary>
		/// <returns></returns>
		public String VypisChybySestaveni()
		{
			string navrat = string.Empty;

			navrat += "\n\nChyby sestavování jízdního řádu vlaků:\n\n";
			// When there are no entries, the report says "žádné" instead of leaving the list
			// blank.
			if(this.listChybSestJR.Count < 1)
				navrat += "žádné";
			else
			{
				for(int i = 0; i < this.listChybSestJR.Count; i++)
					navrat += listChybSestJR[i] + "\n";
			}
			return navrat;

		}
	}
}
