using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KonvertorProAvv.Tests
{
	/// <summary>
	/// Pomocné metody testů: čisté prostředí, cesty k příkladu, volání obsluh formulářů
	/// a odpovídání na modální dialogy z časovače WinForms.
	/// </summary>
	public static class Pomocnik
	{
		/// <summary>Složka projektu (s příkladem a zástupným překladačem).</summary>
		public static string Koren
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				// Walks up from the output folder to the one holding "priklad". TrimEnd is needed
				// because BaseDirectory ends with '/', and without it the first step would not
				// move up. If no ancestor has the folder, GetDirectoryName returns null and
				// Path.Combine throws.
				while (!Directory.Exists(Path.Combine(dir, "priklad")))
					dir = Path.GetDirectoryName(dir.TrimEnd('/'));
				return dir;
			}
		}

		public static string Priklad(string soubor)
		{
			return Path.Combine(Koren, "priklad", soubor);
		}

		/// <summary>
		/// Nová pracovní složka s krátkým jménem (DOS 8.3), výchozí nastavení a prázdná data.
		/// </summary>
		public static string NoveProstredi()
		{
			// "kt" plus 6 hex characters makes an 8-character name, for example "kt3f9a1c", which
			// fits the DOS 8.3 limit.
			string dir = Path.Combine("/tmp", "kt" + Guid.NewGuid().ToString("N").Substring(0, 6));
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
			Nastaveni.Cesta = dir;
			Nastaveni.Otevrit();
			// Called after Otevrit so the example paths override whatever was loaded.
			NastavCesty();
			// The singletons outlive each test, so they are emptied here. Tests do not run in
			// parallel for the same reason.
			DataHolder.Instance.ClearAll();
			Logovani.Instance.SmazatLog();
			Logovani.Instance.ClearLogMimoradnostiVlaky();
			return dir;
		}

		/// <summary>Cesty k příkladu a k zástupnému překladači.</summary>
		public static void NastavCesty()
		{
			Nastaveni nast = Nastaveni.Instance;
			nast.CestaTrasyData = Priklad("trasy.xml");
			nast.CestaTrasyDefinice = Priklad("trasy.xsd");
			nast.CestaVlakyData = Priklad("vlaky.xml");
			// CestaVlakyDefinice is left at its loaded value.
			nast.CestaPrekladac = Path.Combine(Koren, "stubs", "prekladac.sh");
		}

		/// <summary>
		/// Načte trasy a vlaky příkladu tak, jak je čte program: vybere se jízdní řád, skupina 1
		/// a u vlaku 5101 jeho první varianta.
		/// </summary>
		public static DialogResult NactiPriklad()
		{
			DataReaderWritter cteni = DataReaderWritter.Instance;
			cteni.ReadTrasyAHrany(Priklad("trasy.xml"), Priklad("trasy.xsd"));
			// The using scope keeps the timer answering while ReadZnovuVlaky shows its selection
			// dialogs.
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				return cteni.ReadZnovuVlaky(Priklad("vlaky.xml"), string.Empty, System.Xml.ValidationType.None);
			}
		}

		/// <summary>Načte příklad, sestaví jízdní řády všech vlaků (MIB a GIB) a vrátí zdrojový soubor pro AVV.</summary>
		public static string SestavPriklad()
		{
			Assert.Equal(DialogResult.OK, NactiPriklad());
			ListVlaku vlaky = DataHolder.Instance.ListVlaku;
			List<Vlak> sestavene = new List<Vlak>();
			for (int i = 0; i < vlaky.Count; i++)
			{
				// The vlak's text is the failure message, so the failing train is named.
				Assert.True(vlaky[i].SestavRad(true, true, false), vlaky[i].ToString());
				sestavene.Add(vlaky[i]);
			}
			return FormatterForAvv.GetCelyVyslednySoubor(sestavene, true);
		}

		/// <summary>Zavolá neveřejnou metodu objektu (obsluhu události formuláře).</summary>
		public static object Vyvolej(object cil, string metoda, params object[] parametry)
		{
			try
			{
				// Only non-public instance methods are found. A wrong name makes GetMethod return
				// null and throws NullReferenceException.
				return cil.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cil, parametry);
			}
			catch (TargetInvocationException e)
			{
				// Rethrows the handler's own exception so assertions see its real type. Its stack
				// trace restarts here.
				throw e.InnerException;
			}
		}

		/// <summary>Obsluha události bez dalších údajů.</summary>
		public static void Klik(object cil, string metoda)
		{
			Vyvolej(cil, metoda, cil, EventArgs.Empty);
		}

		public static T Prvek<T>(object cil, string nazev)
		{
			return (T)cil.GetType().GetField(nazev, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cil);
		}

		/// <summary>Zpracovává zprávy okna po zadanou dobu (události z jiných vláken).</summary>
		public static void Cekej(int milisekundy)
		{
			// Pumps messages so timer ticks and calls marshalled from other threads run on this
			// thread while waiting.
			DateTime konec = DateTime.Now.AddMilliseconds(milisekundy);
			while (DateTime.Now < konec)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>Klikne na tlačítko formuláře podle jména.</summary>
		public static void Stiskni(Form form, string tlacitko)
		{
			((Button)form.Controls.Find(tlacitko, true)[0]).PerformClick();
		}

		public static T Ovladac<T>(Form form, string nazev) where T : Control
		{
			// Searches nested controls too. A missing name throws IndexOutOfRangeException.
			return (T)form.Controls.Find(nazev, true)[0];
		}

		public static MainForm HlavniOkno()
		{
			MainForm okno = new MainForm();
			okno.Show();
			Application.DoEvents();
			// Reapplied after the form is shown, so the example paths win over whatever the form's
			// startup set.
			NastavCesty();
			return okno;
		}
	}

	/// <summary>
	/// Odpovídá na modální dialogy, které otevře testovaný kód. Odpovědi se berou podle typu dialogu
	/// v pořadí zadání; okno zprávy bez zadané odpovědi se potvrdí OK, jiný dialog bez odpovědi se zavře.
	/// Titulky všech zpráv a typy všech dialogů se zaznamenají.
	/// </summary>
	public sealed class Dialogy : IDisposable
	{
		/// <summary>
		/// A WinForms timer ticks on the UI thread only while messages are pumped, which means
		/// inside the tested code's ShowDialog loop.
		/// </summary>
		private readonly Timer casovac = new Timer();
		private readonly List<KeyValuePair<string, Action<Form>>> odpovedi = new List<KeyValuePair<string, Action<Form>>>();
		public readonly List<string> Zpravy = new List<string>();
		public readonly List<Form> Formulare = new List<Form>();
		public IEnumerable<string> Otevrene => Formulare.Select(f => f.GetType().Name);

		public Dialogy()
		{
			casovac.Interval = 30;
			casovac.Tick += Tick;
			casovac.Start();
		}

		public Dialogy Odpovez(string typ, Action<Form> akce)
		{
			odpovedi.Add(new KeyValuePair<string, Action<Form>>(typ, akce));
			return this;
		}

		public Dialogy Stiskni(string typ, string tlacitko)
		{
			return Odpovez(typ, f => Pomocnik.Stiskni(f, tlacitko));
		}

		/// <summary>Odpověď dialogu pro uložení souboru (v Mono CommonDialog+DialogForm): zadá cestu a stiskne Save.</summary>
		public Dialogy Uloz(string cesta)
		{
			return Odpovez("DialogForm", f =>
			{
				// Relies on the control order of the Mono save dialog, where the second ComboBox
				// is the file name.
				f.Controls.OfType<ComboBox>().ElementAt(1).Text = cesta;
				f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
			});
		}

		/// <summary>Odpovědi, které vyberou jediný jízdní řád a skupinu vlaků příkladu.</summary>
		public static Dialogy VyberRadASkupinu()
		{
			return new Dialogy().Stiskni("FormVyberCasPlatnost", "buttonOk").Stiskni("FormVyberSkupinuVlaku", "buttonOk");
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				// Each form is answered only once, and forms that are modeless or not yet visible
				// are skipped.
				if (!f.Modal || !f.Visible || Formulare.Contains(f))
					continue;
				string typ = f.GetType().Name;
				Formulare.Add(f);
				// The first matching answer is taken and removed, so several answers for one type
				// are used in order.
				int i = odpovedi.FindIndex(o => o.Key == typ);
				Action<Form> akce;
				if (i > -1)
				{
					akce = odpovedi[i].Value;
					odpovedi.RemoveAt(i);
				}
				else if (typ == "MessageBoxForm")
					akce = z => z.DialogResult = DialogResult.OK;
				else
					akce = z => z.Close();
				if (typ == "MessageBoxForm")
					Zpravy.Add(f.Text);
				// BeginInvoke defers the action until this tick returns and the dialog's own loop
				// runs it.
				f.BeginInvoke(akce, f);
			}
		}

		public void Dispose()
		{
			// Answers that were never used are dropped without notice.
			casovac.Dispose();
		}
	}
}
