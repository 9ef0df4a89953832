using System;

namespace KonvertorProAvv
{
    /// <summary>
    /// třída slouží jako reprezentace vlaku v programu
    /// obsahuje informaci o jeho zastaveních a jizdním řádu
    /// </summary>
    public sealed class Vlak
    {
        // nazev je pouze pracovni vec a neslouzi k identifikaci vlaku proti ostatním
        // tou by mělo být pole id
        private readonly int id;
        /// <summary>
        /// May be empty, and ToString then leaves it out. It plays no part in Equals.
        /// </summary>
        private readonly string nazev;
        // platnost jízdního řádů vlaku
        private readonly CasovaPlatnost platnost;
        /// <summary>
        /// Both stay null until assigned from outside. MaJizdniRad tests only jizdniRad.
        /// </summary>
        private ListZastaveniVlaku listZastaveni;
        private JizdniRad jizdniRad;

        /// <summary>
        /// konstruktor, vytvoří vlak s prázdným názvem
        /// </summary>
        public Vlak(int cislo, CasovaPlatnost platnost) : this(cislo, platnost, string.Empty)
        {
            
        }

        /// <summary>
		/// konstruktor
		/// </summary>
        public Vlak(int cislo, CasovaPlatnost platnost, string nazevVlaku)
        {
            // The train number must be 1 or more. The platnost is stored as given, without a
            // check.
            if (cislo < 1)
                throw new VytvareniDatovychObjektuException("Číslo vlaku musí být kladné");
            this.id = cislo;
            this.nazev = nazevVlaku;
            this.platnost = platnost;
        }

        #region metody a vlastnosti

        /// <summary>
		/// vlastnost vratí ID vlaku v přepravní síti
		/// </summary>
        public int Cislo
        {
            get { return id; }
        }

        /// <summary>
		/// vlastnost vrací list se zastaveními na všech traských vlaku
		/// </summary>
        public ListZastaveniVlaku ListZastaveni
        {
            get { return listZastaveni; }
            set { listZastaveni = value; }
        }

        /// <summary>
		/// vlastnost vrací jízdní řád vlaku(pokud je sestavem)
		/// </summary>
        public JizdniRad JizdniRad
        {
            get { return jizdniRad; }
            set { jizdniRad = value; }
        }

        /// <summary>
		/// vlastnost vrací název vlaku(pracovní => neslouží jako ID nebo k pojmenování)
		/// </summary>
        public string Nazev
        {
            get { return nazev; }
        }

        /// <summary>
		/// vlastnost vrací platnost(pokud ted vlak jezdi,tj. je platný)
		/// </summary>
        public CasovaPlatnost Platnost
        {
            get { return platnost; }
        }

		/// <summary>
		/// metoda provádí sestavení jízdního řadu vlaku
		/// </summary>
		/// <param name="trMib">kreslit trasy MIB</param>
		/// <param name="trGib">kreslit trasy GIB</param>
		/// <param name="trEtcs">kreslit trasy ETCS</param>
		/// <returns>bool - vráti, zda se rad povedl postavit</returns>
        public bool SestavRad(bool trMib, bool trGib, bool trEtcs)
        {
            Logovani logovani = Logovani.Instance;
            logovani.PridejZpravu("Zahájeno sestavování jízdního řádu", this);
            JizdniRad rad;
            // jizdniRad is replaced by the out value even when building fails, so a failed attempt
            // also overwrites any earlier timetable.
            bool ret = Sestavovac.SestavJizdniRad(this, out rad, trMib, trGib, trEtcs);
            jizdniRad = rad;
            if (ret)
            {
                logovani.PridejZpravu("Jízdní řád vlaku správně sestaven", this);
                return ret;
            }
            else
            {
                logovani.PridejZpravu("Jízdní řád vlaku nebyl sestaven", this);
                return ret;
            }
        }

        /// <summary>
		/// metoda slouží na zjištění, zda vlak má jízdní řád
		/// </summary>
        public bool MaJizdniRad()
        {
            return (jizdniRad != null);
        }

        /// <summary>
		/// smaže jízdní řád vlaku
		/// </summary>
        public void SmazJizdniRad()
        {
            jizdniRad = null;
        }
        #endregion

        #region vlastnosti

        /// <summary>
		/// přetížená metoda - equals - tahle porovnává pomocí id a platnosti
		/// </summary>
        /// <param name="v1"><see cref="Vlak"/> vlak1</param>
        /// <param name="v2"><see cref="Vlak"/> vlak2</param>
        public static bool Equals(Vlak v1, Vlak v2)
        {
            // Identity is the number together with the validity. The same number with a different
            // CasovaPlatnost counts as a different train, and the name and timetable are ignored.
            return (v1.Cislo == v2.Cislo && CasovaPlatnost.Equals(v1.platnost, v2.platnost));
        }

        /// <summary>
		/// metoda pro převod vlaku na textovou proměnou
		/// </summary>
        public override string ToString()
        {
            string ret;
            if (this.nazev == string.Empty)
                ret = "Vlak " + this.id.ToString() + " " + this.platnost.ToString();
            else
                ret = "Vlak " + this.id.ToString() + " " + this.nazev + " " + this.platnost.ToString();
            return ret;
        }

        #endregion
    }
}
