using System;
using System.Collections.Generic;
namespace KonvertorProAvv
{
	/// <summary>
	/// Struktura listu automaticky zvětšující svoji velikost dle potřeby, umožňuje přístup k objektům dle indexu. Prvek na indexu 0 je první prvek v listu
	/// </summary>
	public sealed class ListVlaku
	{
		/// <summary>
		/// Výchozí konstruktor, vytvoří list s kapacitou 4096 prvků
		/// </summary>
		public ListVlaku() : this(4096)
		{
		}
		//obaluje List
		private IList<Vlak> listVlaku = new List<Vlak>();
		/// <summary>
		/// Konstruktor s definicí kapacity listu
		/// </summary>
		/// <param name="capacity">Kapacita listu</param>
		public ListVlaku(int capacity)
		{
			if (capacity < 1) throw new VytvareniDatovychObjektuException("Kapacita listu vlaků musí být alespoň jedna");
			listVlaku = new List<Vlak>(capacity);
		}
		/// <summary>
		/// Přidá daný objekt do listu
		/// </summary>
		/// <param name="vlak">Objekt k přidání</param>
		public void Add(Vlak vlak)
		{
			if (vlak == null) throw new PraceSDatovymiObjektyException("Nelze přidat do listu objekt null");
			if(!Contains(vlak)) listVlaku.Add(vlak);
			else Logovani.Instance.PridejZpravu("Nebyl přidán, již existuje v listu", vlak);
		}
		/// <summary>
		/// Smaže daný vlak z tohoto listu
		/// </summary>
		/// <param name="vlak">Vlak, jež má být smazán</param>
		public void Remove(Vlak vlak)
		{
			listVlaku.Remove(vlak);
		}
		/// <summary>
		/// Smaže z listu všechny vlaky s daným číslem
		/// </summary>
		/// <param name="cVlaku">Číslo vlaku, k němuž se má hledat a mazat</param>
		public void Remove(int cVlaku)
		{
			for(int i = 0; i < listVlaku.Count; i++)
			{
				if(listVlaku[i].Cislo == cVlaku)
				{
					listVlaku.RemoveAt(i--);
				}
			}
		}
		/// <summary>
		/// Vrací true pokud se v tomto listu nachází hledaný Vlak, jinak false
		/// </summary>
		/// <param name="v">Hledaný vlak</param>
		/// <returns></returns>
		public bool Contains(Vlak v)
		{
			for(int i = 0; i < listVlaku.Count; i++)
			{
				if(Vlak.Equals(listVlaku[i], v))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Vrátí objekt na indexu index v listu
		/// </summary>
		public Vlak this[int index]
		{
			get
			{
				return listVlaku[index];
			}
		
		}
		/// <summary>
		/// Umožňuje přístup k objektu v listu dle zadané direktivy - Možné je first a last
		/// </summary>
		public Vlak this[string directiva]
		{
			get
			{
				Vlak navrat;
				if(directiva == "first")
					navrat = this[0];
				else if(directiva == "last")
					navrat = this[listVlaku.Count-1];
				else throw new PraceSDatovymiObjektyException("Neplatná direktiva v adresaci, zadáno bylo: " + directiva);
			
				return navrat;
			}
		}
		/// <summary>
		/// Vrací aktuální počet prvků v listu
		/// </summary>
		public int Count
		{
			get
			{
				return listVlaku.Count;
			}
		}
		/// <summary>
		/// Smaže obsah listu
		/// </summary>
		public void Clear()
		{
			listVlaku.Clear();
		}
		/// <summary>
		/// Vrací true pokud je list prázdný, v opačném případě vrací false
		/// </summary>
		/// <returns></returns>
		public bool IsClear()
		{
			return listVlaku.Count>0 ? false : true;
		}
		/// <summary>
		/// Projde celý list a smaže jízdní řády u všech vlaků
		/// </summary>
		public void ClearJizdniRady()
		{
			for(int i = 0; i < listVlaku.Count; i++) this[i].SmazJizdniRad();
		}

		/// <summary>
		/// Vrací řetězec obsahující veškeré vlaky v listu, tak, jak je list seřazen
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			String navrat = string.Empty;
			for(int i = 0; i < Count; i++)
				navrat += (this[i].ToString() + "\nVarianta: " + this[i].ListZastaveni.Id + "\n\n" + this[i].ListZastaveni.ToString(this[i], this[i].ListZastaveni.Id) + "\n\n");
			
			return navrat;
		}
		/// <summary>
		/// Pro zadanou souřadnici vrací jaký obsah v sobě tato souřadnice zahrnuje. Důležité při tisku do grafu
		/// </summary>
		/// <param name="pozPx">Pozice v pixelech</param>
		/// <returns></returns>
		public static String VysvetlivkyPrint(int pozPx)
		{
			String navrat;

			if(pozPx >= 0 && pozPx < 60)
				navrat = "Číslo stanice ve starém formátu (XXXXXXXX - u vlaků, pokud taková stanice není v souboru tras pro AVV)";
			else if(pozPx >= 60 && pozPx < 120)
				navrat = "Číslo stanice dle MAVIS2";
			else if(pozPx >= 120 && pozPx < 230)
				navrat = "Název (pokud je uveden. Používá se název ze souboru tras, nikoliv vlaků)";
			else if(pozPx >= 230 && pozPx < 300)
				navrat = "Příjezd";
			else if(pozPx >= 300 && pozPx < 370)
				navrat = "Odjezd";
			else if(pozPx >= 370 && pozPx < 405)
				navrat = "Pouze průjezd (jako směrova stanice, nebo pro přesný čas průjezdu)";
			else if(pozPx >= 405 && pozPx < 440)
				navrat = "Dodržení mezičasu průjezdné stanice";
			else if(pozPx >= 440 && pozPx < 475)
				navrat = "Rychlost dle sešitového jízdího řádu (pol.8)";
			else if(pozPx >= 475 && pozPx < 510)
				navrat = "Zastavení čelem vlaku";
			else if(pozPx >= 510 && pozPx < 530)
				navrat = "Vjezd do rovna";
			else if(pozPx >= 530 && pozPx < 555)
				navrat = "Odjezd do rovna";
			else if(pozPx >= 555 && pozPx < 580)
				navrat = "Omezení rychlosti na návěstidle před vjezdem";
			else if(pozPx >= 580 && pozPx < 610)
				navrat = "Omezení rychlosti na návěstidle na vjezdu";
			else if(pozPx >= 610 && pozPx < 640)
				navrat = "Omezení rychlosti na návěstidle na odjezdu";
			else if(pozPx >= 640 && pozPx < 660)
				navrat = "Omezení rychlosti na návěstidle za odjezdem";
			else navrat = string.Empty;


			return navrat;
		}
	}
}
