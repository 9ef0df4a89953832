using System;

namespace KonvertorProAvv
{
	/// <summary>
	/// Jeden průjezdný bod jízdového řádu
	/// </summary>
	public sealed class PolozkaJizdnihoRadu
	{
		/// <summary>
		/// Buď stanice, nebo Zastavení vlaku
		/// </summary>
		private readonly object dopravniBod;
		/// <summary>
		/// Unlike the four speed fields below, this starts at 0, not at RYCHLOST_NEUVEDENA.
		/// </summary>
		private int rychlost;
		private int n2 = OptimalizatorData.RYCHLOST_NEUVEDENA;
		private int n1 = OptimalizatorData.RYCHLOST_NEUVEDENA;
		private int p1 = OptimalizatorData.RYCHLOST_NEUVEDENA;
		private int p2 = OptimalizatorData.RYCHLOST_NEUVEDENA;

		/// <summary>
		/// Flag defaults come from OptimalizatorData, so every new item starts with the same
		/// settings until they are set.
		/// </summary>
		private bool vjezdDoRovna = OptimalizatorData.DoRovnaDefault;
		private bool odjezdDoRovna = OptimalizatorData.DoRovnaDefault;
		
		private bool zastCelem = OptimalizatorData.ZastCelemDefault;
		private bool prujezdPresne = OptimalizatorData.DodrzeniCasuDefault;
		
		/// <summary>
		/// Vytvoří další položku jízdního řádu
		/// </summary>
		/// <param name="dopravniBod">Buď stanice, nebo ZastavniVlaku</param>
		public PolozkaJizdnihoRadu(object dopravniBod)
		{
			// Null is rejected first, then any other type. The readonly field therefore always
			// holds a Stanice or a ZastaveniVlaku.
			if (dopravniBod == null)
			{
				throw new VytvareniDatovychObjektuException("Vstupní objekt - nesmí být null");
			}
			if (dopravniBod is Stanice)
			{
				this.dopravniBod = dopravniBod;
			}
			else if (dopravniBod is ZastaveniVlaku)
			{
				this.dopravniBod = dopravniBod;
			}
			else
			{
				throw new VytvareniDatovychObjektuException("Objekt dopravn9 bod musí být buď typu Stanice, nebo ZastaveníVlaku");
			}
		}


		/// <summary>
		/// Ano, pokud tato instance reprezentuje stanici
		/// </summary>
		/// <returns>Pravda, pokud tato instance reprezentuje stanici</returns>
		public bool IsStanice()
		{
			return dopravniBod is Stanice;
		}

		/// <summary>
		/// Ano, pokud tato instance reprezentuje zastavení
		/// </summary>
		/// <returns>Pravda, pokud tato instance reprezentuje zastavení</returns>
		public bool IsZastaveni()
		{
			return dopravniBod is ZastaveniVlaku;
		}

		/// <summary>
		/// <c>ReadOnly</c> Dopravní bod, který tato položka reprezentuje. Může to být buď instance typu <c>Stanice</c>, nebo <c>ZastavniVlaku</c>
		/// </summary>
		public object DopravniBod
		{
			get {return dopravniBod;}
		}
		
		/// <summary>
		/// Reprezentuje rychlost pro průjezd kolejí, podle které se bude řídit, do další položky jízdního řádu
		/// </summary>
		public int Rychlost
		{
			get
			{
				return rychlost;
			}
			set
			{
				rychlost = value;
			}
		}


		public int P2
		{
			get
			{
				return p2;
			}
			set
			{
				p2 = value;
			}
		}
		public int P1
		{
			get
			{
				return p1;
			}
			set
			{
				p1 = value;
			}
		}
		public int N1
		{
			get
			{
				return n1;
			}
			set
			{
				n1 = value;
			}
		}
		public int N2
		{
			get
			{
				return n2;
			}
			set
			{
				n2 = value;
			}
		}
		
		public bool DoRovnaVjezd
		{
			get
			{
				return vjezdDoRovna;
			}
			set
			{
				vjezdDoRovna = value;
			}
		}
		
		public bool DoRovnaOdjezd
		{
			get
			{
				return odjezdDoRovna;
			}
			set
			{
				odjezdDoRovna = value;
			}
		}

		
		/// <summary>
		/// Ano, pokud se musí přesně dodržet mezičas průjezdu
		/// </summary>
		public bool PrujezdPresne
		{
			get
			{
				return prujezdPresne;
			}
			set
			{
				prujezdPresne = value;
			}
		}
		
		/// <summary>
		/// Ano, pokud se vlak musí zastavit čelem
		/// </summary>
		public bool ZastaveniCelem
		{
			get
			{
				return zastCelem;
			}
			set
			{
				zastCelem = value;
			}
		}
		
		/// <summary>
		/// Metoda, která porovná dva objekty <c>PolozkaJizdnihoRadu</c> bez ohledu na čas
		/// </summary>
		/// <param name="p1">Odkaz na instanci <c>PolozkaJizdnihoRadu</c></param>
		/// <param name="p2">Odkaz na instanci <c>PolozkaJizdnihoRadu</c></param>
		/// <returns>Pravda, pokud se v parametrech funkce zadané objekty shodují ve všem kromě času</returns>
		public static bool StejnaAzNaCas(PolozkaJizdnihoRadu p1, PolozkaJizdnihoRadu p2)
		{
			bool ret;
			// Points of different kinds never compare equal; the stop branch below can also return
			// false early.
			if (p1.DopravniBod is Stanice && (!(p2.DopravniBod is Stanice)))
			{
				ret = false;
			}
			else if (p1.DopravniBod is ZastaveniVlaku && !(p2.DopravniBod is ZastaveniVlaku))
			{
				ret = false;
			}
			else
			{
				if (p1.DopravniBod is ZastaveniVlaku && p2.DopravniBod is ZastaveniVlaku)
				{
					ZastaveniVlaku zp1 = (ZastaveniVlaku) p1.DopravniBod;
					ZastaveniVlaku zp2 = (ZastaveniVlaku) p2.DopravniBod;
					// Two stops match only if they share the station and the PouzeSmerove value.
					if (!Stanice.Equals(zp1.Stanice, zp2.Stanice))
					{
						return false;
					}
					if (zp1.PouzeSmerove != zp2.PouzeSmerove)
					{
						return false;
					}
				}
				else if (p1.DopravniBod is Stanice && p2.DopravniBod is Stanice)
				{
					Stanice s1 = (Stanice)p1.DopravniBod;
					Stanice s2 = (Stanice)p2.DopravniBod;
					if (!Stanice.Equals(s1, s2))
					{
						return false;
					}
				}
                // All speed limits and flags must match. The item holds no time, so none is
                // compared. Null arguments throw NullReferenceException.
                ret = p1.Rychlost == p2.Rychlost &&
                     p1.N1 == p2.N1 &&
                     p1.N2 == p2.N2 &&
                     p1.P1 == p2.P1 &&
                     p1.P2 == p2.P2 &&
                     p1.ZastaveniCelem == p2.ZastaveniCelem &&
                     p1.PrujezdPresne == p2.PrujezdPresne &&
                     p1.DoRovnaVjezd == p2.DoRovnaVjezd &&
                     p1.DoRovnaOdjezd == p2.DoRovnaOdjezd;
            }
			return ret;
		}
	}
}
