using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace KonvertorProAvv
{
	/// <summary>
	/// Třída pro uchovávání jízdních řádů jedého vlaku.
	/// </summary>
	public sealed class JizdniRad
	{
		private Cas baze = null;
		private Vlak patriVlaku = null;
		
		private bool jeTaktovyKJinemu = false;

		private IList<Trasa> projizdeneTrasy = new List<Trasa>(4);
		private IList<int> vstupniBody = new List<int>(4);
		private IList<JizdniRadTrasy> radyTras = new List<JizdniRadTrasy>(4);

		public JizdniRad(Vlak vlak)
		{
			this.patriVlaku = vlak;			
			this.jeTaktovyKJinemu = false;
		}

		public IList<Trasa> ProjizdeneTrasy
		{
			get
			{
				return projizdeneTrasy;
			}
			set
			{
				projizdeneTrasy = value;
			}
		}

		public IList<int> VstupniBody
		{
			get
			{
				return vstupniBody;
			}
			set
			{
				vstupniBody = value;
			}
		}

		public IList<JizdniRadTrasy> RadyTras
		{
			get
			{
				return radyTras;
			}
			set
			{
				radyTras = value;
			}
		}

		public Cas Baze
		{
			get
			{
				return baze;
			}
			set
			{
				baze = value;
			}
		}

		public Vlak PatriVlaku
		{
			get
			{
				return patriVlaku;
			}
			set
			{
				patriVlaku = value;
			}
		}

		public bool TaktovyKJinemu
		{
			get
			{
				return jeTaktovyKJinemu;
			}
			set
			{
				jeTaktovyKJinemu = value;
			}
		}

		/// <summary>
		/// Přidá řádek tras do patřičného listu
		/// </summary>
		/// <param name="radTrasy"></param>
		public void AddRadyTras(JizdniRadTrasy radTrasy)
		{
			// Rows are kept in the order added, which JizdniDoba relies on.
			radyTras.Add(radTrasy);
		}

		/// <summary>
		/// Times are ignored. Counts, entry points in order, and each row's route and items must
		/// match. ProjizdeneTrasy is not compared.
		/// </summary>
		private static bool StejneAzNaCasy(JizdniRad jr1,JizdniRad jr2)
		{
			if(jr1.radyTras.Count != jr2.radyTras.Count)
				return false;

			if(jr1.VstupniBody.Count != jr2.VstupniBody.Count)
				return false;

			for(int i=0;i<jr1.VstupniBody.Count && i < jr2.VstupniBody.Count;++i)
			{
				if(jr1.VstupniBody[i] != jr2.VstupniBody[i])
					return false;
			}

			for(int i=0;i<jr1.radyTras.Count && i < jr2.radyTras.Count;++i)
			{
				JizdniRadTrasy rTras1 = jr1.radyTras[i];
				JizdniRadTrasy rTras2 = jr2.radyTras[i];
				if( ! JizdniRadTrasy.StejneAzNaCasy(rTras1,rTras2))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Určí jízdní dobu jízdního řádu, odečte čas prvního odjezdu od času posledního příjezdu
		/// </summary>
		/// <returns>Jízdní dobu v minutách</returns>
		public int JizdniDoba()
		{
			// Throws when radyTras is empty. The result is only meaningful if rows are stored in
			// travel order: the first row supplies the earliest departure and the last row the
			// latest arrival.
			Cas prOdjezd = radyTras[0].PrvniOdjezd();
			Cas poPrijezd = radyTras[radyTras.Count - 1].PosledniPrijezd();

			return Cas.Rozdil(poPrijezd, prOdjezd);
		}

		/// <summary>
		/// Zjišťuje, zda jsou jízdní řády Taktové.
		/// Zda se nelínou a mají stejnou jízdní podobu.
		/// Zda jedou na stejnou minutu na stejných stanicích.
		/// </summary>
		/// <param name="jR1">první jr</param>
		/// <param name="jR2">druhy jr</param>
		/// <returns></returns>
		public static bool Taktove(JizdniRad jR1,JizdniRad jR2)
		{
			// Any exception, such as a failed cast or a missing row, becomes false instead of
			// propagating.
			try
			{
				// JizdniDoba indexes the first and last row, so empty row lists are rejected
				// first.
				if(jR1.radyTras.Count < 1 || jR2.radyTras.Count < 1)
					return false;

				//nesmi se lišit jizdní řády na žádné stanici
				if( ! JizdniRad.StejneAzNaCasy(jR1,jR2))
					return false;

				int p1 = 0;
				int p2 = 0;

				// StejneAzNaCasy has already made both row counts equal, so this covers every row
				// of both schedules.
				for(int i=0;i < jR1.radyTras.Count && i < jR2.radyTras.Count;++i)
				{
					p1 += jR1.radyTras[i].PocZastavek;
					p2 += jR2.radyTras[i].PocZastavek;
				}

				if(p1 != p2)
					return false;

				// p1 equals p2 here, so this rejects trains with fewer than two stops in total.
				if(p1 < 2 && p2 < 2)
					return false;

				if(jR1.JizdniDoba() != jR2.JizdniDoba())
					return false;


				//flag značící, že už jsem aspoň na nějaké stanici našel
				//odjezdy/příjezdy ze kterých vypočtu rozdíl nastavení
				bool priOdFound = false;
				bool priPrFound = false;
				int odRozdil = 0;
				int prRozdil = 0;

				//projdu oba jr a pokud jedou na stejných stanicích (což je
				//již nyní jisté kontrolou stejnosti jr), tak porovnám čas odjezdu/
				//příjezdu z každé stanice
				for(int i=0;i<jR1.radyTras.Count;++i)
				{
					JizdniRadTrasy jrTrasy1 = jR1.radyTras[i];
					JizdniRadTrasy jrTrasy2 = jR2.radyTras[i];
					// Matching item counts per row were checked in StejneAzNaCasy, so indexing the
					// second row by j stays in range.
					for(int j=0;j<jrTrasy1.Count;++j)
					{
						//položky, kde jsou v obou jr stanice, přeskakuji
						if( ! (jrTrasy1[j].DopravniBod is Stanice) ||
							! (jrTrasy2[j].DopravniBod is Stanice))
						{
							// A point that is neither Stanice nor ZastaveniVlaku fails this cast;
							// the exception is caught below and the method returns false.
							ZastaveniVlaku zastaveni1 = (ZastaveniVlaku)jrTrasy1[j].DopravniBod;
							ZastaveniVlaku zastaveni2 = (ZastaveniVlaku)jrTrasy2[j].DopravniBod;
						
							//nemusim nic testovat když se jedná pouze o vjezd/odvjezd
							if(zastaveni1.PouzeSmerove || zastaveni2.PouzeSmerove)
								continue;

							//pokud mají oba jr odjezd
							if(zastaveni1.PrijezdOdjezd.MaOdjezd && zastaveni2.PrijezdOdjezd.MaOdjezd)
							{
								// The first stop where both trains depart fixes the offset, and
								// every later shared departure must keep it. If one departs at
								// 8:15 and the other at 7:15, every further shared departure must
								// differ by the same 60 minutes in the same direction.
								if(priOdFound)
								{
									if(Cas.Rozdil(zastaveni1.Odjezd,zastaveni2.Odjezd) != odRozdil)
										return false;
								}
								else
								{
									odRozdil = Cas.Rozdil(zastaveni1.Odjezd,zastaveni2.Odjezd);
									priOdFound = true;
								}
							}

							//pokud mají oba jr příjezd
							if(zastaveni1.PrijezdOdjezd.MaPrijezd && zastaveni2.PrijezdOdjezd.MaPrijezd)
							{
								// The arrival offset is tracked on its own and is never compared
								// with the departure offset.
								if(priPrFound)
								{
									if(Cas.Rozdil(zastaveni1.Prijezd,zastaveni2.Prijezd) != prRozdil)
										return false;
								}
								else
								{
									prRozdil = Cas.Rozdil(zastaveni1.Prijezd,zastaveni2.Prijezd);
									priPrFound = true;
								}
							}
						}
					}
				}

				// Also reached when no stop had times in both schedules, because the offsets are
				// then never set.
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
	}
   
	/// <summary>
	/// Třída obsahuje jeden řádek jízdního řádu
	/// </summary>
	public sealed class JizdniRadTrasy
	{
		private System.Collections.ArrayList listPolozek = new System.Collections.ArrayList(32);
		private readonly Trasa trasa;

		public JizdniRadTrasy(Trasa trasa)
		{
			this.trasa = trasa;
		}

		public Trasa Trasa
		{
			get
			{
				return trasa;
			}
		}

		/// <summary>
		/// Přidá polozku jízdního řádu do jednoho řádku.
		/// </summary>
		/// <param name="polozka"></param>
		public void Add(PolozkaJizdnihoRadu polozka)
		{
			// Rejecting null means every stored item can be dereferenced by PocZastavek and the
			// time searches.
			if(polozka == null)
				throw new PraceSDatovymiObjektyException("Není možné přidat null objekt");

			listPolozek.Add(polozka);
		}

		/// <summary>
		/// Vrací položku řádku jízdního řádu, řádek je seřazen v pořadí dle trasy.
		/// </summary>
		public PolozkaJizdnihoRadu this[int index]
		{
			get
			{
				return (PolozkaJizdnihoRadu)listPolozek[index];
			}
		}

		/// <summary>
		/// Vrací enumerátor položek řádku v pořadí dle trasy.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return listPolozek.GetEnumerator();
		}

		/// <summary>
		/// Počet položek v jednom řádku.
		/// </summary>
		public int Count
		{
			get
			{
				return listPolozek.Count;
			}
		}

		/// <summary>
		/// Vrací počet stanic - stojišť v jednom jizdním řádu.
		/// </summary>
 		public int PocZastavek
		{
			get
			{
				int pocet = 0;
				for(int i=0;i < Count;++i)
				{
					if(this[i].DopravniBod is ZastaveniVlaku)
						++pocet;
				}
				return pocet;
			}
		}

		/// <summary>
		/// Vrací počet stanic v jednom jizdním řádu.
		/// </summary>
		public int PocStanic
		{
			get
			{
				int pocet = 0;
				for(int i=0;i < Count;++i)
				{
					if(this[i].DopravniBod is Stanice)
						++pocet;
				}
				return pocet;
			}
		}

		/// <summary>
		/// Porovnává pouze na shodu časů, tedy, že jdou o stejné vlaky, vedené po stejné trase.
		/// </summary>
		/// <param name="jrt1"></param>
		/// <param name="jrt2"></param>
		/// <returns></returns>
		public static bool StejneAzNaCasy(JizdniRadTrasy jrt1,JizdniRadTrasy jrt2)
		{
			// Items are compared position by position, so both rows must list their points in the
			// same order. A null trasa in jrt1 throws here.
			if( ! jrt1.trasa.Equals(jrt2.trasa))
				return false;

			if(jrt1.listPolozek.Count != jrt2.listPolozek.Count)
				return false;

			for(int i=0;i<jrt1.listPolozek.Count && i < jrt2.listPolozek.Count;++i)
			{
				PolozkaJizdnihoRadu pp1 = jrt1[i];
				PolozkaJizdnihoRadu pp2 = jrt2[i];
				
				if( ! PolozkaJizdnihoRadu.StejnaAzNaCas(pp1,pp2))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Zjistí čas prvního odjezdu v jednom řádku trasy vlaku.
		/// </summary>
		/// <returns>Čas prvního odjezdu, může vrátit hodnotu Cas.Default</returns>
		public Cas PrvniOdjezd()
		{
			Cas cas = Cas.Default;
			for(int i=0;i < listPolozek.Count;++i)
			{
				PolozkaJizdnihoRadu polozka = this[i];
				if(polozka.DopravniBod is ZastaveniVlaku)
				{
					ZastaveniVlaku zastaveni = ((ZastaveniVlaku)polozka.DopravniBod);
					if(zastaveni.PrijezdOdjezd.MaOdjezd)
					{
						// Cas.Default marks that no departure has been seen yet. It is returned
						// unchanged when no stop in the row departs.
						if(cas == Cas.Default || cas > zastaveni.Odjezd)
							cas = zastaveni.Odjezd;
					}
				}
			}
			return cas;
		}

		/// <summary>
		/// Zjistí posledního příjezdu v jednom řádku trasy vlaku.
		/// </summary>
		/// <returns>Čas posledního příjezdu, může vrátit hodnotu Cas.Default</returns>
		public Cas PosledniPrijezd()
		{
			Cas cas = Cas.Default;
			for(int i=0;i < listPolozek.Count;++i)
			{
				PolozkaJizdnihoRadu polozka = this[i];
				if(polozka.DopravniBod is ZastaveniVlaku)
				{
					ZastaveniVlaku zastaveni = ((ZastaveniVlaku)polozka.DopravniBod);
					if(zastaveni.PrijezdOdjezd.MaPrijezd)
					{
						// Keeps the latest arrival; Cas.Default means none has been found yet.
						if(cas == Cas.Default || cas < zastaveni.Prijezd)
							cas = zastaveni.Prijezd;
					}
				}
			}
			return cas;
		}
	}
}
