using System;
using System.Collections;
using System.Collections.Generic;
namespace KonvertorProAvv
{
	/// <summary>
	/// Datová struktura určená pro uchovávání zprostředkovaných objektů třídy Trasa
	/// </summary>
	public sealed class ListTras
	{
		//Obaluje ArrayList
		private ArrayList listTras;
		/// <summary>
		/// Konstruktor vytvoří prázdný List
		/// </summary>
		public ListTras()
		{
			listTras = new ArrayList(32);
		}

		/// <summary>
		/// Přidá zadanou trasu do listu. Trasa nesmí být rovna null
		/// </summary>
		/// <param name="trasa">Trasa k přidání</param>
		/// <param name="radit">Zda se má po přidání zatřídit do listu trasa na potřebné místo</param>
		public void Add(Trasa trasa, bool radit)
		{
			if (trasa == null) throw new PraceSDatovymiObjektyException("Nelze přidat do seznamu null objekt");
			listTras.Add(trasa);
			if (radit) Sort();
		}
		//Metoda slouží jako pomocná v metodě Add a sjednoceni
		//Kontroluje pokud byla nějaká trasa přidána do listu, nalezne pro ni správné místo
		private void Sort()
		{
			bool opakuj = true;
			while(opakuj)
			{
				opakuj = false;
				for(int i = 0; i < listTras.Count-1; i++)
				{
					if(this[i].Cislo > this[i+1].Cislo || (this[i].Cislo == this[i+1].Cislo && this[i].VstupniBodyOd > this[i+1].VstupniBodyOd))
					{
						Trasa swap = this[i+1];
						this[i+1] = this[i];
						this[i] = swap;
						opakuj = true;
					}
				}
			}		
		}
		/// <summary>
		/// Počet prvků listu - celkový počet tras v listu
		/// </summary>
		public int Count
		{
			get
			{
				return listTras.Count;
			}
		}
		/// <summary>
		/// Smaže obsah listu
		/// </summary>
		public void Clear()
		{
			for(int i = 0; i < listTras.Count; i++)
			{
				this[i].ListStanic.Clear();
				this[i].ListVstupBodu.Clear();
			}
			listTras.Clear();
		}
		/// <summary>
		/// Vrací true pokud je list prázdný, v opačném případě vrací false
		/// </summary>
		/// <returns></returns>
		public bool IsClear()
		{
			return listTras.Count>0 ? false : true;
		}
		/// <summary>
		/// Umožňuje přístup k objektu v listu dle indexu.
		/// </summary>
		/// <param name="i">Index</param>
		/// <returns></returns>
		public Trasa this[int i]
		{
			get
			{
				return (Trasa)listTras[i];
			}
			set
			{
				listTras[i] = value;
			}
		}
		/// <summary>
		/// Umožňuje přístup k objektu v listu dle zadané direktivy - Možné je first a last
		/// </summary>
		public Trasa this[String directiva]
		{
			get
			{
				Trasa navrat;
				if(directiva == "first")
					navrat = this[0];
				else if(directiva == "last")
					navrat = this[listTras.Count-1];
				else throw new PraceSDatovymiObjektyException("Neplatná direktiva v adresaci, zadáno bylo: " + directiva);
			
				return navrat;
			}
		}

		/// <summary>
		/// Vyhledá v tomto listu všechny trasy obsahující v sobě zadanou stanici st. Pouze nalezne kompatibilní, sama trasa nebude modifikována
		/// </summary>
		/// <param name="st">Stanice, která musí být v trase obsažena</param>
		/// <param name="hlidat">Hlídat zda trasa trNeuvazovat? - stejně jako trNeuvazovat nemá žádný efekt pokud je hlidat = false</param>
		/// <param name="trNeuvazovat">Má li se nekontrolovat zda zadaná trasa je stejná - dle hlidat</param>
		/// <returns></returns>
		public IList<Trasa> GetSouvisejici(Stanice st, bool hlidat, Trasa trNeuvazovat) 
		{
			IList<Trasa> navrat = new List<Trasa>(32);
			
			for(int i = 0; i < Count; i++)
			{
				if(this[i].ObsahujeStanici(st))
				{
					if(!hlidat || !trNeuvazovat.Equals(this[i]))
						navrat.Add(this[i]);
				}
			}

			return navrat;		
		}

		/// <summary>
		/// Vyhledá v tomto listu všechny trasy obsahující v sobě zadaný úsek od s1 do s2. Pouze nalezne kompatibilní, sama trasa nebude modifikována
		/// </summary>
		/// <param name="s1">Stanice výchozí</param>
		/// <param name="s2">Stanice cílová</param>
		/// <returns></returns>
		public IList<Trasa> GetSouvisejici(Stanice s1, Stanice s2)
		{
			IList<Trasa> navrat = new List<Trasa>(32);

			for(int i = 0; i < Count; i++)
			{
				if(this[i].ObsahujeStanici(s1) && this[i].ObsahujeStanici(s2))
				{
					navrat.Add(this[i]);
				}
			}

			return navrat;
		}


		/// <summary>
		/// Vyhledá a vrátí traso dle čísla trasy a stanice, vazby na kterou má trasa obsahovat
		/// </summary>
		/// <param name="cislo">Číslo trasy pod kterým má být nalezena</param>
		/// <param name="bodNaTrase">Číslo stanice, jež musí být v trase obsažena</param>
		/// <returns></returns>
		public Trasa Get(int cislo, int bodNaTrase)
		{
			Trasa navrat = null;
			for(int i = 0; i < Count; i++)
			{
				if(this[i].Equals(cislo, bodNaTrase))
				{
					navrat = this[i];
					break;
				}
			}
			if(navrat == null) throw new PraceSDatovymiObjektyException("Požadovaná trasa nebyla nalezena (T=" + cislo.ToString() + ",na bod B=" + bodNaTrase.ToString());
			return navrat;
		}

		/// <summary>
		/// Nalezne a vrátí trasu ze souboru tras pro AVV
		/// </summary>
		/// <param name="cislo">Číslo trasy</param>
		/// <param name="vstupBodOd">Číslo vstupního bodu od</param>
		/// <param name="vsupBodDo">Číslo vstupního bodu do</param>
		/// <returns>Soubor v AvvTrasa odpovídající trase</returns>
		public Trasa Get(int cislo, int vstupBodOd, int vsupBodDo)
		{
			Trasa navrat = null;
			for(int i = 0; i < Count; i++)
			{
				if(this[i].Equals(cislo, vstupBodOd, vsupBodDo))
				{
					navrat = this[i];
					break;
				}
			}
			if(navrat == null) throw new PraceSDatovymiObjektyException("Požadovaná trasa nebyla nalezena (T=" + cislo.ToString() + ",B=" + vstupBodOd.ToString() + ".." + "B=" + vsupBodDo.ToString());
			return navrat;
		}

		/// <summary>
		/// Převede data v tomto listu do ArrayListu
		/// </summary>
		/// <param name="listTras"></param>
		/// <returns></returns>
		public static explicit operator ArrayList(ListTras listTras)
		{
			ArrayList navrat = new ArrayList(listTras.Count);
			for(int i = 0; i < listTras.Count; i++) navrat.Add(listTras[i]);
			return navrat;
		}

		/// <summary>
		/// Z daného bodu na plátně, na kterém se tisknou data v tomto listu, zjišťuje jaký druh informace má daný bod obsahovat. Hodi se pro metody tiskující info o trasách do grafu ve staré podobě
		/// </summary>
		/// <param name="pozMysX">Horizontální pozice x pro kterou se má zjišťovat typ tisknutého obsahu</param>
		/// <returns></returns>
		public static String VysvetlivkyPrint(int pozMysX)
		{
			String navrat;

			if(pozMysX >= 0 && pozMysX < 60)
				navrat = "Číslo stanice ve starém formátu";
			else if(pozMysX >= 60 && pozMysX < 120)
				navrat = "Číslo stanice dle MAVIS2";
			else if(pozMysX >= 120 && pozMysX < 235)
				navrat = "Název (pokud je uveden)";
			else if(pozMysX >= 235 && pozMysX < 260)
				navrat = "Vstupní bod ve směru trasy";
			else if(pozMysX >= 260 && pozMysX < 285)
				navrat = "Vstupní bod v protisměru trasy";
			else if(pozMysX >= 285 && pozMysX < 320)
				navrat = "Dodržení času průjezdu ve směru";
			else if(pozMysX >= 320 && pozMysX < 350)
				navrat = "Dodržení času průjezdu v protisměru";
			else if(pozMysX >= 350 && pozMysX < 375)
				navrat = "Vjezd do rovna ve směru trasy";
			else if(pozMysX >= 375 && pozMysX < 400)
				navrat = "Odjezd do rovna ve směru trasy";
			else if(pozMysX >= 400 && pozMysX < 420)
				navrat = "Vjezd do rovna v protisměru trasy";
			else if(pozMysX >= 420 && pozMysX < 440)
				navrat = "Odjezd do rovna v protisměru trasy";
			else if(pozMysX >= 440 && pozMysX < 475)
				navrat = "Zastavení čelem vlaku ve směru trasy";
			else if(pozMysX >= 475 && pozMysX < 505)
				navrat = "Zastavení čelem vlaku v protisměru trasy";
			else if(pozMysX >= 505 && pozMysX < 540)
				navrat = "Omezení rychlosti na návěstidle před vjezdem ve směru trasy";
			else if(pozMysX >= 540 && pozMysX < 565)
				navrat = "Omezení rychlosti na návěstidle na vjezdu ve směru trasy";
			else if(pozMysX >= 565 && pozMysX < 595)
				navrat = "Omezení rychlosti na návěstidle na odjezdu ve směru trasy";
			else if(pozMysX >= 595 && pozMysX < 625)
				navrat = "Omezení rychlosti na návěstidle za odjezdem ve směru trasy";
			else if(pozMysX >= 625 && pozMysX < 650)
				navrat = "Omezení rychlosti na návěstidle před vjezdem v protisměru trasy";
			else if(pozMysX >= 650 && pozMysX < 675)
				navrat = "Omezení rychlosti na návěstidle na vjezdu v protisměru trasy";
			else if(pozMysX >= 675 && pozMysX < 705)
				navrat = "Omezení rychlosti na návěstidle na odjezdu v protisměru trasy";
			else if(pozMysX >= 705 && pozMysX < 735)
				navrat = "Omezení rychlosti na návěstidle za odjezdem v protisměru trasy";
			else navrat = string.Empty;


			return navrat;
		}

		/// <summary>
		/// Vrací řetězec obsahující trasy v listu, u každé trasy i její stanice
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			String navrat = string.Empty;
			for(int i = 0; i < Count; i++)
				navrat += (this[i].ToString() + "\n" + this[i].StaniceToString() + "\n\n");
			
			return navrat;
		}
	}
}
