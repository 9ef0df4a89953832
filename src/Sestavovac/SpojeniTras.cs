using System;

namespace KonvertorProAvv
{
	/// <summary>
	/// Struktura, která shromažduje informace o přechodu mezi jednotlivými tratěmi v jedné stanici
	/// </summary>
	public sealed class SpojeniTras
	{
		private readonly Stanice stanice;
		private readonly Stanice naStanici;
		
		private readonly Trasa trasaZ;
		private readonly Trasa trasaDo;
		
		private readonly int vstupniBodDo;
		private readonly int vstupniBodZ;
		
		private readonly bool tvrdeSpojeni;
		private readonly bool odklon;
		
		/// <summary>
		/// Konstruktor této třídy
		/// </summary>
		/// <param name="stanice">Stanice na trati 'from'</param>
		/// <param name="naSt">Stanice na trati 'to'</param>
		/// <param name="trasaZ">Trasa 'from'</param>
		/// <param name="trasaDo">Trasa 'to'</param>
		/// <param name="vstupBodDo">Vstupní bod na trase 'to', musí být kladný a ležet na trase</param>
		/// <param name="vstupBodZ">Vstupní bod na trase 'from'</param>
		/// <param name="tvrda">Nucenost přechodu z trati na trať</param>
		/// <param name="odklon">Indikace odklonu, zdali je stanice odkonlaná ci nikoliv</param>
		public SpojeniTras(Stanice stanice, Stanice naSt, Trasa trasaZ, Trasa trasaDo, int vstupBodDo,  
		                   int vstupBodZ, bool tvrda, bool odklon)
		{
			// All four references are required. Only the entry point on the target route is
			// validated; vstupBodZ is stored as given.
			if (stanice == null || naSt == null || trasaZ == null || trasaDo == null)
			{
				throw new VytvareniDatovychObjektuException("Žádný z vstupních objektů nesmí být null");
			}
			// Checked before ObsahujeVstupniBod, so the route is only asked about points of 1 or
			// more.
			if (vstupBodDo < 1)
			{
				throw new VytvareniDatovychObjektuException("Vstupní bod musí být kladný");
			}
			if (!trasaDo.ObsahujeVstupniBod(vstupBodDo))
			{
				throw new VytvareniDatovychObjektuException("Vstupní bod neleží na trase");
			}
			
			this.stanice = stanice;
			this.naStanici = naSt;
			this.trasaZ = trasaZ;
			this.trasaDo = trasaDo;
			
			this.vstupniBodDo = vstupBodDo;
			this.vstupniBodZ = vstupBodZ;
			
			this.tvrdeSpojeni = tvrda;
			this.odklon = odklon;
		}

		/// <summary>
		/// <c>Read-only</c> Trasa, na kterou je míněno v trati na trať jet
		/// </summary>
		public Trasa TrasaDo
		{
			get {return trasaDo;}
		}
		
		/// <summary>
		/// <c>Read-only</c> Trasa, ze které je míněno, aby se v trati na trať vyjíždělo
		/// </summary>
		public Trasa TrasaZ
		{
			get {return trasaZ;}
		}
		
		/// <summary>
		/// <c>Read-only</c> Stanice, ze které se míní v trati na trať vyjíždět
		/// </summary>
		public Stanice ZeStanice
		{
			get {return stanice;}
		}
		
		/// <summary>
		/// <c>Read-only</c> Stanice, na kterou se míní na trať na trať vjíždět
		/// </summary>
		public Stanice NaStanici
		{
			get {return naStanici;}
		}
		
		/// <summary>
		/// <c>Read-only</c> Vstupní bod na trase, na kterou se vjíždí
		/// </summary>
		public int NaBod
		{
			get {return vstupniBodDo;}
		}

		/// <summary>
		/// <c>Read-only</c> Vstupní bod na trase, ze které se vyjíždí
		/// </summary>
		public int ZBodu
		{
			get {return vstupniBodZ;}
		}
		
		/// <summary>
		/// <c>Read-only</c> Indikuje, jestli je přechod nucený
		/// </summary>
		public bool TvrdeSpojeni
		{
			get {return tvrdeSpojeni;}
		}

		
		public bool Odklonova
		{
			get {return odklon;}
		}

		
		/// <summary>
		/// Porovnání dvou instanci <c>Spojeni</c> tedy <c>h1</c> a <c>h2</c>. Hrany jsou považovány za opačné tehdy,
		/// pokud mají shodné 'odklon', 'tvrde spojeni', mají stanice opačně uspořádané,
		/// a zároveň platí to samé i s tratěmi
		/// </summary>
		/// <param name="h1">Odkaz na instanci <c>Spojeni</c></param>
		/// <param name="h2">Odkaz na instanci <c>Spojeni</c></param>
		/// <returns>True, pokud jsou hrany opačné</returns>
		public static bool Opacna (SpojeniTras h1, SpojeniTras h2)
		{
			// Two connections are opposite when one is the reverse of the other with the same
			// flags. Example: from station A on route T1 to station B on route T2, against from B
			// on T2 to A on T1. Entry points are not compared.
			if (h1.Odklonova == h2.Odklonova &&
				h1.TvrdeSpojeni == h2.TvrdeSpojeni &&
				Stanice.Equals(h1.NaStanici, h2.ZeStanice) &&
				Stanice.Equals(h1.ZeStanice, h2.NaStanici) &&
				h1.TrasaZ.Equals(h2.TrasaDo) &&
				h1.TrasaDo.Equals(h2.TrasaZ)
			   )
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Metoda <c>toString</c>, která slouží pro výpis stavu dané instance <c>Spojeni</c>
		/// </summary>
		/// <returns>String, reprezentující objekt pro ladění</returns>
		public override string ToString()
		{
			// With neither flag set, the text names no routes or stations. Only the
			// hard-connection-only case also lists the entry points.
			if (!this.odklon && !this.tvrdeSpojeni)
			{
				return "ani odklon, ani tvrde spojeni";
			}
			if (this.odklon && this.tvrdeSpojeni)
			{
				return "odklon a tvrde spojeni" + "\nz: "+trasaZ.ToString() +
					"\nna: "+trasaDo.ToString() + "\nze st.: "+ stanice.ToString() +
					"\nna st.: "+naStanici.ToString();
			}
			if (this.tvrdeSpojeni)
			{
				return "tvrde spojeni" + "\nz: "+trasaZ.ToString() +
					"\nna: "+trasaDo.ToString() + "\nze st.: "+ stanice.ToString() +
					"\nna st.: "+ naStanici.ToString() + "\nz bodu: " +
					vstupniBodZ.ToString() + "\nna bod: "+ NaBod.ToString();
			}
			if (this.odklon)
			{
				return "odklon" + "\nz: "+trasaZ.ToString() +
					"\nna: "+trasaDo.ToString() + "\nze st.: "+ stanice.ToString() +
					"\nna st.: "+naStanici.ToString();
			}
			return "chyba";
		}
	}
}
