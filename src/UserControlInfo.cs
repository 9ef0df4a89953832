using System.Windows.Forms;

namespace KonvertorProAvv
{
	public partial class UserControlInfo : UserControl
	{
		private const string TEXT_DATA_NACTENA = "Vstupní data načtena";
		private const string TEXT_DATA_NENACTENA = "Vstupní data nenačtena";
		private const string TEXT_RAD_SESTAVEN = "Jízdní řády vytvořeny";
		private const string TEXT_RAD_NESESTAVEN = "Jízdní řády nevytvořeny";
		private const string TEXT_RAD_PRELOZEN = "Jízdní řády přeloženy";
		private const string TEXT_RAD_NEPRELOZEN = "Jízdní řády nepřeloženy";
		private const string TEXT_RAD_OPTIMALIZOVAN = "Jízdní řády optimalizovány";
		private const string TEXT_RAD_NEOPTIMALIZOVAN = "Jízdní řády neoptimalizovány";

		/// <summary>
		/// These flags back the write-only properties below; VlivNaButton reads them to enable the
		/// buttons.
		/// </summary>
		private bool nactenaData;
		private bool sestavenRad;
		private bool optimalizovano;
		private bool prelozeno;

		/// <summary>
		/// Událost vyvolaná stisknutím tlačítka "Otevřít výsledek"
		/// </summary>
		public event System.EventHandler MyClickOtevrit;

		/// <summary>
		/// Událost vyvolaná stisknutím tlačítka "Uložit sestavený JŘ"
		/// </summary>
		public event System.EventHandler MyClickUlozitPop;

		// ----- KONSTRUKTOR -----

		public UserControlInfo()
		{
			this.InitializeComponent();
			this.nactenaData = false;
			this.sestavenRad = false;
			this.optimalizovano = false;
			this.prelozeno = false;
			// NactenaData also resets the optimisation and translation labels, so only these two
			// setters need to run.
			this.NactenaData = this.nactenaData;     // aby se zavolal i set {}
			this.SestavenRad = this.sestavenRad;
		}

		/// <summary>
		/// Metoda provede potřebnou inicializaci progress baru pro načítání vstupních dat
		/// </summary>
		public void OnProgressBarNacitaniInit(int pocetVlaku)
		{
			this.progressBar1.Value = 0;
			// One step per train, so the bar is full after pocetVlaku calls to
			// OnProgressBarNacitaniKrok.
			this.progressBar1.Maximum = pocetVlaku;
			this.progressBar1.Step = 1;
		}

		/// <summary>
		/// Metoda provede potřebnou inicializaci progress baru pro sestavování jízdních řádů
		/// </summary>
		public void OnProgressBarSestavovaniInit(int pocetVlaku)
		{
			this.progressBar2.Value = 0;
			this.progressBar2.Maximum = pocetVlaku;
			this.progressBar2.Step = 1;
		}

		/// <summary>
		/// Metoda provede potřebnou akci, pokud se má progress bar pro načítání vstupních dat pohnout do dalšího stavu
		/// </summary>
		public void OnProgressBarNacitaniKrok()
		{
			this.progressBar1.Increment(1);
			// Pumps pending window messages so the bar repaints while work runs on the UI thread.
			// Other UI events, button clicks included, can run inside this call.
			Application.DoEvents();
		}

		/// <summary>
		/// Metoda provede potřebnou akci, pokud se má progress bar pro sestavování jízdních řádů pohnout do dalšího stavu
		/// </summary>
		public void OnProgressBarSestavovaniKrok()
		{
			this.progressBar2.Increment(1);
			Application.DoEvents();
		}

		/// <summary>
		/// Metoda se má zavolat před dalším načítáním vstupních dat
		/// </summary>
		public void OnPredNactenim()
		{
			this.NactenaData = false;
		}

		/// <summary>
		/// Metoda se má zavolat před dalším sestavovánínm jízdních řádů
		/// </summary>
		public void OnPredSestavenim()
		{
			// Buttons are not refreshed here; they keep their state until the next OnZmena call.
			this.SestavenRad = false;
			this.OptimalizaceRadu = false;
			this.PrelozenRad = false;
		}

		/// <summary>
		/// Metoda se má zavolat po jakékoliv změně stavu načtení vstupních dat
		/// </summary>
		public void OnZmenaNacteniDat(bool nacteno)
		{
			// The state is read from DataHolder.Instance. Setting NactenaData also clears the
			// build, optimisation and translation flags before the buttons are refreshed.
			if (DataHolder.Instance.IsDataNactena())
			{
				this.NactenaData = true;
			}
			else
			{
				this.NactenaData = false;
			}
			this.VlivNaButton();
		}

		/// <summary>
		/// Metoda se má zavolat po jakékoliv změně sestavení jízdních řádů
		/// </summary>
		public void OnZmenaSestaveniRadu(bool stav)
		{
			this.SestavenRad = stav;
			this.VlivNaButton();
		}

		/// <summary>
		/// Metoda se má zavolat po jakékoliv změně optimalizace jízdních řádů
		/// </summary>
		public void OnZmenaOptimalizace(bool stav)
		{
			// The optimisation state does not influence any button, so VlivNaButton is not called.
			this.OptimalizaceRadu = stav;
		}

		/// <summary>
		/// Metoda se má zavolat po jakékoliv změně přeložení jízdních řádů
		/// </summary>
		public void OnZmenaPrelozeni(bool stav)
		{
			this.PrelozenRad = stav;
			this.VlivNaButton();
		}



		/// <summary>
		/// Nastaví zdali jsou data načtena a aktulaizuje informaci v příslušném label
		/// </summary>
		public bool NactenaData
		{
			set
			{
				this.nactenaData = value;
				// Loading data invalidates everything derived from it, so the other three flags
				// and labels are reset whether value is true or false. Buttons are not refreshed
				// here.
				this.sestavenRad = this.optimalizovano = this.prelozeno = false;
				if (value)
				{
					this.labelNactenaData.Text = TEXT_DATA_NACTENA;
					this.labelNactenaData.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					this.labelNactenaData.Text = TEXT_DATA_NENACTENA;
					this.labelNactenaData.ForeColor = System.Drawing.Color.Red;
				}
				this.labelSestavenRad.Text = TEXT_RAD_NESESTAVEN;
				this.labelSestavenRad.ForeColor = System.Drawing.Color.Red;
				this.labelOptimalizaceRadu.Text = TEXT_RAD_NEOPTIMALIZOVAN;
				this.labelOptimalizaceRadu.ForeColor = System.Drawing.Color.Red;
				this.labelPreklad.Text = TEXT_RAD_NEPRELOZEN;
				this.labelPreklad.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Nastaví zdali jsou jízdní řády sestaveny a aktualizuje informaci v příslušném label
		/// </summary>
		public bool SestavenRad
		{
			set
			{
				this.sestavenRad = value;
				if (value)
				{
					this.labelSestavenRad.Text = TEXT_RAD_SESTAVEN;
					this.labelSestavenRad.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					this.labelSestavenRad.Text = TEXT_RAD_NESESTAVEN;
					this.labelSestavenRad.ForeColor = System.Drawing.Color.Red;
				}
			}
		}

		/// <summary>
		/// Nastaví zdali jsou jízdní řády optimalizovány a aktualizuje informace v příslušném label
		/// </summary>
		public bool OptimalizaceRadu
		{
			set
			{
				this.optimalizovano = value;
				if (value)
				{
					this.labelOptimalizaceRadu.Text = TEXT_RAD_OPTIMALIZOVAN;
					this.labelOptimalizaceRadu.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					this.labelOptimalizaceRadu.Text = TEXT_RAD_NEOPTIMALIZOVAN;
					this.labelOptimalizaceRadu.ForeColor = System.Drawing.Color.Red;
				}
			}
		}

		/// <summary>
		/// Nastaví zdali jsou jízdní řády přeloženy v binární podobě a aktualizuje informace v příslušném label
		/// </summary>
		public bool PrelozenRad
		{
			set
			{
				this.prelozeno = value;
				if (value)
				{
					this.labelPreklad.Text = TEXT_RAD_PRELOZEN;
					this.labelPreklad.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					this.labelPreklad.Text = TEXT_RAD_NEPRELOZEN;
					this.labelPreklad.ForeColor = System.Drawing.Color.Red;
				}
			}
		}


		/// <summary>
		/// Na základě stavu programu (sestavené jízdní řády nebo přeložené), nastaví odpovídající vlastnosti tlačítek
		/// </summary>
		private void VlivNaButton()
		{
			// Opening the result needs either built or translated schedules; saving needs built
			// ones.
			if (this.prelozeno || this.sestavenRad)
			{
				this.buttonOtevritVysledek.Enabled = true;
			}
			else
			{
				this.buttonOtevritVysledek.Enabled = false;
			}

			this.buttonUlozitPop.Enabled = this.sestavenRad;
		}

		/// <summary>
		/// Událost která reaguje na stikuntí tlačítka "Otevřít výsledek"
		/// </summary>
		private void ButtonOtevritVysledekClick(object sender, System.EventArgs e)
		{
			// Does nothing when no handler is attached.
			this.MyClickOtevrit?.Invoke(sender, e);
		}

		/// <summary>
		/// Událost která reaguje na stikuntí tlačítka "Uložit sestavený JŘ"
		/// </summary>
		private void ButtonUlozitPopClick(object sender, System.EventArgs e)
		{
			this.MyClickUlozitPop?.Invoke(sender, e);
		}
	}
}
