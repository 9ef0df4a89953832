/*
 * UI tests for the settings dialogs and mask-based train selection. Each test resets the
 * environment and calls private menu or checkbox handlers by reflection. A timer-driven Dialogy
 * object answers the modal dialogs those handlers open. The tests then check the settings, log and
 * selection that the handlers leave behind.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class NastaveniTesty
	{
		[Fact]
		public void CestyKSouborum_OkZapiseCestyATypValidace_StornoNicNemeni()
		{
			// Fresh temp folder, default settings, empty data and cleared logs, so earlier tests
			// leave no state behind.
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// The Dialogy timer keeps firing inside the modal loop that the handler starts, finds
			// FormNastaveniCest and runs this action on it; disposing Dialogy stops the timer.
			using (new Dialogy().Odpovez("FormNastaveniCest", f =>
			{
				Pomocnik.Ovladac<TextBox>(f, "textBoxTrasyData").Text = "/data/trasy.xml";
				Pomocnik.Ovladac<TextBox>(f, "textBoxTrasyDefinice").Text = "/data/trasy.xsd";
				Pomocnik.Ovladac<TextBox>(f, "textBoxVlakyData").Text = "/data/vlaky.xml";
				Pomocnik.Ovladac<TextBox>(f, "textBoxVlakyDefinice").Text = "/data/vlaky.dtd";
				Pomocnik.Ovladac<TextBox>(f, "textBoxPrekladac").Text = "/data/prekladac";
				Pomocnik.Ovladac<ComboBox>(f, "comboBoxTypValidace").SelectedIndex = 1;
				Pomocnik.Stiskni(f, "buttonOk");
			}))
			{
				Pomocnik.Klik(okno, "CestyKSouborůmToolStripMenuItemClick");
			}
			Nastaveni nast = Nastaveni.Instance;
			Assert.Equal("/data/trasy.xml", nast.CestaTrasyData);
			Assert.Equal("/data/trasy.xsd", nast.CestaTrasyDefinice);
			Assert.Equal("/data/vlaky.xml", nast.CestaVlakyData);
			Assert.Equal("/data/vlaky.dtd", nast.CestaVlakyDefinice);
			Assert.Equal("/data/prekladac", nast.CestaPrekladac);
			Assert.Equal(ValidationType.DTD, nast.TypValidaceVlaky);
			Assert.Equal(1, nast.VybranaPolozkaComboboxTypDefiniceVlaky);

			// This round edits fields and then presses Storno. The checks that follow confirm the
			// path and validation type still hold the values from the first round.
			using (new Dialogy().Odpovez("FormNastaveniCest", f =>
			{
				Pomocnik.Ovladac<TextBox>(f, "textBoxTrasyData").Text = "/jinde/trasy.xml";
				Pomocnik.Ovladac<ComboBox>(f, "comboBoxTypValidace").SelectedIndex = 2;
				Pomocnik.Stiskni(f, "buttonStorno");
			}))
			{
				Pomocnik.Klik(okno, "CestyKSouborůmToolStripMenuItemClick");
			}
			Assert.Equal("/data/trasy.xml", nast.CestaTrasyData);
			Assert.Equal(ValidationType.DTD, nast.TypValidaceVlaky);
			okno.Dispose();
		}

		[Fact]
		public void MaxPocetZprav_KladnyPocetOmeziLog_NulaSeNepouzije()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// Answers for the same dialog type are used in order: the first opening gets 3, the
			// second gets 0.
			using (Dialogy dialogy = new Dialogy()
				.Odpovez("FormPocetZpravLogu", f => { Pomocnik.Ovladac<NumericUpDown>(f, "numericUpDownPocet").Value = 3; Pomocnik.Stiskni(f, "buttonOk"); })
				.Odpovez("FormPocetZpravLogu", f => { Pomocnik.Ovladac<NumericUpDown>(f, "numericUpDownPocet").Value = 0; Pomocnik.Stiskni(f, "buttonOk"); }))
			{
				Pomocnik.Klik(okno, "MaxPocetZpravVLoguMenuItemClick");
				Assert.Equal(3, Nastaveni.Instance.PocetZpravVLogu);
				// The second run confirms 0 with OK, yet the limit is still 3 afterwards, so the
				// caller does not apply a zero.
				Pomocnik.Klik(okno, "MaxPocetZpravVLoguMenuItemClick");
				// The static ShowDialog disposes each instance itself, so every captured form must
				// already be disposed here.
				Assert.True(dialogy.Formulare.OfType<FormPocetZpravLogu>().All(f => f.IsDisposed));
			}
			Assert.Equal(3, Nastaveni.Instance.PocetZpravVLogu);

			Logovani log = Logovani.Instance;
			// Under a limit of 3, these additions are expected to clear the log, dropping the
			// first message and leaving the clear marker.
			log.PridejZpravu("první");
			log.PridejZpravu("druhá");
			log.PridejZpravu("třetí");
			Assert.DoesNotContain("první", log.ToString());
			Assert.Contains("LOG BYL SMAZÁN", log.ToString());
			okno.Dispose();
		}

		[Fact]
		public void VyberDleMasky_ZaskrtneShodneVlaky_OdeberJeOdskrtne_JinaDelkaNicNevybere()
		{
			Pomocnik.NoveProstredi();
			CasovaPlatnost platnost = new CasovaPlatnost(new System.DateTime(2024, 12, 15), new System.DateTime(2025, 12, 13));
			foreach (int cislo in new[] { 5101, 5102, 5111, 6101 })
				DataHolder.Instance.ListVlaku.Add(new Vlak(cislo, platnost));
			UserControlVyberVlaku vyber = new UserControlVyberVlaku();
			vyber.OnZmenaNacteniDat(true);

			using (Dialogy dialogy = new Dialogy()
				.Odpovez("FormZadaniPrefixu", f => { Pomocnik.Ovladac<TextBox>(f, "textBoxMaska").Text = "51*1"; Pomocnik.Stiskni(f, "buttonOk"); })
				.Odpovez("FormZadaniPrefixu", f => { Pomocnik.Ovladac<TextBox>(f, "textBoxMaska").Text = "5**1"; Pomocnik.Stiskni(f, "buttonOk"); })
				.Odpovez("FormZadaniPrefixu", f => { Pomocnik.Ovladac<TextBox>(f, "textBoxMaska").Text = "51*"; Pomocnik.Stiskni(f, "buttonOk"); }))
			{
				// Mask 51*1, with * standing for any one digit, matches 5101 and 5111 (indices 0
				// and 2). It does not match 5102 (last digit) or 6101 (first digit).
				Pomocnik.Klik(vyber, "CheckBoxVyberPrefixClick");
				Assert.Equal(new object[] { 0, 2 }, vyber.VybranePolozky.ToArray());

				// 5**1 matches 5101, 5111 and 6101, so removing by it unticks both selected
				// trains.
				Pomocnik.Klik(vyber, "CheckBoxOdeberPrefixClick");
				Assert.False(vyber.IsVybranyNejakyVlak());

				// 51* has three characters against four-digit numbers, so nothing gets selected.
				Pomocnik.Klik(vyber, "CheckBoxVyberPrefixClick");
				Assert.False(vyber.IsVybranyNejakyVlak());
				Assert.True(dialogy.Formulare.OfType<FormZadaniPrefixu>().All(f => f.IsDisposed));
			}
		}
	}
}
