using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace KonvertorProAvv
{
	/// <summary>
	/// Třída do podoby svého listu zapouzdřuje a ukostrňuje zastavení vlaku - vzniká byla tak umožněna filtrace a tím 
	/// i eliminace nežádoucího chování. GUI části nemá pak možnost sahat na ZastaveniVlaků, ale pouze na ListZastaveniVlaku, Mimo to 
	/// se jedná o jedno z nejhodnějších míst, odkud provádět filtrování z daných čísel do čísel vlaků. Pakliže nastane potřeba skrýt nějaký
	/// záznam pro GUI - pak ho v této třídě jednoduše nenajde.
	/// </summary>
	public sealed class ListZastaveniVlaku
	{
		/// <summary>
		/// Výchozí identifikace listu. Ten je v seznamu vlaků, ale i v managerovi nahrazován skutečným idem
		/// </summary>
		public ListZastaveniVlaku() : this("Nespecifikovana")
		{
		}
		//Obaluje konkrétně ArrayList
		private ArrayList listZastaveni = new ArrayList();
		private string idVarianty;
		/// <summary>
		/// Konstruktor s parametr(ID ListuZastavení), je nastaveno s jakým id je list vytvořen
		/// </summary>
		/// <param name="id"></param>
		public ListZastaveniVlaku(string id)
		{
			idVarianty = id;
		}
		/// <summary>
		/// Umožňuje přístup ke získání a nastavení idenmtifikace listu - sestává se z čísla vlaku a čísla jeho 
		/// varianty - xxx.y
		/// </summary>
		public String Id
		{
			get
			{
				return idVarianty;
			}
			set
			{
				idVarianty = value;
			}
		}
		/// <summary>
		/// Přidá dané zastavení na konec listu
		/// </summary>
		/// <param name="zastaveniVlaku"></param>
		public void Add(ZastaveniVlaku zastaveniVlaku)
		{
			if (zastaveniVlaku == null) throw new PraceSDatovymiObjektyException("Nelze přidat do listu objekt null");
			this.listZastaveni.Add(zastaveniVlaku);
		}
		/// <summary>
		/// Vrací index-tý objekt v listu
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ZastaveniVlaku this[int index]
		{
			get
			{
				return (ZastaveniVlaku)listZastaveni[index];
			}
		}
		
		/// <summary>
		/// Zjišťuje, zda list obsahuje danou stanici, pokud ne hází výjimku, jinak vrací zastavení na indexu, na kterém je daná stanice poprvé uložena
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		public ZastaveniVlaku this[Stanice stanice]
		{
			get
			{
				if(!ObsahujeStanici(stanice))
					throw new PraceSDatovymiObjektyException("Stanice v tomto seznamu vůbec neexistuje");
				return this[GetIndex(stanice)];
			}
		}
		/// <summary>
		/// Umožňuje přístup k objektu v listu dle zadané direktivy - Možné je first a last
		/// </summary>
		public ZastaveniVlaku this[String directiva]
		{
			get
			{
				ZastaveniVlaku navrat;
				if(directiva == "first")
					navrat = this[0];
				else if(directiva == "last")
					navrat = this[listZastaveni.Count-1];
				else throw new PraceSDatovymiObjektyException("Neplatná direktiva v adresaci, zadáno bylo: " + directiva);
			
				return navrat;
			}
		}

		/// <summary>
		/// Vrací kolik zastavení je obsaženo v tomto objektu listu
		/// </summary>
		public int Count
		{
			get
			{
				return listZastaveni.Count;
			}
		}
		//metoda je proto pro overload public bool ObsahujeStanici(Stanice stanice)
		/// <summary>
		/// Vrací true pokud daný list obsahuje zadanou stanici, v opačném případě false
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		public bool ObsahujeStanici(Stanice stanice)
		{
			return this.ObsahujeStanici(stanice, 0);
		}
		/// <summary>
		/// Vrací true pokud daný list obsahuje zadanou stanici, v opačném případě false. Začíná kontrolu od zadaného indexu (v hledané variantě)
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		public bool ObsahujeStanici(Stanice stanice, int odIndexu)
		{
			bool navrat = false;
			try 
			{
				for (int i = odIndexu; i < Count; i++)
				{

					if (Stanice.Equals(this[i].Stanice, stanice))
					{
						navrat = true;
						break;
					}
				}
			}
			catch(IndexOutOfRangeException e) 
			{
				Logovani.Instance.PridejVyjimku(e); return false;
			}
			return navrat;
		}
		/// <summary>
		/// Vrací index v tomto listu, na němž se vyskytuje stanice. potřeba pro vkládání vstupních bodů a pro nepřekrývání tras
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		public int GetIndex(Stanice stanice)
		{
			bool nalezena = false;
			int index = -1;
			for (int i = 0; i < Count; i++)
			{
				ZastaveniVlaku zv = this[i];
				if (Stanice.Equals(stanice, zv.Stanice))
				{
					index = i;
					nalezena = true;
					break;
				}
			}
			if (!nalezena) 
				throw new PraceSDatovymiObjektyException("stanice vůbec nalezena nebyla - stanice: " + stanice.ToString());
			return index;
		}
		/// <summary>
		/// Vrací true pokud všechny ZastaveniVlaku v druhém listu jsou v prvním listu, ZastaveniVlaku se hledají dle stanice. Takový test je potřeba při mysleném vkládání tras, kdy je třeba zjistit zda se od sebe dvě varianty vyskytujícího vlaku liší, či zda jedna je podmnožinou druhé a v takovém případě je možno nechat jen tu druhou variantu.
		/// </summary>
		/// <param name="l1"></param>
		/// <param name="l2"></param>
		/// <param name="idVar1">Id první varianty</param>
		/// <param name="idVar2">Id druhé varianty</param>
		/// <returns></returns>
		public static bool JeNadmnozinou(ListZastaveniVlaku l1, ListZastaveniVlaku l2, Vlak vlak, string idVar1, string idVar2)
		{
			for (int i = 0; i < l2.Count; i++)
			{
				if (i >= l1.Count)
					return false;
				//pokud neobsahuje stanici
				if (!l1.ObsahujeStanici(l2[i].Stanice))
					return false;
				string navrat;
				//zjišťujeme eqivalenci
				if(!ZastaveniVlaku.Equals(l1[l2[i].Stanice], l2[i], vlak, idVar1, idVar2, out navrat, i==0, i == l2.Count - 1))
					return false;
			}
			return true;
				
		}

		/// <summary>
		/// Vrací první index na kterém se obě varianty na stejné stanici nacházejí, jinak vrací null. Standardně by se mělo s tímto použitím setkat vždy, problém může nastat, pokud při zkracování vlaku proběhl očíslovávací vlak přesně kde je stříhán - to se děje téměř téměř v případě dvoukolejek, kde odpírease od jednoho vlaku a končí u druhého - v tom případě metoda vrací null
		/// </summary>
		/// <param name="list1"></param>
		/// <param name="list2"></param>
		/// <returns></returns>
		public static int? IndexPrvniSpolecneStanice(ListZastaveniVlaku list1, ListZastaveniVlaku list2)
		{
			for (int i = 0; i < list1.Count; i++)
				for (int j = 0; j < list2.Count; j++)
					if (list1[i].Stanice == list2[j].Stanice)
						return i;
			return null;
		}

		/// <summary>
		/// Vrací true pokud oba listy mají stejná zastavení - tato metoda a metoda ZastaveniVlaku::Equals určuje pokud jsou dva vlaky stejné stanice
		/// </summary>
		/// <param name="l1"></param>
		/// <param name="l2"></param>
		/// <returns></returns>
		public static bool Equals(ListZastaveniVlaku l1, ListZastaveniVlaku l2, Vlak vlak)
		{
			//pokud se liší v počtu, tak vůbec nemá cenu pokračovat dal
			if (l1.Count != l2.Count) return false;
			for (int i = 0; i < l1.Count; i++)
				if (!ZastaveniVlaku.Equals(l1[i], l2[i]))
					return false;
			return true;
		}

		/// <summary>
		/// Kontroluje zda pro různé varianty je stejná zastavenost vlaku.
		/// </summary>
		/// <param name="listListuZast">Seznam obsahující listy, jež chcete testovat</param>
		/// <param name="vlak">Vlak k němuž tento list náleží</param>
		/// <returns>True, pokud se všechny testované varianty rovnají - tudíž jízdní řád, který je založen na jedné variantě, stejně dobře platí na tutéž stanici jako druhá varianta</returns>
		public static bool Equals(IList<ListZastaveniVlaku> listListuZast, Vlak vlak)
		{
			//pokud nemám žádný list
			if(listListuZast.Count < 1) throw new PraceSDatovymiObjektyException("V ArrayListu musí být alespoň jeden list zastavení");

			bool navrat = true;
			ListZastaveniVlaku prvniZal = listListuZast[0];
			for(int i = 1; i < listListuZast.Count; i++)
			{
				if(!Equals(prvniZal, listListuZast[i],vlak))
				{
					navrat=false;
					break;
				}
			}
			return navrat;
		}

		/// <summary>
		/// Sloučení všech variant, výsledkem je největší možná nadmnožina. Varianta, jejíž zastavení obsahuje jiná varianta,
		/// se do ní sloučí a vypustí. Vrací zbylé varianty, sloučení se povedlo, pokud zbyla jediná.
		/// </summary>
		/// <param name="listy">Listy zastavení jednotlivých variant</param>
		/// <param name="vlak">Vlak, ke kterému varianty patří</param>
		/// <param name="logInfo">Popis, která varianta byla sloučena do které, nebo proč sloučení není možné</param>
		/// <returns>Varianty, které po sloučení zbyly</returns>
		public static List<ListZastaveniVlaku> SlouceniVariant(List<ListZastaveniVlaku> listy, Vlak vlak, out string logInfo)
		{
			List<ListZastaveniVlaku> zbyle = new List<ListZastaveniVlaku>(listy);
			logInfo = string.Empty;
			for (int i = 0; i < zbyle.Count; i++)
			{
				for (int j = 0; j < zbyle.Count; j++)
				{
					if (i != j && JeNadmnozinou(zbyle[j], zbyle[i], vlak, zbyle[j].Id, zbyle[i].Id))
					{
						logInfo += "Varianta " + zbyle[i].Id + " sloučena do varianty " + zbyle[j].Id + "\n";
						zbyle.RemoveAt(i);
						i = -1;
						break;
					}
				}
			}
			if (zbyle.Count > 1)
			{
				logInfo += "Sloučení není možné, žádná z variant " + string.Join(", ", zbyle.Select(l => l.Id)) + " neobsahuje jinou\n";
			}
			return zbyle;
		}

		/// <summary>
		/// Vytvoří nový list se stejnými zastaveními, samotná zastavení se nekopírují
		/// </summary>
		/// <param name="lFrom"></param>
		/// <returns></returns>
		public static ListZastaveniVlaku DuplicateFrom(ListZastaveniVlaku lFrom)
		{
			ListZastaveniVlaku navrat = new ListZastaveniVlaku("vznikly tvrdou kopii z: " + lFrom.Id);
			for(int i = 0; i < lFrom.Count; i++)
			{
				navrat.Add(lFrom[i]);
			}
			return navrat;
		}

		/// <summary>
		/// Metoda z tohoto listu zkrátí prvních parametrem definovaný počet zastavení
		/// </summary>
		/// <param name="oKolik"></param>
		public void ZkratitOdZacatku(int oKolik)
		{
			if(listZastaveni.Count < 1) throw new PraceSDatovymiObjektyException("List je prázdný");
			for (int i = 0; i < oKolik; i++)
				if (listZastaveni.Count > 0)
					listZastaveni.RemoveAt(0);

		}
		/// <summary>
		/// Metoda z tohoto listu zkrátí posledních parametrem definovaný počet zastavení
		/// </summary>
		/// <param name="oKolik"></param>
		public void ZkratitOdKonce(int oKolik)
		{
			if(listZastaveni.Count < 1) throw new PraceSDatovymiObjektyException("List je prázdný");
			for (int i = 0; i < oKolik; i++)
				if(listZastaveni.Count > 0)
					listZastaveni.RemoveAt(listZastaveni.Count - 1);
		}
		//Metoda je jen z důvodu odstranění stanice ze standartní průjezdky
		/// <summary>
		/// Odebere z délého listu ZastaveniVlaku na Pozici i
		/// </summary>
		/// <param name="i"></param>
		public void ZkratitOPozici(int i)
		{
			if(i >= this.listZastaveni.Count) throw new PraceSDatovymiObjektyException("Nelze z této pozice odebrat zastavení");
			this.listZastaveni.RemoveAt(i);
		}

		/// <summary>
		/// jsolu implementace ToString(). Nezobrazuje idVarianty, ani zda se jedná o mysleny vlak či nikoliv
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string navrat = "Seznam zastávek vlaku:\n";
			for (int i = 0; i < Count; i++)
			{
				navrat += (this[i].ToString() + "\n");
			}
			return navrat;
		}
		/// <summary>
		/// Vrací formátovaný string v podobě variantního jízdního řádu
		/// </summary>
		/// <param name="vl"></param>
		/// <param name="idVar"></param>
		/// <returns></returns>
		public String ToString(Vlak vl, String idVar)
		{
			OptimalizatorData opt = OptimalizatorData.Instance;
			string navrat = string.Empty;
			for(int i = 0; i < Count; i++)
			{
				ZastaveniVlaku zv = this[i];
				navrat += zv.Stanice.ToString();
				if(zv.PrijezdOdjezd.MaPrijezd)
					navrat+= " " + zv.Prijezd.ToString() + " ";
				else navrat+="          ";
				if(zv.PrijezdOdjezd.MaOdjezd)
					navrat+= " " + zv.Odjezd.ToString() + " ";
				else navrat+="          ";

				if(zv.PouzeSmerove) navrat+=" ano ";
				else navrat+="  -  ";

				if(opt.IsDodrzeniMezicasu(zv.Stanice, vl, idVar))navrat+=" ano ";
				else navrat+="  -  ";

				if(zv.RychlostSesitak < 10)navrat += "   " + zv.RychlostSesitak.ToString() + " ";
				else if(zv.RychlostSesitak < 100)navrat += "  " + zv.RychlostSesitak.ToString() + " ";
				else navrat += " " + zv.RychlostSesitak.ToString() + " ";
				if(opt.IsZastaveniCelem(zv.Stanice, vl, idVar))navrat+=" ano ";
				else navrat+="  -  ";
				if(opt.IsDoRovnaVjezd(zv.Stanice, vl, idVar))navrat+=" T ";
				else navrat+=" - ";
				if(opt.IsDoRovnaOdjezd(zv.Stanice, vl, idVar))navrat+=" T ";
				else navrat+=" - ";
				int r = opt.GetP2(zv.Stanice, vl, idVar);
				if(r==OptimalizatorData.RYCHLOST_NEUVEDENA) navrat+="  - ";
				else if(r < 10)navrat += "  " + r.ToString() + " ";
				else if(r < 100)navrat += " " + r.ToString() + " ";
				else navrat += r.ToString() + " ";

				r = opt.GetP1(zv.Stanice, vl, idVar);
				if(r==OptimalizatorData.RYCHLOST_NEUVEDENA) navrat+="  - ";
				else if(r < 10)navrat += "  " + r.ToString() + " ";
				else if(r < 100)navrat += " " + r.ToString() + " ";
				else navrat += r.ToString() + " ";

				r = opt.GetN1(zv.Stanice, vl, idVar);
				if(r==OptimalizatorData.RYCHLOST_NEUVEDENA) navrat+="  - ";
				else if(r < 10)navrat += "  " + r.ToString() + " ";
				else if(r < 100)navrat += " " + r.ToString() + " ";
				else navrat += r.ToString() + " ";

				r = opt.GetN2(zv.Stanice, vl, idVar);
				if(r==OptimalizatorData.RYCHLOST_NEUVEDENA) navrat+="  - ";
				else if(r < 10)navrat += "  " + r.ToString() + " ";
				else if(r < 100)navrat += " " + r.ToString() + " ";
				else navrat += r.ToString() + " ";
				navrat+="\n";
			}

			return navrat;
		}
	}
}
