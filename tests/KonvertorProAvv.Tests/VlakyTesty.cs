/*
 * Drives train loading through the main window's menu items while the dialogs are answered by
 * callbacks. The tests check which trains and variants end up in the train list, what the log and
 * the chosen-variant box show, and that cancelling the validity dialog leaves nothing loaded. They
 * also check that adding a group keeps the trains already loaded. Reloading a single train
 * replaces its instance, and when that train is missing from the file the old instance stays.
 * Cisla and Vlak read the shared train list after each step.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class VlakyTesty
	{
		/// <summary>
		/// The numbers are sorted, so the assertions do not depend on the order in which trains
		/// were loaded.
		/// </summary>
		private static int[] Cisla()
		{
			ListVlaku vlaky = DataHolder.Instance.ListVlaku;
			return Enumerable.Range(0, vlaky.Count).Select(i => vlaky[i].Cislo).OrderBy(c => c).ToArray();
		}

		/// <summary>
		/// Single throws when the number is missing or appears more than once, so a duplicate train
		/// fails the test.
		/// </summary>
		internal static Vlak Vlak(int cislo)
		{
			ListVlaku vlaky = DataHolder.Instance.ListVlaku;
			return Enumerable.Range(0, vlaky.Count).Select(i => vlaky[i]).Single(v => v.Cislo == cislo);
		}

		[Fact]
		public void NacteniVlaku_VybranyRadSkupinaAVarianta2_StornoRaduNicNenacte()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// Index 1 selects the second variant, which is why train 5101 ends up with variant
			// "2".
			using (Dialogy.VyberRadASkupinu().Odpovez("FormVyberVarianty", f => { Pomocnik.Ovladac<ListBox>(f, "listBoxVarianty").SelectedIndex = 1; Pomocnik.Stiskni(f, "buttonPouzitVariantu"); }))
			{
				Pomocnik.Klik(okno, "NacistPouzeSouborVlakuToolStripMenuItemClick");
			}
			Assert.Equal(new[] { 5101, 5102, 5103 }, Cisla());
			Assert.Equal("2", Vlak(5101).ListZastaveni.Id);
			Assert.True(Vlak(5101).ListZastaveni[1].PouzeSmerove);
			Assert.Equal("100", Vlak(5102).ListZastaveni.Id);
			string log = Logovani.Instance.ToString();
			Assert.Contains("Uživatel vybral jízdní řád platný:", log);
			Assert.Contains("Načteny vlaky ze skupiny id: 1 a name: Os Kolin - Hradec Kralove", log);
			Assert.Contains("Pro toto číslo vlaku byla vybraná varianta: 2", Pomocnik.Prvek<RichTextBox>(okno, "richTextBoxVybraneVar").Text);

			DataHolder.Instance.ClearPredNactenimVlaku();
			// Cancelling the validity-period dialog returns Abort and leaves no date and no trains
			// behind.
			using (new Dialogy().Stiskni("FormVyberCasPlatnost", "buttonStorno"))
			{
				Assert.Equal(DialogResult.Abort, DataReaderWritter.Instance.ReadZnovuVlaky(Pomocnik.Priklad("vlaky.xml"), string.Empty, ValidationType.None));
			}
			Assert.Null(DataHolder.Instance.DatumPlatnostiDat);
			Assert.True(DataHolder.Instance.ListVlaku.IsClear());
			okno.Dispose();
		}

		[Fact]
		public void NacteniObouSouboru_SeznamMaTriVlaky_ProvedJeMozneAzPoVyberu()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// The variant dialog is confirmed with its default selection.
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				Pomocnik.Klik(okno, "MenuItemNacistSouboryClick");
			}
			Assert.Equal(2, DataHolder.Instance.ListTras.Count);
			UserControlVyberVlaku vyber = Pomocnik.Prvek<UserControlVyberVlaku>(okno, "userControlVyberVlaku1");
			Assert.Equal(3, Pomocnik.Prvek<CheckedListBox>(vyber, "checkedListBox1").Items.Count);
			Button proved = Pomocnik.Prvek<Button>(okno, "buttonSestav");
			Assert.False(proved.Enabled);

			Pomocnik.Prvek<CheckBox>(vyber, "checkBox1").Checked = true;
			// Setting Checked in code does not raise Click, so the handler is invoked explicitly
			// to enable the build button.
			Pomocnik.Klik(vyber, "CheckBox1Click");
			Assert.True(proved.Enabled);
			okno.Dispose();
		}

		[Fact]
		public void PridaniSkupiny_NacteneVlakyZustanou()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// Ignoring the variant train leaves out 5101, so only 5102 and 5103 are loaded.
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonIgnorovat"))
			{
				Pomocnik.Klik(okno, "NacistPouzeSouborVlakuToolStripMenuItemClick");
			}
			Assert.Equal(new[] { 5102, 5103 }, Cisla());
			Vlak puvodni = Vlak(5102);

			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				// Adding the group brings in 5101 while keeping the same 5102 instance rather than
				// reading it again.
				Pomocnik.Klik(okno, "PridatSkupinuVlakuToolStripMenuItemClick");
			}
			Assert.Equal(new[] { 5101, 5102, 5103 }, Cisla());
			Assert.Same(puvodni, Vlak(5102));
			okno.Dispose();
		}

		[Fact]
		public void OpravaZadaniVlaku_VlakSeZnovuNacteJednou()
		{
			string dir = Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				Pomocnik.Klik(okno, "NacistPouzeSouborVlakuToolStripMenuItemClick");
			}
			Vlak puvodni = Vlak(5103);
			using (new Dialogy().Odpovez("FormVyberVlaku", f =>
			{
				ListBox seznam = Pomocnik.Ovladac<ListBox>(f, "listBoxVlaky");
				seznam.SelectedItem = puvodni;
				Pomocnik.Stiskni(f, "buttonOk");
			}))
			{
				Pomocnik.Klik(okno, "NacistKonkretniVlakToolStripMenuItemClick");
			}
			Assert.Equal(new[] { 5101, 5102, 5103 }, Cisla());
			// Reloading the selected train replaces its instance, and the list still holds each
			// number once.
			Assert.NotSame(puvodni, Vlak(5103));
			Assert.Contains("Vyčten vlak", Logovani.Instance.ToString());

			// vlak, který v souboru není, zůstane načten jako dosud
			puvodni = Vlak(5103);
			Nastaveni.Instance.CestaVlakyData = Path.Combine(dir, "vlaky.xml");
			// The copy renames 5103 to 5109, so the selected train cannot be found in the file.
			File.WriteAllText(Nastaveni.Instance.CestaVlakyData, File.ReadAllText(Pomocnik.Priklad("vlaky.xml")).Replace("<train id=\"5103\" name", "<train id=\"5109\" name"));
			using (Dialogy dialogy = new Dialogy().Odpovez("FormVyberVlaku", f =>
			{
				Pomocnik.Ovladac<ListBox>(f, "listBoxVlaky").SelectedItem = puvodni;
				Pomocnik.Stiskni(f, "buttonOk");
			}))
			{
				Pomocnik.Klik(okno, "NacistKonkretniVlakToolStripMenuItemClick");
				Assert.Contains("Chyba při načtení vlaku", dialogy.Zpravy);
			}
			// When the reload fails, the train that was already loaded stays in place unchanged.
			Assert.Same(puvodni, Vlak(5103));
			okno.Dispose();
		}
	}
}
