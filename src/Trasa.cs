using System;
using System.Collections;
using System.Collections.Generic;

namespace KonvertorProAvv
{
	/// <summary>
	/// Konverzní objekt, který u každé Trasy drží sled stanic. Patří mezi hlavní 
	/// datové objekty.
	/// </summary>
	public sealed class Trasa
	{
		#region Private static fields
		private const int FIND_FAIL = -1;
		#endregion

		/// <summary>
		/// ArrayList složená ze stanic podle pozice na trase. Indexace kolekce <see cref="listStanic"/> je shodná s indexací kolekce <see cref="listVstupBodu"/>.
		/// </summary>
		private readonly ListStanicTrasy listStanic;
		/// <summary>
		/// ArrayList složená z vstupních bodů podle pozice na trase. Indexace kolekce <see cref="listVstupBodu"/> je shodná s indexací kolekce <see cref="listStanic"/>.
		/// </summary>
		private readonly ListVstupnichBodu listVstupBodu;
		/// <summary>
		/// Číslo trasy.
		/// </summary>
		private readonly int cislo;
		/// <summary>
		/// Vstupní bod trasy 'od'.
		/// </summary>
		private readonly int vstupniBodOd;
		/// <summary>
		/// Vstupní bod trasy 'do'.
		/// </summary>
		private readonly int vstupniBodDo;
		/// <summary>
		/// Příznakové pole, informující o tom,zda se bude trasa vyskytovat na nějaké
		/// mapě SZDC
		/// </summary>
		private int typProSZDCmapuMIB;
		private int typProSZDCmapuGIB;
		private int typProSZDCmapuETCS;

		public static Trasa Create(int cislo, int vstupniBodOd, int vstupniBodDo)
		{
			int index = NajdiTrasu(cislo, vstupniBodOd, vstupniBodDo);
			if (index != FIND_FAIL)
			{
				return (Trasa)list[index];
			}
			else
			{
				Trasa trasa = new Trasa(cislo, vstupniBodOd, vstupniBodDo);
				list.Add(trasa);
				return trasa;
			}
		}

		private static int NajdiTrasu(int cislo, int bodOd, int bodDo)
		{
			bool found = false;
			int index = 0;
			for (index = 0; index < list.Count; index++)
			{
				if (((Trasa)list[index]).Equals(cislo, bodOd, bodDo))
				{
					found = true;
					break;
				}
			}

			if (found)
				return index;
			else
				return FIND_FAIL;
		}

		#region Private fields
		/// <summary>
		/// Textová reprzentace bodů na mapě SZDC, kterou je možno poskytnout jako 
		/// informativní záznam.
		/// </summary>
		private string bodyNaSZDCmapu = string.Empty;
		/// <summary>
		/// Seznam čísel SJR, kde trasa reálně existuje.
		/// </summary>
		private IList<int> cisloSJR = new List<int>(4);
		/// <summary>
		/// Textová reprezentace poznámky.
		/// </summary>
		private string poznamka = string.Empty;
		#endregion

		#region Private ctors
		private Trasa(int cislo, int vstupniBodOd, int vstupniBodDo)
		{
			if (cislo < 1)
			{
				throw new VytvareniDatovychObjektuException(
					"číslo trasy musí být kladné");
			}
			if (vstupniBodDo < 0 || vstupniBodOd < 0)
			{
				throw new VytvareniDatovychObjektuException(
					"čísla vstupních bodů musí být nezáporná");
			}
			if (vstupniBodOd >= vstupniBodDo)
			{
				throw new VytvareniDatovychObjektuException(
					"špatný rozsah vstupních bodů - druhé číslo musí být větší než první");
			}
			this.cislo = cislo;
			this.vstupniBodOd = vstupniBodOd;
			this.vstupniBodDo = vstupniBodDo;

			this.listStanic = new ListStanicTrasy(32);
			this.listVstupBodu = new ListVstupnichBodu(32);
		}
		#endregion

		#region Public properites

		public int Count
		{
			get
			{
                return this.ListStanic.Count;
			}
		}

		public ListStanicTrasy ListStanic
		{
			get { return this.listStanic; }
		}

		public ListVstupnichBodu ListVstupBodu
		{
			get { return this.listVstupBodu; }
		}

		public int Cislo
		{
			get { return this.cislo; }
		}

		public int VstupniBodyOd
		{
			get { return this.vstupniBodOd; }
		}

		public int VstupniBodyDo
		{
			get { return this.vstupniBodDo; }
		}

		public string BodyNaSZDCmape
		{
			get { return this.bodyNaSZDCmapu; }
			set { this.bodyNaSZDCmapu = value; }
		}

		/// <summary>
		/// Vrací hodnotu, podle které<br/> 
		/// 0 - Není na žádné mapě<br/>
		/// 1 - je jen na téhle mapě<br/>
		/// 2 - je na četných/jiných mapách<br/>
		/// </summary>
		public int TypNaSZDCmapeMIB
		{
			get { return this.typProSZDCmapuMIB; }
			set { this.typProSZDCmapuMIB = value; }
		}

		/// <summary>
		/// Vrací hodnotu, podle které<br/> 
		/// 0 - Není na žádné mapě<br/>
		/// 1 - je jen na téhle mapě<br/>
		/// 2 - je na četných/jiných mapách<br/>
		/// </summary>
		public int TypNaSZDCmapeGIB
		{
			get { return this.typProSZDCmapuGIB; }
			set { this.typProSZDCmapuGIB = value; }
		}

		/// <summary>
		/// Vrací hodnotu, podle které<br/> 
		/// 0 - Není na žádné mapě<br/>
		/// 1 - je jen na téhle mapě<br/>
		/// 2 - je na četných/jiných mapách<br/>
		/// </summary>
		public int TypNaSZDCmapeETCS
		{
			get { return this.typProSZDCmapuETCS; }
			set { this.typProSZDCmapuETCS = value; }
		}

		public IList<int> CislaSJR
		{
			get { return this.cisloSJR; }
			set { this.cisloSJR = value; }
		}

		public string Poznamka
		{
			get { return this.poznamka; }
			set { this.poznamka = value; }
		}
        /// <summary>
        /// Indikuje, zda je trasa obsazována v MIB.
        /// </summary>
        public bool IsMIB
        {
            get { return this.typProSZDCmapuMIB > 0; }
        }

        /// <summary>
        /// Indikuje, zda je trasa obsazována v GIB.
        /// </summary>
        public bool IsGIB
        {
            get { return this.typProSZDCmapuGIB > 0; }
        }

        /// <summary>
        /// Indikuje, zda je trasa obsazována v ETCS.
        /// </summary>
        public bool IsETCS
        {
            get { return this.typProSZDCmapuETCS > 0; }
        }
		#endregion

		#region Public methods
		/// <summary>
		/// Přidá stanici mezi stanice na trase
		/// </summary>
		/// <param name="stanice">Stanice, která patří mezi stanice na trase</param>
		public void Add(Stanice stanice)
		{
			this.listStanic.Add(stanice);
			this.listVstupBodu.Add(null);
		}

		public void Add(Stanice stanice, VstupniBod vstupBod)
		{
			this.listStanic.Add(stanice);
			this.listVstupBodu.Add(vstupBod);
		}

		public bool ObsahujeVstupniBod(int vstupBod)
		{
			if (this.vstupniBodOd <= vstupBod && this.vstupniBodDo >= vstupBod)
				return true;

			return false;
		}

		/// <summary>
		/// Provede ověření zda trasa obsahuje danou stanici.
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		/// <exception cref="PraceSDatovymiObjektyException">
		/// Pokud testovaná stanice je null.
		/// </exception>
		public bool ObsahujeStanici(Stanice stanice)
		{
			if (stanice == null)
				throw new PraceSDatovymiObjektyException(
				"Požadovaná stanice nesmí být null");

			bool returnVal = false;
			for (int i = 0; i < this.listStanic.Count; i++)
			{
				Stanice st = this.listStanic[i];
				if (Stanice.Equals(stanice, st))
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Najde index prvku s danou stanicí.
		/// </summary>
		/// <param name="stanice"></param>
		/// <returns></returns>
		/// <exception cref="PraceSDatovymiObjektyException">
		/// Pokud hledaná stanice není v kolekci.
		/// </exception>
		public int GetIndex(Stanice stanice)
		{
			bool found = false;
			int retVal = FIND_FAIL;

			for (int i = 0; i < this.listStanic.Count; i++)
			{
				Stanice st = this.listStanic[i];
				if (stanice.Equals(st))
				{
					retVal = i;
					found = true;
					break;
				}
			}
			if (!found)
				throw new PraceSDatovymiObjektyException(
					"stanice vůbec nalezena nebyla - stanice: " + stanice.ToString());

			return retVal;
		}
		/// <summary>
		/// Najde nejbližší vstupní bod trasy v daném směru od dané stanice.
		/// </summary>
		/// <param name="st">Stanice, od které se hledá.</param>
		/// <param name="smer">Směr, ve kterém se hleda.</param>
		/// <returns></returns>
		public int GetNejblizsiBod(Stanice st, SmerTrasy smer)
		{
			int nejblizsiBod = -1;
			if (st == null || !this.ObsahujeStanici(st))
				return -1;
			// nedovoleny smer
			if (smer != SmerTrasy.po && smer != SmerTrasy.proti)
				return -1;

			int index = this.GetIndex(st);
			const int MAX_CYKL = 1000;


			int i1;
			int cyklus = 0;
			for (i1 = index; cyklus < MAX_CYKL; cyklus++)
			{
				if (i1 < 0 || i1 >= this.Count)
					break;
				Stanice temp = this.listStanic[i1];

				if (this.IsVstupnimBodem(temp))
				{
					VstupniBod bod = this.GetVstupniBod(temp);

					if (smer == SmerTrasy.po && bod.IsVstupBodemVeSmeru())
					{
						nejblizsiBod = bod.VeSmeru;
						break;
					}
					else if (smer == SmerTrasy.proti
						&& bod.IsVstupBodemVPRotismeru())
					{
						nejblizsiBod = bod.VProtismeru;
						break;
					}
				}
				// posun indexu po
				if (smer == SmerTrasy.po)
					i1--;
				// posun indexu proti
				else if (smer == SmerTrasy.proti)
					i1++;
				else
					return -1;
			}

			// našel se nejbližší vstupní bod
			if (nejblizsiBod != -1)
				return nejblizsiBod;

			// hledá se cyklem
			int i2;
			cyklus = 0;
			for (i2 = index; cyklus < MAX_CYKL; cyklus++)
			{
				if (i2 < 0 || i2 >= this.Count)
					break;
				Stanice temp = this.listStanic[i2];

				if (this.IsVstupnimBodem(temp))
				{
					VstupniBod bod = this.GetVstupniBod(temp);

					if (smer == SmerTrasy.po && bod.IsVstupBodemVeSmeru())
					{
						nejblizsiBod = bod.VeSmeru;
						break;
					}
					else if (smer == SmerTrasy.proti
						&& bod.IsVstupBodemVPRotismeru())
					{
						nejblizsiBod = bod.VProtismeru;
						break;
					}
				}
				// posun indexu proti
				if (smer == SmerTrasy.proti)
					i2--;
				// posun indexu po
				else if (smer == SmerTrasy.po)
					i2++;
				else
					return -1;
			}

			return nejblizsiBod;
		}

		/// <summary>
		/// Provede ověření směru.
		/// </summary>
		/// <param name="s1"></param>
		/// <param name="s2"></param>
		/// <returns></returns>
		public SmerTrasy ZjistiSmer(Stanice s1, Stanice s2)
		{
			// nenalezena alespoň jedna stanice
			if (!this.ObsahujeStanici(s1) || !this.ObsahujeStanici(s2))
			{
				return SmerTrasy.NonKorekt;
			}

			// zjištění indexů
			int i1 = this.GetIndex(s1);
			int i2 = this.GetIndex(s2);

			// kontroly
			if (i1 == i2 || i1 < 0 || i2 < 0)
			{
				return SmerTrasy.NonKorekt;
			}

			if (i1 < i2)
			{
				return SmerTrasy.po;
			}
			else if (i1 > i2)
			{
				return SmerTrasy.proti;
			}
			else
			{
				return SmerTrasy.NonKorekt;
			}
		}
		/// <summary>
		/// Provede vyhledání vstupního bodu na trase.
		/// </summary>
		/// <param name="stanice">Hledaná stanice</param>
		/// <returns>Vstupní bod pokud patří stanice mezi stanice trasy a je vstupním bodem.</returns>
		/// <exception cref="PraceSDatovymiObjektyException">
		/// Pokud hledaná stanice je null.
		/// </exception>
		public VstupniBod GetVstupniBod(Stanice stanice)
		{
			if (stanice == null)
				throw new PraceSDatovymiObjektyException("Hledaná stanice nesmí být null");
			bool found = false;
			int index;

			for (index = 0; index < this.listStanic.Count; index++)
			{
				if (this.listStanic[index].Equals(stanice))
				{
					found = true;
					break;
				}
			}

			if (!found)
				throw new PraceSDatovymiObjektyException("Potřebná stanice nebyla na trase nalezena - " +
					stanice.ToString());



			VstupniBod retVal = this.listVstupBodu[index];
			if (retVal == null)
				throw new PraceSDatovymiObjektyException("Stanice není vstupním bodem");

			return retVal;
		}

		/// <summary>
		/// Nalezne první vstupní bod trasy vůči zastavení vlaku. Podle tohoto
		/// vstupního bodu se bude počítat intervalová vzdálenost na trase.
		/// </summary>
		/// <param name="lZast">Seznam zastavení vlaku</param>
		/// <param name="bod">vstupní bod, pokud je nalezen, porovnatelný v rámci volání
		/// metody <see cref="Vlak.GetIntervalovaVzdalenostNaTrase"/>, pokud není nalezen 
		/// bod zůstane odkaz nastaven na <seealso langword="null"/>.</param>
		/// <param name="smer"><see cref="SmerTrasy"/> objekt, pokud trasa obsahuje 
		/// pouze jednu stanici, je nastaven na <see cref="SmerTrasy.NonKorekt"/>.
		/// </param>
		/// <returns></returns>
		public bool GetPrvniVstupniBod(ListZastaveniVlaku lZast, out VstupniBod bod, out SmerTrasy smer)
		{
			bod = null;
			smer = SmerTrasy.NonKorekt;
			ArrayList zastaveni = new ArrayList(32);
			for (int i = 0; i < lZast.Count; i++)
			{
				if (this.ObsahujeStanici(lZast[i].Stanice))
					zastaveni.Add(lZast[i].Stanice);
			}

			if (zastaveni.Count < 2)
				return false;

			Stanice s1, s2;
			int i1, i2;
			// test směru
			s1 = (Stanice)zastaveni[0];
			s2 = (Stanice)zastaveni[1];
			i1 = this.GetIndex(s1);
			i2 = this.GetIndex(s2);
			// nastavení směru
			if (i1 < i2)
				smer = SmerTrasy.po;
			else if (i1 > i2)
				smer = SmerTrasy.proti;
			else
				throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
			// test směru ve zbytku pole
			for (int i = 1; i < zastaveni.Count - 1; i++)
			{
				i1 = this.GetIndex((Stanice)zastaveni[i]);
				i2 = this.GetIndex((Stanice)zastaveni[i + 1]);

				if (i1 < i2)
				{
					if (smer != SmerTrasy.po)
						throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}
				else if (i1 > i2)
				{
					if (smer != SmerTrasy.proti)
						throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}
				else
				{
					throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}

			}
			// vyhledání prvního vstupního bodu
			if (smer == SmerTrasy.po)
			{
				for (int i = 0; i <= this.GetIndex((Stanice)zastaveni[0]); i++)
				{
					Stanice st = this.listStanic[i];
					if (this.IsVstupnimBodem(st))
					{
						bod = this.GetVstupniBod(st);
						if (bod.IsVstupBodemVeSmeru())
							return true;
						bod = null;
					}

				}
			}
			else if (smer == SmerTrasy.proti)
			{
				for (int i = this.listStanic.Count - 1; i >= this.GetIndex((Stanice)zastaveni[0]); i--)
				{
					Stanice st = this.listStanic[i];
					if (this.IsVstupnimBodem(st))
					{
						bod = this.GetVstupniBod(st);
						if (bod.IsVstupBodemVPRotismeru())
							return true;
						bod = null;
					}
				}
			}
			else
				throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");

			return false;
		}

		/// <summary>
		/// Nalezne nejbližší vstupní bod trasy vůči zastavení vlaku mohou být i 2 sady, jedna ve směru druhá v protisměru. Podle tohoto
		/// vstupního bodu se bude počítat intervalová vzdálenost na trase.
		/// </summary>
		/// <param name="lZast">Seznam zastavení vlaku</param>
		/// <param name="bod">vstupní bod, pokud je nalezen, porovnatelný v rámci volání
		/// metody <see cref="Vlak.GetIntervalovaVzdalenostNaTrase"/>, pokud není nalezen 
		/// bod zůstane odkaz nastaven na <seealso langword="null"/>.</param>
		/// <param name="smer"><see cref="SmerTrasy"/> objekt, pokud trasa obsahuje 
		/// pouze jednu stanici, je nastaven na <see cref="SmerTrasy.NonKorekt"/>.
		/// </param>
		/// <returns></returns>
		public bool GetNejblizsiVstupniBod(ListZastaveniVlaku lZast, out VstupniBod bod, out SmerTrasy smer)
		{
			bod = null;
			smer = SmerTrasy.NonKorekt;
			ArrayList zastaveni = new ArrayList(32);
			for (int i = 0; i < lZast.Count; i++)
			{
				if (this.ObsahujeStanici(lZast[i].Stanice))
					zastaveni.Add(lZast[i].Stanice);
			}

			if (zastaveni.Count < 2)
				return false;

			Stanice s1, s2;
			int i1, i2;
			// test směru
			s1 = (Stanice)zastaveni[0];
			s2 = (Stanice)zastaveni[1];
			i1 = this.GetIndex(s1);
			i2 = this.GetIndex(s2);
			// nastavení směru
			if (i1 < i2)
				smer = SmerTrasy.po;
			else if (i1 > i2)
				smer = SmerTrasy.proti;
			else
				throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
			// test směru ve zbytku pole
			for (int i = 1; i < zastaveni.Count - 1; i++)
			{
				i1 = this.GetIndex((Stanice)zastaveni[i]);
				i2 = this.GetIndex((Stanice)zastaveni[i + 1]);

				if (i1 < i2)
				{
					if (smer != SmerTrasy.po)
						throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}
				else if (i1 > i2)
				{
					if (smer != SmerTrasy.proti)
						throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}
				else
				{
					throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");
				}

			}
			// vyhledání prvního vstupního bodu
			if (smer == SmerTrasy.po)
			{
				for (int i = this.GetIndex((Stanice)zastaveni[0]); i >= 0; i--)
				{
					Stanice st = this.listStanic[i];
					if (this.IsVstupnimBodem(st))
					{
						bod = this.GetVstupniBod(st);
						// tato podmínka je tu kvůli tomu, aby se při hledání vstupního bodu ve směru nenašly body protisměru a naopak
						if (bod.IsVstupBodemVeSmeru())
							return true;
						bod = null;
					}

				}
			}
			else if (smer == SmerTrasy.proti)
			{
				for (int i = this.GetIndex((Stanice)zastaveni[0]); i <= this.listStanic.Count - 1; i++)
				{
					Stanice st = this.listStanic[i];
					if (this.IsVstupnimBodem(st))
					{
						bod = this.GetVstupniBod(st);
						// tato podmínka je tu kvůli tomu, aby se při hledání vstupního bodu ve směru nenašly body protisměru a naopak
						if (bod.IsVstupBodemVPRotismeru())
							return true;
						bod = null;
					}
				}
			}
			else
				throw new PraceSDatovymiObjektyException("Chyba při určování směru trasy vůči vlaku");

			return false;
		}

		/// <summary>
		/// Ověří, zda daná stanice je na této trase vstupním bodem.
		/// </summary>
		/// <param name="stanice">testovaný stanice</param>
		public bool IsVstupnimBodem(Stanice stanice)
		{
			bool found = false;
			int index;

			for (index = 0; index < this.listStanic.Count; index++)
			{
				if (this.listStanic[index].Equals(stanice))
				{
					found = true;
					break;
				}
			}

			if (!found)
				throw new PraceSDatovymiObjektyException("Potřebná stanice nebyla na trase nalezena");
			return this.listVstupBodu[index] != null;
		}

		public override string ToString()
		{
			string retVal = "Trasa T=" + this.cislo.ToString() + " B=" + this.vstupniBodOd + ".." +
				this.vstupniBodDo + " (" + this.listStanic["first"].Nazev + " - " +
				this.listStanic["last"].Nazev + ")" + "\nV SJŘ: ";

			for (int i = 0; i < this.cisloSJR.Count; i++)
			{
				retVal += this.cisloSJR[i].ToString();
				if (i < this.cisloSJR.Count - 1)
					retVal += "/";
			}
			if (this.poznamka != string.Empty)
				retVal += "\n(" + this.poznamka + ")";

			return retVal;
		}

		/// <summary>
		/// Poskytne seznam doprovodných parametrů ke stanici na trase.
		/// </summary>
		/// <returns></returns>
		public string StaniceToString()
		{
			OptimalizatorData optData = OptimalizatorData.Instance;
			string returnVal = string.Empty;
			for (int i = 0; i < this.listStanic.Count && i < this.listVstupBodu.Count; i++)
			{
				Stanice st = this.listStanic[i];
				returnVal += "\n" + st.ToString();

				VstupniBod vst = this.listVstupBodu[i];
				if (vst != null)
				{
					if (vst.IsVstupBodemVeSmeru())
					{
						if (vst.VeSmeru < 10)
							returnVal += "  " + vst.VeSmeru.ToString() + " ";
						else
							returnVal += " " + vst.VeSmeru.ToString() + " ";
					}
					else
					{
						returnVal += "  - ";
					}

					if (vst.IsVstupBodemVPRotismeru())
					{
						if (vst.VProtismeru < 10)
							returnVal += "  " + vst.VProtismeru.ToString() + " ";
						else
							returnVal += " " + vst.VProtismeru.ToString() + " ";
					}
					else
					{
						returnVal += "  - ";
					}
				}
				else
				{
					returnVal += "  -   - ";
				}
				//dodrzeni minimalni doby je-li specifikovane ve smeru
				if (optData.IsDodrzeniMezicasuVe(st, this))
					returnVal += " ano ";
				else
					returnVal += "  -  ";
				//dodrzeni minimalni doby je-li specifikovane proti smeru
				if (optData.IsDodrzeniMezicasuProti(st, this))
					returnVal += " ano ";
				else
					returnVal += "  -  ";

				//ve smeru(Ve) na mezistanicích je normál do rovna
				if (optData.IsDoRovnaVjezdVe(st, this))
					returnVal += " T ";
				else
					returnVal += " - ";
				//ve smeru(Ve) na mezistanicích je normál do rovna
				if (optData.IsDoRovnaOdjezdVe(st, this))
					returnVal += " T ";
				else
					returnVal += " - ";
				//proti smeru na mezistanicích je normál do rovna
				if (optData.IsDoRovnaVjezdProti(st, this))
					returnVal += " T ";
				else
					returnVal += " - ";
				//proti smeru na mezistanicích je normál do rovna
				if (optData.IsDoRovnaOdjezdProti(st, this))
					returnVal += " T ";
				else
					returnVal += " - ";

				// zastavení celem ve směru
				if (optData.IsZastaveniCelemVe(st, this))
					returnVal += " ano ";
				else
					returnVal += "  -  ";

				// zastavení celem proti směru
				if (optData.IsZastaveniCelemProti(st, this))
					returnVal += " ano ";
				else
					returnVal += "  -  ";

				//číslo Pn2 kolejový bod ve směru
				int rychlost = optData.GetP2Ve(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Pn1 kolejový bod ve směru
				rychlost = optData.GetP1Ve(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Nn1 kolejový bod ve směru
				rychlost = optData.GetN1Ve(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Nn2 kolejový bod ve směru
				rychlost = optData.GetN2Ve(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";

				//číslo Pn2 kolejový proti směru
				rychlost = optData.GetP2Proti(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Pn1 kolejový proti směru
				rychlost = optData.GetP1Proti(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Nn1 kolejový proti směru
				rychlost = optData.GetN1Proti(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
				//číslo Nn2 kolejový proti směru
				rychlost = optData.GetN2Proti(st, this);
				if (rychlost == OptimalizatorData.RYCHLOST_NEUVEDENA)
					returnVal += "  - ";
				else if (rychlost < 10)
					returnVal += "  " + rychlost.ToString() + " ";
				else if (rychlost < 100)
					returnVal += " " + rychlost.ToString() + " ";
				else
					returnVal += rychlost.ToString() + " ";
			}

			return returnVal;
		}

		/// <summary>
		/// Provede ověření, zda se daná trasa shoduje s touto trasou.
		/// </summary>
		/// <param name="cisloTrasy"></param>
		/// <param name="vstupBodOd"></param>
		/// <param name="vstupBodDo"></param>
		/// <returns></returns>
		public bool Equals(int cisloTrasy, int vstupBodOd, int vstupBodDo)
		{
			if (this.cislo == cisloTrasy)
				if (this.vstupniBodOd == vstupBodOd)
					if (this.vstupniBodDo == vstupBodDo)
						return true;

			return false;
		}
		/// <summary>
		/// Provede ověření, zda se daná trasa shoduje s touto trasou.
		/// </summary>
		/// <param name="trasa"></param>
		/// <returns></returns>
		public bool Equals(Trasa trasa)
		{
			return this.Equals(trasa.Cislo, trasa.VstupniBodyOd, trasa.VstupniBodyDo);
		}

		/// <summary>
		/// Provede ověření, zda daná trasa svým vstupním bodem patří do
		/// <see cref="VstupniBodyOd"/> <paramref name="vstupBodDo"/>
		/// trasy.
		/// </summary>
		/// <param name="cisloTrasy"></param>
		/// <param name="vstupBodDo"></param>
		/// <returns></returns>
		/// <seealso cref="ObsahujeVstupniBod"/>
		public bool Equals(int cisloTrasy, int vstupBodDo)
		{
			if (this.cislo == cisloTrasy)
				if (this.ObsahujeVstupniBod(vstupBodDo))
					return true;

			return false;
		}
		#endregion

		#region Public static methods
		/// <summary>
		/// Vyhledá a vrátí první nalezenou stanici dvou tras, která se vyskytuje
		/// na obou dvou tratích.
		/// </summary>
		/// <param name="trasa1"></param>
		/// <param name="trasa2"></param>
		/// <returns></returns>
		/// <exception cref="PraceSDatovymiObjektyException">
		/// Pokud některý objekt trasy je null.
		/// </exception>
		public static Stanice SpolecnaStanice(Trasa trasa1, Trasa trasa2)
		{
			if (Object.Equals(trasa1, null) || Object.Equals(trasa2, null))
				throw new PraceSDatovymiObjektyException("Vstupní objekty nesmí být null");
			for (int i = 0; i < trasa1.ListStanic.Count; i++)
			{
				// test stanic trasy2
				for (int j = 0; j < trasa2.ListStanic.Count; j++)
				{
					Stanice st1 = trasa1.ListStanic[i];
					if (trasa2.ListStanic[j].Equals(st1))
						return st1;
					else
						continue;
				}
			}

			return null;
		}
		#endregion
		#region Private static fileds
		/// <summary>
		/// Seznam tras databáze
		/// </summary>
		private static ArrayList list = new ArrayList();
		#endregion
	}
}
