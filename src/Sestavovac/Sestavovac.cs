using System.Collections.Generic;
using System.Linq;

namespace KonvertorProAvv
{
	/// <summary>
	/// Sestavovací funkce - knihovní takříkajíc statický čistý stroj
	/// Vypočítá na základě dat o trase jednotlivé zastávky
	/// </summary>
	public static class Sestavovac
	{
        /// <summary>
        /// Stores the last accepted (route number, entry point) pair for the suspicious-transition
        /// check. An Item1 of -1 means no pair yet. This static state is shared by all calls.
        /// </summary>
        private static (int, int) predchoziTrasa = (-1, 0);

        /// <summary>
        /// Metoda pro získání směru mezi dvěma stanicemi
        /// </summary>
        /// <param name="stPrvni">Ze stanice</param>
        /// <param name="stDruha">Na stanici</param>
        /// <param name="listZastaveni">Seznam zastavení, ve kterém se stanice vyskytují vlastní</param>
        /// <returns>Směr, ve kterém se jezdí - dle posloupnosti v jízdním řádu, nikoliv dle toho, kam je traťová kolej obrácena</returns>
        private static SmerTrasy SmerTrasyKListuZastaveni(Stanice stPrvni, Stanice stDruha, ListZastaveniVlaku listZastaveni)
		{
			// Equal indexes leave the direction as NonKorekt.
			SmerTrasy smer = SmerTrasy.NonKorekt;
			int prvniZast = listZastaveni.GetIndex(stPrvni);
			int druheZast = listZastaveni.GetIndex(stDruha);
			
			// pokud je prvni index menší než druhý, jedeme po
			if (prvniZast < druheZast)
			{
				smer = SmerTrasy.po;
			}
			// pokud je prvni index větší než druhý, tak jedeme proti
			else if (prvniZast > druheZast)
			{
				smer = SmerTrasy.proti;
			}
			
			return smer;
		}
		
		
		/// <summary>
		/// Metoda, která nalezne první vstupní bod trasy ve směru jízdy
		/// </summary>
		/// <param name="t">Trasa, na kterou vjíždíme</param>
		/// <param name="smer">Směr, ve kterém jedeme</param>
		/// <returns>Buď kladné číslo, jako validní index, nebo -1 jako chyobvou indikaci</returns>
		private static int GetBod(Trasa t, SmerTrasy smer)
		{
			// In the po direction the scan starts at the first station, and in proti at the last.
			// The first entry point found wins, and -1 means none or an invalid direction.
			if (smer == SmerTrasy.po || smer == SmerTrasy.proti)
			{
				if (smer == SmerTrasy.po)
				{
					// Projedeme pole vstupních bodů směrem odshora
					for (int i = 0; i < t.ListStanic.Count; i++)
					{
						// pokud narazíme na vstupní bod,
						if (t.ListVstupBodu[i].IsVstupBodemVeSmeru())
						{
							return t.ListVstupBodu[i].VeSmeru;
						}
					}
				}
				else
				{
					// Projedeme pole vstupních bodů směrem odspodu
					for (int i = t.ListStanic.Count - 1; i >= 0; i--)
					{
						// pokud narazíme na vstupní bod,
						if (t.ListVstupBodu[i].IsVstupBodemVPRotismeru())
						{
							return t.ListVstupBodu[i].VProtismeru;
						}
					}
				}
				return -1;
			}
			return -1;
		}
		
		/// <summary>
		/// Výpomocná metoda, která zjistí, zda na trati před danou stanicí (proti směru jízdy) existuje vstupní bod
		/// </summary>
		/// <param name="tr">Trasa, na kterou vjíždíme</param>
		/// <param name="iSt">Index stanice, ze které chci průjet</param>
		/// <param name="dir">Smer</param>
		/// <returns>Zda existuje vstupní bod v daném směru</returns>
		private static bool MaPredchazejiciVstupniBod(Trasa tr, int iSt, bool dir)
		{
			// With dir true this walks back from iSt toward index 0, otherwise forward to the end.
			// Null entries are skipped.
			while (dir ? iSt >= 0 : iSt < tr.Count)
			{
				if (dir ? tr.ListVstupBodu[iSt]?.IsVstupBodemVeSmeru() == true : tr.ListVstupBodu[iSt]?.IsVstupBodemVPRotismeru() == true)
				{
					return true;
				}
				iSt += dir ? -1 : 1;
			}
			return false;
		}
		
		/// <summary>
		/// Vybere ze seznamu ty trasy, které obsahují obě stanice a mají ve směru jízdy vstupní bod
		/// </summary>
		/// <param name="trMozne">Všechny trasy, které připadají v úvahu</param>
		/// <param name="st">Stanice, přes kterou vlak projíždí, stanice, která znamená aktuální bod v reflexi jízd</param>
		/// <param name="nextSt">Stanice, která je v řadě dalších a slouží pro separaci možností dalšího průjezdu</param>
		/// <returns>Seznam všech tras, přes které může vlak projet dál</returns>
		private static IList<Trasa> SouvisejiciTrasy(IList<Trasa> trMozne, Stanice st, Stanice nextSt)
		{
			// A route is kept only if it contains both stations and has an entry point at or
			// behind st in the travel direction. Each route appears once.
			IList<Trasa> lt = new List<Trasa>(16); 
			for (int i = 0; i < trMozne.Count; i++)
			{
				Trasa tc = trMozne[i];
				if (tc.ObsahujeStanici(st) && !lt.Contains(tc))
				{
					if (tc.ObsahujeStanici(nextSt))
					{
						int iSt = tc.GetIndex(st);
						bool dir = iSt < tc.GetIndex(nextSt);
						if (MaPredchazejiciVstupniBod(tc, iSt, dir))
						{
							lt.Add(trMozne[i]);
						}
					}
				}
			}
			return lt;
		}
		
		/// <summary>
		/// Metoda pro získání hrany z trati na jiné tratě
		/// </summary>
		/// <param name="trMozne">Seznam tratí, z které se může hrana "odrazit"</param>
		/// <param name="st">Stanice, která se musí shodovat s výjezdovou stanicí hrany</param>
		/// <param name="zast">Seznam zastavení, který musí obsahovat cílovou stanici hrany</param>
		/// <returns>null, pokud takové hrana neexistuje, jinak konkrétní instanci <c>SpojeniTras</c></returns>
		private static SpojeniTras Hrana(IList<Trasa> trMozne, Stanice st, ListZastaveniVlaku zast)
		{
			// The first matching edge in ListHran order wins.
			for (int i = 0; i < DataHolder.Instance.ListHran.Count; i++)
			{
				SpojeniTras tmp = DataHolder.Instance.ListHran[i];
				if (trMozne.Contains((tmp.TrasaZ)) && tmp.ZeStanice.Equals(st) && zast.ObsahujeStanici(tmp.NaStanici))
				{
					return tmp;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Metoda, která nalezne posloupnosti tras, po kterých musí vlak procestovat 
		/// </summary>
		/// <param name="vlak">Vlak, který obsahuje pro další metodu důležitá data</param>
		/// <param name="trMib">Ano, pokud se mají brát v potaz tratě se zabezpečovacím zařízením vlakovou částí MIB</param>
		/// <param name="trGib">Ano, pokud se mají brát v potaz tratě se zabezpečovacím zařízením vlakovou částí GIB</param>
		/// <param name="trEtcs">Ano, pokud se mají brát v potaz tratě se zabezpečovacím zařízením ETCS</param>
		/// <param name="reseni">Místo pro ukládání byť neúspěšného řešení</param>
		/// <returns>Ano, pokud bylo nalezeno alespoň nějaké řešení</returns>
		private static bool SestavPosloupnostTrasVlaku(Vlak vlak, bool trMib, bool trGib, bool trEtcs, out ReseniSestavovace reseni)
		{
            // Reset for every train so the suspicious check never compares against the previous
            // train's last route.
            predchoziTrasa = (-1, -1);
			DataHolder d = DataHolder.Instance;
			reseni = new ReseniSestavovace();
			
			// Pokud vlak nestaví alespoň dvakrát, řešení nehledám
			if (vlak.ListZastaveni.Count < 2)
			{
				return false;
			}
			// Routes of the enabled safety systems that contain at least one stop of the train,
			// each listed once.
			IList<Trasa> trVlaku = new List<Trasa>(64);
			for (int i = 0; i < vlak.ListZastaveni.Count; i++)
			{
				Stanice st = vlak.ListZastaveni[i].Stanice;
				for (int j = 0; j < d.ListTras.Count; j++)
				{
					Trasa tc = d.ListTras[j];
					// Beru pouze tratě MIB, GIB a ETCS Lx
					if ((trMib && tc.IsMIB) || (trGib && tc.IsGIB) || (trEtcs && tc.IsETCS))
					{
						if (!trVlaku.Contains(tc))
						{
							if (tc.ObsahujeStanici(st))
							{
								trVlaku.Add(tc);
							}
						}
					}
				}
			}
			// moje pole, kterým iteruji, všechny vstupní trasy
			IList<Trasa> vstupniTrasy = new List<Trasa>(16);
			
			// iterujeme přes všechny zastávky vlaku
			
			// poslední hrana, aktuální, a nucenastavení
			Stanice pS = null;
			SpojeniTras poslHrana = null;
			bool nuceneNast = false;
			
			// seznam zastavení
			ListZastaveniVlaku ls = vlak.ListZastaveni;
			
			// status: 0 - jsme na nové trase, 1 - probíhá hledání vhodné stanice ve které začít, 2 - probíhá budovani seznamu 
			int stav = 0;
			// The state machine advances i itself in every branch, so the loop header has no
			// increment.
			for (int i = 0; i < ls.Count; )
			{
				Stanice stanice = ls[i].Stanice;
				if (stav == 0)
				{
					pS = stanice;
					// pokud jsme na nové trase, ale nuceneHrana je true
					if (nuceneNast)
					{
						vstupniTrasy.Clear();
						vstupniTrasy.Add(poslHrana.TrasaDo);
					}
					// pokud jsme na nové trase, ale nuceneHrana je false
					else
					{
						// The last stop has been reached with no segment open, so there is nothing
						// left to add.
						if (i + 1 >= ls.Count)
						{
							break;
						}
						vstupniTrasy = SouvisejiciTrasy(trVlaku, stanice, ls[i+1].Stanice);
						if (vstupniTrasy.Count < 1)
						{
							// stav se zde nemění
							i++;
							continue;
						}
					}
					stav = 1;
					i++;
				}
				else
				{
					// Looks for an edge leaving this station from one of the candidate routes
					// toward a later stop of the train.
					SpojeniTras hrana = Hrana(vstupniTrasy, stanice, ls);
					if (hrana == null || i + 1 >= ls.Count)
					{
						// Here stav counts the stations examined while narrowing the candidates. A
						// value above 2 means at least two stations were covered.
						stav++;
						// pokud nemáme další hranu, odstraníme trasy, které tuto stanici neobsahují
						for (int j = 0; j < vstupniTrasy.Count; j++)
						{
							Trasa ct = vstupniTrasy[j];
							if (!ct.ObsahujeStanici(stanice))
							{
								vstupniTrasy.Remove(ct);
								// abych neoufral index o jedničku
 								j--;
 								if (vstupniTrasy.Count < 1)
								{
									// zde musíme vrátit jednu až dvě stanice zpět
									Stanice tmpSt = vlak.ListZastaveni[i-1].Stanice;
									if (stav > 2)
									{
										// byly dvě místa
										PridejReseni(ref reseni, pS, tmpSt, ct, poslHrana, nuceneNast, false, vlak);
										// Steps back so the next segment starts at a station that
										// is still served.
										i-=2;
									}
									else
									{
										i--;
									}
									stav = 0;
									if (nuceneNast)
									{
										nuceneNast = false;
									}
									else
									{
										break;
									}
									break;
								}
 							}
						}
						// poslední stanice vlaku a zbývá alespoň jedna trasa
						if (i == ls.Count - 1 && vstupniTrasy.Count >= 1)
						{
							// When several routes survive, the first one is used.
							Trasa zbylaTrasa = vstupniTrasy.First();
							PridejReseni(ref reseni, pS, stanice, zbylaTrasa, poslHrana, nuceneNast, false, vlak);
							break;
						}
					}
					else
					{
						PridejReseni(ref reseni, pS, stanice, hrana.TrasaZ, hrana, nuceneNast, true, vlak);
						// index se bere z poslední stanice, v poslední hraně
						i=ls.GetIndex(hrana.NaStanici) - 1;
						stav = 0;
						poslHrana = hrana;
						nuceneNast = true;
					}
					i++;
				} // konec else 
			} // konec cyklu
			// vrací true, pokud se vše zdařilo, false pokud se zasekl algoritmus
			return reseni.Count >= 1 && ls.Count >= 1;
		}
		
		/// <summary>
		/// Metoda, která přidá do instance s řešení další trasu
		/// </summary>
		/// <param name="res">Odkaz na instanci <c>ReseniSestavovace</c>, do které se ukládá</param>
		/// <param name="s1">Původní stanice (v aktuálním směru)</param>
		/// <param name="s2">Cílová stanice</param>
		/// <param name="t">Nová trasa, která se má připsat</param>
		/// <param name="poslHrana">Hrana, kterou jsme momentálně opustili</param>
		/// <param name="nucene">Ano, pokud se v posledním kroku muselo vjet na stanici, která je hranou ve vlaku</param>
		/// <param name="z">Zda se jedná o hranu vstupujíc do trati, pokud není převzat vstuní bod ze ZastaveníVlaku</param>
		/// <param name="vlak">Vlak, který obsahuje důležitá data</param>
		private static void PridejReseni(ref ReseniSestavovace res, Stanice s1, Stanice s2, Trasa t, SpojeniTras poslHrana, bool nucene, bool z, Vlak vlak)
		{
			// In forced mode the entry point comes from the edge that was just left, not from the
			// route's own table.
			if (nucene)
			{
				// pokud jsou stejné stanice - klasická hrana
				if (s1.Equals(s2))
				{
					// pokud je to počátek vlaku, nezapisuji sem posledni hranu. Ta je totiž zadaná
					if (z)
					{
						// z selects the edge's source point (ZBodu) instead of its target point
						// (NaBod).
						res.Add(t, SmerTrasy.po, poslHrana.ZBodu);
					}
					else
					{
						res.Add(t, SmerTrasy.po, poslHrana.NaBod);
					}
				}
				// pokud jsou stanice jiné, klasická posloupnost na jiné trati
				else
				{
					SmerTrasy smTr;
					int b;
					bool p = VstupBod(t, s1, s2, out smTr, out b, vlak);
					
					// režim cílová stanice
					if (poslHrana.ZBodu < 1)
					{
						res.Add(t, smTr, b);
					}
					else
					{
						// pokud byl nalezen vstupní bod
						if (p)
						{
							// pokud je to počátek vlaku, nezapisuji sem posledni hranu. Ta je totiž zadaná
							if (z)
							{
								res.Add(t, smTr, poslHrana.ZBodu);
							}
							// pokud je to území, kam jen vjíždím, musím si vzít poslední hranu vzhledem k tomu to to byl výjezd
							else
							{
								res.Add(t, smTr, poslHrana.NaBod);
							}
						}
						// vstupní bod nalezen nebyl
						else
						{
							// NonKorekt with -1 marks a segment without a usable entry point.
							res.Add(t, SmerTrasy.NonKorekt, -1);
						}
					}
				}
			}
			// Pokud nejsme v režimu nuceného spojení tras
			else
			{
				SmerTrasy smTr;
				int b;
				if (VstupBod(t, s1, s2, out smTr, out b, vlak))
				{
					res.Add(t, smTr, b);
				}
				else
				{
					// zde přijde na zřetel, že si Trasa, která tu skončila, mění směr na konci trati a bude potřeba
					// přidat ještě jednu trať, která tu není zastoupena
					res.Add(t, SmerTrasy.NonKorekt, -1);
				}
			}
		}

        /// <summary>
        /// Metoda, která se pokusí zjistit vstupní bod pro kus trati mezi stanicemi
        /// </summary>
        /// <param name="t">Trasa pro zadání vstupniho bodu</param>
        /// <param name="s1">Výchozí stanice</param>
        /// <param name="s2">Cílová stanice</param>
        /// <param name="s">Směr, který bude pro postup po této trati brán</param>
        /// <param name="b">vstupní bod, který je validní</param>
        /// <param name="vlak">Vlak, ke kterému se zapisují zprávy</param>
        /// <returns>Ano, pokud bylo možné nalézt vstupní bod mezi stanicemi</returns>
        private static bool VstupBod(Trasa t, Stanice s1, Stanice s2, out SmerTrasy s, out int b, Vlak vlak)
		{
			// Equal station indexes give no direction and the result is false. Otherwise the
			// search looks behind the start station first and then ahead of it.
			b = -1;
			s = SmerTrasy.NonKorekt;
			int iZ = t.GetIndex(s1);
			int iDo = t.GetIndex(s2);
			
			// určení směru
			if (iZ < iDo)
			{
				s = SmerTrasy.po;
			}
			else if (iZ > iDo)
			{
				s = SmerTrasy.proti;
			}
			else
			{
				return false;
			}
			
			if (s == SmerTrasy.po)
			{
				for (int i = iZ; i >= 0; i--)
				{
					if (t.IsVstupnimBodem(t.ListStanic[i]) && t.ListVstupBodu[i].IsVstupBodemVeSmeru())
					{
						b = t.ListVstupBodu[i].VeSmeru;
						break;
					}
				}
				if (b < 0)
				{
					for (int i = iZ; i < t.ListVstupBodu.Count; i++)
					{
						if (t.IsVstupnimBodem(t.ListStanic[i]) && t.ListVstupBodu[i].IsVstupBodemVeSmeru())
						{
							b = t.ListVstupBodu[i].VeSmeru;
							break;
						}
					}
				}
			}
			else
			{
				for (int i = iZ; i < t.ListVstupBodu.Count; i++)
				{
                    if (t.IsVstupnimBodem(t.ListStanic[i]) && t.ListVstupBodu[i].IsVstupBodemVPRotismeru())
					{
						b = t.ListVstupBodu[i].VProtismeru;
						break;
					}
				}
				if (b < 0)
				{
					for (int i = iZ; i >= 0; i--)
					{
						if (t.IsVstupnimBodem(t.ListStanic[i]) && t.ListVstupBodu[i].IsVstupBodemVPRotismeru())
						{
							b = t.ListVstupBodu[i].VProtismeru;
							break;
						}
					}
				}
			}
			
			if (b >= 0)
			{
                // The check runs before predchoziTrasa is overwritten, so it compares against the
                // previous accepted route.
                if (ZjistiPodezreleTrasy(predchoziTrasa, (t.Cislo, b)))
                {
                    Logovani.Instance.PridejZpravu($"Podezřelý přechod z trati T{predchoziTrasa.Item1}/{predchoziTrasa.Item2} na T{t.Cislo}/{b}! Věnujte zvýšenou pozornost stanici {s1}", vlak);
                }
                predchoziTrasa = (t.Cislo, b);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Funkce, která vlakům přiřadí trasy, tato funkce je obsažena v samostatné třídě, 
		/// pracující jako statická knihovna
		/// </summary>
		/// <param name="vlak">Vlak, kterému bude jízdní řád sestaven</param>
		/// <param name="jizdniRad">Odkaz na instanci <c>JizdniRad</c>, do které se ukládá jízdní řád</param>
		/// <param name="trMib">Ano, pokud se mají zahrnout do posloupnosti tratě s MIBem</param>
		/// <param name="trGib">Ano, pokud se mají zahrnout do posloupnosti tratě s GIBem</param>
		/// <param name="trEtcs">Ano, pokud se mají zahrnout do posloupnosti tratě s ETCS</param>
		/// <returns>Ano, pokud se podaří sestavit jizdní řád vlaku.
		/// Ne, pokud se nepodaří sestavit posloupnost tras vlaku</returns>
		public static bool SestavJizdniRad(Vlak vlak, out JizdniRad jizdniRad, bool trMib, bool trGib, bool trEtcs)
		{
			int projetoTrati = 0;
			int bodNaProjedene = 0;
			jizdniRad = null;
			// Směr aktuální projeté trati
			SmerTrasy sPouzij = SmerTrasy.NonKorekt;
			
			if (!SestavPosloupnostTrasVlaku(vlak, trMib, trGib, trEtcs, out ReseniSestavovace res))
			{
				return false;
			}
			
			IList<Trasa> presTrasy = res.ListTras;
			IList<int> bodInTrasy = res.ListBodu;
			IList<SmerTrasy> smery = res.ListSmeru;
			
			jizdniRad = new JizdniRad(vlak) { ProjizdeneTrasy = presTrasy, VstupniBody = bodInTrasy };
			IList<int> rychlosti = GetRychlosti(presTrasy, smery, vlak);
			
			for (int k = 0; k < res.Count; k++)
			{
				Trasa t = presTrasy[k];
				JizdniRadTrasy jRadTrasy = new JizdniRadTrasy(t);
				jizdniRad.AddRadyTras(jRadTrasy);
				
				// směr, ve kterém se trasa projíždí
				SmerTrasy sTrasy = smery[k];
				
				// pokud jsme na nultém indexu
				if (k == 0)
				{
					if (sTrasy == SmerTrasy.proti)
					{
						// projetoTrati indexes the speed list from GetRychlosti, which stores a
						// proti route reversed. It therefore starts at the route's last slot and
						// counts down.
						projetoTrati = presTrasy[0].ListStanic.Count - 1;
					}
					else if (sTrasy == SmerTrasy.po)
					{
						projetoTrati = 0;
					}
				}
				else
				{
					// pokud jedeme po dané trati proti, tak musím posledni trať otočit
					if (sPouzij == SmerTrasy.proti)
					{
						// After a proti route the index sits one below that route's start, so
						// adding count + 1 moves it to the next route's start. For example, a
						// 4-station route at offset 0 ends at -1, and -1 + 3 + 2 = 4.
						projetoTrati += (bodNaProjedene + 2);
					}
					
					if (sTrasy == SmerTrasy.proti)
					{
						projetoTrati += presTrasy[k].ListStanic.Count - 1;
					}
				}
				
				// zapamatuji si starý směr průjezdu trati
				sPouzij = smery[k];
				// a zapamatuji si bod, který trať obsahuje
				bodNaProjedene = presTrasy[k].ListStanic.Count - 1;
				for (int i = 0; i < t.ListStanic.Count; i++)
				{
					// stanice
					Stanice s = t.ListStanic[i];
					
					// převzatí rychlosti z pole rychlostí
					int r = rychlosti[projetoTrati];
					// sestavení prvku
					PolozkaJizdnihoRadu polozka;
					
					// pokud obsahuje vlak zastavení na dané stanici
					if (vlak.ListZastaveni.ObsahujeStanici(s))
					{
						polozka = new PolozkaJizdnihoRadu(vlak.ListZastaveni[s]);
						
						// pokud je stanice označena jako nesestavovaná, položka se nepřidá
						polozka.Rychlost = r;
						// The speed is assigned even when the station is skipped, so the index
						// still advances.
						if (!s.Nesestavuj)
						{
							jRadTrasy.Add(polozka);
						}
					}
					else
					{
						polozka = new PolozkaJizdnihoRadu(s);
						polozka.Rychlost = r;
						// pokud je stanice označena jako nesestavovaná, položka se nepřidá
						if (!s.Nesestavuj)
						{
							jRadTrasy.Add(polozka);
						}
					}

					OptimalizatorData od = OptimalizatorData.Instance;
					// Optimizer values override the item only when a record exists.
					bool maRychlosti = od.GetZaznamNavRychl(s, vlak, vlak.ListZastaveni.Id, t, sTrasy, out int p2, out int p1, out int n1, out int n2);
					bool maDoRovna = od.GetZaznamDoRovna(s, vlak, vlak.ListZastaveni.Id, t, sTrasy, out bool vjezdDoRovna, out bool odjezdDoRovna);
					if (maRychlosti)
					{
						polozka.P2 = p2;
						polozka.P1 = p1;
						polozka.N1 = n1;
						polozka.N2 = n2;
					}
					if (maDoRovna)
					{
						polozka.DoRovnaVjezd = vjezdDoRovna;
						polozka.DoRovnaOdjezd = odjezdDoRovna;
					}
					polozka.ZastaveniCelem = od.IsZastaveniCelem(s, vlak, vlak.ListZastaveni.Id, t, sTrasy);
					polozka.PrujezdPresne = od.IsDodrzeniMezicasu(s, vlak, vlak.ListZastaveni.Id, t, sTrasy);

					if (sTrasy == SmerTrasy.po)
					{
						projetoTrati++;
					}
					else if (sTrasy == SmerTrasy.proti)
					{
						projetoTrati--;
					} // po / proti
				} // index stanice
			} // projedene trasy
			
			// The base time is the departure of the first stop on the first route that has a
			// departure.
			for (int g=0; g<vlak.ListZastaveni.Count; g++)
			{
				if (jizdniRad.ProjizdeneTrasy[0].ObsahujeStanici(vlak.ListZastaveni[g].Stanice)
					&& vlak.ListZastaveni[g].PrijezdOdjezd.MaOdjezd)
				{
					jizdniRad.Baze = vlak.ListZastaveni[g].Odjezd;
					break;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Metoda, která dle tras a směrů vrací seznam rychlostí pro jednotlivé stanice projížděných tras
		/// </summary>
		/// <param name="presTrasy">projedené trati</param>
		/// <param name="smery">Směry, ve kterých se projedené trati projíždějí</param>
		/// <param name="vlak">Vlak s potřebnými daty</param>
		/// <returns>Seznam rychlostí v jednotlivých stanicích tratí</returns>
		private static IList<int> GetRychlosti(IList<Trasa> presTrasy, IList<SmerTrasy> smery, Vlak vlak)
		{
			IList<int> rychlosti = new List<int>(128);
			
			// The speed carries over to stations where the train does not stop and is 0 until the
			// first stop. For example, stops with 80 and 60 around two passed stations give 80,
			// 80, 80, 60.
			int r = 0; // rychlost
			for (int i = 0; i < presTrasy.Count; i++)
			{
				Trasa t = presTrasy[i];
				SmerTrasy s = smery[i];
				for (int j = 0; j < t.ListStanic.Count; j++)
				{
					Stanice cS = null;
					if (s == SmerTrasy.po)
					{
						cS = t.ListStanic[j];
					}
					else if (s == SmerTrasy.proti)
					{
						cS = t.ListStanic[t.ListStanic.Count - 1 - j];
					}
					if (vlak.ListZastaveni.ObsahujeStanici(cS))
					{
						ZastaveniVlaku zvla = vlak.ListZastaveni[cS];
						r = zvla.RychlostSesitak;
					}
					rychlosti.Add(r);
				}
			}
			
			return rychlosti;
		}
		
		/// <summary>
		/// Metoda, která kotroluje taktovost jízdních řádů dvojic vlaků
		/// </summary>
		/// <param name="listVlaku">Seznam vlaku s jízdními řády</param>
		public static void OptimalizaceTaktu(IList<Vlak> listVlaku)
		{
			Logovani log = Logovani.Instance;
			
			// porovnáváme každý vlak s každým
			for (int i = 0; i < listVlaku.Count; i++)
			{
				for (int j = 0; j < listVlaku.Count; j++)
				{
					if (i != j)
					{
						// pro taktové jízdní řády je nutno, aby neměly kolize v žádném z hledisek
						if (!listVlaku[i].JizdniRad.TaktovyKJinemu && JizdniRad.Taktove(listVlaku[i].JizdniRad, listVlaku[j].JizdniRad))
						{
							// nastavím jízdní řád k j-tému na právě taktovost
							log.PridejZpravu("Tato dvojice vlaků je taktová: " + listVlaku[i].ToString() + " a " + listVlaku[j].ToString());
							listVlaku[j].JizdniRad.TaktovyKJinemu = true;

							Vlak vzorovy = listVlaku[i];
							Vlak taktovy = listVlaku[j];
							
							// taktový vlak převezme trasy a řády tras od vzorového vlaku
							
							// výpočet rozdílu, abych pak o tuto hodnotu cílový vlak posunul
							Cas posun = taktovy.JizdniRad.Baze - vzorovy.JizdniRad.Baze;

							taktovy.JizdniRad.Baze = vzorovy.JizdniRad.Baze + posun;
							taktovy.JizdniRad.PatriVlaku = vzorovy.JizdniRad.PatriVlaku;
							taktovy.JizdniRad.ProjizdeneTrasy = vzorovy.JizdniRad.ProjizdeneTrasy;
							taktovy.JizdniRad.RadyTras = vzorovy.JizdniRad.RadyTras;
							taktovy.JizdniRad.VstupniBody = vzorovy.JizdniRad.VstupniBody;
						} // taktová dvojice
					} // if
				} // cyklus přes j
			} // cyklus přes i
		} // metoda
        
        /// <summary>
        /// A pair counts as suspicious when it has the same route number and its entry points share
        /// the same tens group and parity. For example, (12, 23) and (12, 27) match, because 23/10
        /// = 27/10 = 2 and both are odd.
        /// </summary>
        private static bool ZjistiPodezreleTrasy((int, int) t1, (int, int) t2)
        {
            // -1 podle init reprezentuje nezaplněnost
            if (t1.Item1 < 0 || t2.Item1 < 0)
            {
                return false;
            }

			// vlastní kontrola
            if (t1.Item1 == t2.Item1 && t1.Item2 / 10 == t2.Item2 / 10 && t1.Item2 % 2 == t2.Item2 % 2)
            {
                return true;
            }
            return false;
        }
	} // třída
}
