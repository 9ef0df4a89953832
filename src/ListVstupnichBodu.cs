using System.Collections;
namespace KonvertorProAvv
{
	/// <summary>
	/// Struktura listu obsahující datové štruktury VstupnihBodu, mají být tisknuty ve stejném pořadí jako stanice které jsou přes deklarovány v trase, které tyto VstupniBody náleží
	/// </summary>
	public sealed class ListVstupnichBodu	
	{
		//obaluje ArrayList
		private ArrayList list;
		/// <summary>
		/// Výchozí konstruktor
		/// </summary>
		public ListVstupnichBodu()
		{
			list = new ArrayList(32);
		}
		/// <summary>
		/// Konstruktor s definicí kapacity listu
		/// </summary>
		/// <param name="delka">Kapacita listu</param>
		public ListVstupnichBodu(int delka)
		{
			list = new ArrayList(delka);
		}
		/// <summary>
		/// Přidá objekt do listu
		/// </summary>
		/// <param name="vstupBod"></param>
		public void Add(VstupniBod vstupBod)
		{
			list.Add(vstupBod);
		}
		/// <summary>
		/// Smaže obsah listu
		/// </summary>
		public void Clear()
		{
			list.Clear();
		}
		/// <summary>
		/// Vstupní body jsou GET PROPERTY
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public VstupniBod this[int index]
		{
			get
			{
				return (VstupniBod)list[index];
			}
		}
		/// <summary>
		/// Dle trasy a stanice vrací vstupní bod
		/// </summary>
		public VstupniBod this[Trasa trasa, Stanice stanice]
		{
			get
			{
				if(trasa == null || stanice == null) throw new PraceSDatovymiObjektyException("Objekty, jež pro tento indexer specifikují vstupní bod, nesmí být null");
				int index = trasa.GetIndex(stanice);
				return this[index];
			}
		}
		/// <summary>
		/// Vrací číslo indikující počet prvků v listu
		/// </summary>
		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}
		
		/// <summary>
		/// Metoda vrací číslo udávajcí kolik v tomto listu je vstupních bodu - Tedy kolik je v listu záznamů jež budou tisknuty ve sloupci vstupních bodu
		/// </summary>
		/// <returns></returns>
		public int GetPocetVstupBodu()
		{
			int navrat = 0;
			for (int i = 0; i < list.Count; i++)
			{
				if (this[i] != null)
					navrat++;
			}
			return navrat;
		}
	}
}
