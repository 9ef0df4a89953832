using System;
using System.Collections;

namespace KonvertorProAvv
{
	/// <summary>
	/// Konverzní objekt, který reprezentuje tarifní body.
	/// <para>
	/// Kromě ID podle MAVIS nese stanice i ID podle Avv, uložené v atributu
	/// <seealso cref="idNeMavis"/>, který je použit pro mapování těchto stanic.
	/// </para>
	/// </summary>
	public sealed class Stanice
	{
		#region Private constants
		private const int FIND_FAIL = -1;
		/// <summary>
		/// 54 je fixní předčíslí, mapící takové tarifní body, které nejsou národní,
		/// do formátu, kterému rozuměl MAVIS 2.
		/// </summary>
		private const int MAVIS2_NARODNI_PREFIX = 54;
		/// <summary>
		/// Číslo, které určuje, kolik znaků jména se zobrazí v textovém výpisu stanice.
		/// </summary>
		private const int MAX_DELKA_NAZEV_ST = 13;
		#endregion

		#region Private fileds
		/// <summary>
		/// ID stanice podle formátu používaném ŽPDB(B) 2007 SW. K textovému vyjádření
		/// se používá osm cifer, nejvyšších pět cifer nese ID stanice, nejnižší tři pak
		/// ID kolejového bodu.
		/// </summary>
		private int idNeMavis;
		#endregion

		#region ctors

		/// <summary>
		/// Vytvoří novou instanci Stanice, která vzniká z hodnot, která používá MAVIS
		/// Interface.
		/// </summary>
		/// <param name="idMavis">ID stanice dle MAVIS Interface</param>
		/// <param name="nesestavuj">
		/// Příznak, který určuje, zda má být stranice sestavena pro generování nebo mapování.
		/// </param>
		private Stanice(int idMavis, bool nesestavuj = false)
			: this(idMavis, 0, string.Empty, nesestavuj)
		{
		}

		/// <summary>
		/// Vytvoří novou instanci Stanice, která vzniká z hodnot podle Avv.
		/// </summary>
		/// <param name="idMavis">ID stanice dle MAVIS Interface</param>
		/// <param name="idAvv">ID stanice dle ŽPDB(B)</param>
		/// <param name="nesestavuj">
		/// Příznak, který určuje, zda má být stranice sestavena pro generování nebo mapování.
		/// </param>
		private Stanice(int idMavis, int idAvv, bool nesestavuj = false)
			: this(idMavis, idAvv, string.Empty, nesestavuj)
		{
		}

        /// <summary>
        /// Vytvoří novou instanci Stanice, která vzniká z hodnot podle Avv.
        /// </summary>
        /// <param name="idMavis">ID stanice dle MAVIS Interface</param>
        /// <param name="idAvv">ID stanice dle ŽPDB(B)</param>
        /// <param name="nazev">Název stanice podle textového souboru.</param>
        /// <param name="nesestavuj">Příznak, který určuje, zda má být stranice sestavena pro generování nebo mapování.</param>
		private Stanice(int idMavis, int idAvv, string nazev, bool nesestavuj = false)
		{
			if (idMavis < 1)
			{
				throw new VytvareniDatovychObjektuException(
				"číslo stanice musí být kladné");
			}
			this.idNeMavis = idAvv;
			this.id = idMavis;
            this.nazev = nazev;
            this.nesestavuj = nesestavuj;
		}

        #endregion

        #region Public properties

        public int Id
        {
            get { return this.id; }
        }

        public int IdNeMavis2
        {
            get { return this.idNeMavis; }
            set { this.idNeMavis = value; }
        }

        private string nazev = "";

        public string Nazev
        {
            get { return this.nazev; }
            set { this.nazev = value; }
        }

        private bool nesestavuj;

        public bool Nesestavuj
        {
            get { return this.nesestavuj; }
		set { this.nesestavuj = value; }
		}
		#endregion

		#region Public static methods
		/// <summary>
		/// Z ID stanice poskytnuté z MAVIS Interface dokáže vytvořit novou instanci 
		/// Stanice, která toto ID nese.
		/// </summary>
		/// <param name="idStaniceMavis">ID stanice z mavis</param>
		/// <exception cref="VytvareniDatovychObjektuException">
		/// Pokud ID je záporné nebo nulové
		/// </exception>
		/// <returns>
		/// Vrací novou instanci Stanice.
		/// </returns>
		public static Stanice CreateMavis2Format(int idStaniceMavis)
		{
			int index = NajdiStanici(idStaniceMavis);

			if (index != FIND_FAIL)
			{
				// stanici již známe
				return (Stanice)list[index];
			}
			else
			{
				// prvně jsem se potkal s touto stanicí
				Stanice st = new Stanice(idStaniceMavis);
				list.Add(st);
				return st;
			}
		}

		/// <summary>
		/// Z ID stanice podle konvence ŽPDB 2007 vytvoří novou instanci Stanice, která 
		/// v sobě nese patřičné ID.
		/// </summary>
		/// <param name="idStaniceAvv">ID stanice z Avv</param>
		/// <param name="nesestavuj">
		/// Příznak, který určuje, zda má být stranice sestavena pro generování nebo mapování.
		/// </param>
		/// <exception cref="VytvareniDatovychObjektuException">
		/// Pokud ID je záporné nebo nulové
		/// </exception>
		/// <returns>
		/// Vrací novou instanci Stanice.
		/// </returns>
		public static Stanice CreateAvvFormat(int idStaniceAvv, bool nesestavuj = false)
		{
			int idMavis = AvvToMavis2(idStaniceAvv);
			int index = NajdiStanici(idMavis);

			if (index != FIND_FAIL)
			{
				((Stanice)list[index]).IdNeMavis2 = idStaniceAvv;
				return (Stanice)list[index];
			}
			else
			{
				Stanice st;
				st = new Stanice(idMavis, idStaniceAvv, nesestavuj);
				list.Add(st);
				return st;
			}
		}

		/// <summary>
		/// Z ID stanice podle konvence ŽPDB 2007 vytvoří novou instanci Stanice, která 
		/// v sobě nese patřičné ID a název.
		/// </summary>
		/// <param name="idStaniceAvv">ID stanice z Avv</param>
		/// <param name="nazevStanice">Název stanice.</param>
		/// <param name="nesestavuj">
		/// Příznak, který určuje, zda má být stranice sestavena pro generování nebo mapování.
		/// </param>
		/// <exception cref="VytvareniDatovychObjektuException">
		/// Pokud ID je záporné nebo nulové
		/// </exception>
		/// <returns>
		/// Vrací novou instanci Stanice.
		/// </returns>
		public static Stanice CreateAvvFormat(int idStaniceAvv, string nazevStanice, bool nesestavuj = false)
		{
			int idMavis = AvvToMavis2(idStaniceAvv);
			int index = NajdiStanici(idMavis);

			if (index != FIND_FAIL)
			{
				// stanici již známe
				Stanice st = (Stanice)list[index];
				st.IdNeMavis2 = idStaniceAvv;
				if (st.Nazev == String.Empty)
				{
					st.Nazev = nazevStanice;
				}

				return st;
			}
			else
			{
				// prvně jsem se potkal s touto stanicí
				Stanice st = new Stanice(idMavis, idStaniceAvv, nazevStanice, nesestavuj);
				list.Add(st);
				return st;
			}
		}

		/// <summary>
		/// Provede vyhledání stanice v datovém objektu podle jejího ID ve formátu MAVIS.
		/// </summary>
		/// <param name="id">ID stanice podle MAVIS2</param>
		/// <returns></returns>
		private static int NajdiStanici(int id)
		{
			for (int i = 0; i < list.Count; i++)
			{

				if (((Stanice)list[i]).Equals(id))
				{
					return i;
				}
			}

			return FIND_FAIL;
		}

		/// <summary>
		/// Vrátí z kolekce vedené pro stanice tu stanici, která má ID dle mavis
		/// </summary>
		/// <param name="cisloStaniceMavis">již přemapovaný Id stanice ve formátu mavis</param>
		/// <returns>kolekce stanic</returns>
		public static Stanice GetMavisFormat(int cisloStaniceMavis)
		{
			int index = NajdiStanici(cisloStaniceMavis);

			if (index != FIND_FAIL)
			{
				return (Stanice)list[index];
			}
			else
				throw new CteniXmlException("Požadovaná stanice nebyla nalezena (" + cisloStaniceMavis + ")");
		}
		/// <summary>
		/// Vrátí z kolekce stanic tu stanici, která přísluší podle formátu Avv
		/// </summary>
		/// <param name="cisloStaniceAvv">Číslo stanice podle Avv</param>
		/// <returns>kolekce stanic</returns>
		public static Stanice GetAvvFormat(int cisloStaniceAvv)
		{
			return GetMavisFormat(AvvToMavis2(cisloStaniceAvv));
		}

		/// <summary>
		/// Z důvodu zachovatelnosti kompatibility - převod z Avv do Mavis.
		/// </summary>
		/// <param name="cdId"></param>
		public static int AvvToMavis2(int cdId)
		{
			return cdId / 1000 + 5400000;
		}
		#endregion

		#region public overrided methods
		public override string ToString()
		{
			string retVal;
			if (this.idNeMavis > 0)
				retVal = this.idNeMavis.ToString() + ", " + id.ToString();
			else
				retVal = "xxxxxxxx, " + id.ToString();

			if (this.nazev != String.Empty)
			{
				// formátování
				string szTemp = String.Empty;
				string nazevTemp;

				// pokud je jméno příliš dlouhé - bere se pouze MAX_DELKA_NAZEV_ST 
				// znaků
				if (this.nazev.Length > MAX_DELKA_NAZEV_ST)
				{
					nazevTemp = this.nazev.Substring(0, MAX_DELKA_NAZEV_ST);
				}
				else
				{
					// jinak se doplní bílými znaky
					nazevTemp = this.nazev;
					for (int i = this.nazev.Length; i < MAX_DELKA_NAZEV_ST; i++)
					{
						szTemp += " ";
					}
				}

				// finální textový výstup
				retVal = retVal + " (" + nazevTemp + ")" + szTemp;
			}
			else
			{
				for (int i = 0; i < 16; i++)
				{
					retVal += " ";
				}
			}

			return retVal;
		}
		#endregion

		#region public static methods
		/// <summary>
		/// Provede promazání datové kolekce
		/// </summary>
		public static void Clear()
		{
			list.Clear();
		}

		/// <summary>
		/// Provede ověření ekvivalence předaných stanic.
		/// </summary>
		/// <param name="st1">instance otestovaná (levý operand)</param>
		/// <param name="st2">testovaná instance <paramref name="st1"/> (pravý operand)</param>
		/// <returns>
		/// <see langword="true"/> pokud <paramref name="st1"/> je ekvivalentní 
		/// <paramref name="st2"/>.
		/// </returns>
		public static bool Equals(Stanice st1, Stanice st2)
		{
			if (st1 == null || st2 == null)
				return false;

			if (st1.Id == st2.Id)
				return true;

			return false;
		}
		#endregion

		#region Public fileds
		private readonly int id;
		#endregion

		/// <summary>
		/// Seznam stanic.
		/// </summary>
		private static ArrayList list = new ArrayList();


		/// <summary>
		/// Ověří, zda stanice s daným Id je identická se stanicí tohoto objektu.
		/// </summary>
		/// <param name="idStanice">Testované Id stanice</param>
		/// <returns></returns>
		public bool Equals(int idStanice)
		{
			return id == idStanice;
		}
		/// <summary>
		/// Ověří, zda daná stanice se stanicí tohoto objektu.
		/// </summary>
		/// <param name="st">Testovná stanice se stanicí tohoto objektu.</param>
		/// <returns></returns>
		public bool Equals(Stanice st)
		{
			return Stanice.Equals(this, st);
		}
	}
}
