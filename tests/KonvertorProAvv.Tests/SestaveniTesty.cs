/*
 * Tests for building timetables: the source text produced for the sample trains, the validity
 * sections of the AVV file, and the main-window flow of building, showing the result and handling
 * trains that fail to build.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class SestaveniTesty
	{
		[Fact]
		public void Sestaveni_MibAGib_KazdyVlakSeSestavi_ZdrojMaBlokyTrAJr()
		{
			Pomocnik.NoveProstredi();
			string zdroj = Pomocnik.SestavPriklad();
			// 5101 runs over two routes, so its Tr block holds two TRASA lines, the second
			// pointing to the Jr5101a variant block.
			Assert.Contains("Tr5101:       TRASA  1, 1, Jr5101\r\n              TRASA  2, 5, Jr5101a", zdroj);
			Assert.Contains("Jr5101:       BAZE 06:02", zdroj);
			Assert.Contains("Tr5103:", zdroj);
			// jízdní doba 5101 přes obě trasy: první odjezd 06:02, poslední příjezd 06:58
			Assert.Equal(56 * 60, VlakyTesty.Vlak(5101).JizdniRad.JizdniDoba());

			// 250 vlaků jedné platnosti uzavře sekci, vlak jiné platnosti má svou sekci, prázdná mezi nimi nevznikne
			Vlak jiny = new Vlak(5199, new CasovaPlatnost(new System.DateTime(2025, 12, 14), new System.DateTime(2026, 12, 12)));
			// Reusing the stops of 5103 gives the new train something to build under a different
			// validity period.
			jiny.ListZastaveni = VlakyTesty.Vlak(5103).ListZastaveni;
			Assert.True(jiny.SestavRad(true, true, false));
			// The list holds 250 references to the same 5101 train plus the new one. The expected
			// PLATI lines show the count right-aligned in three characters, as in "  1".
			zdroj = FormatterForAvv.GetCelyVyslednySoubor(Enumerable.Repeat(VlakyTesty.Vlak(5101), 250).Concat(new[] { jiny }).ToList(), false);
			Assert.Contains("PLATI 250, 15/12/2024, 13/12/2025", zdroj);
			Assert.Contains("PLATI   1, 14/12/2025, 12/12/2026", zdroj);
			Assert.DoesNotContain("PLATI   0", zdroj);
		}

		/// <summary>
		/// Opens a main window with the sample loaded through the menu, answering the period, group
		/// and variant dialogs, then ticks checkBox1.
		/// </summary>
		private static MainForm OknoSVybranymiVlaky()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				Pomocnik.Klik(okno, "MenuItemNacistSouboryClick");
			}
			UserControlVyberVlaku vyber = Pomocnik.Prvek<UserControlVyberVlaku>(okno, "userControlVyberVlaku1");
			// Klik only calls the handler, so Checked is set first to give the handler the ticked
			// state a real click would.
			Pomocnik.Prvek<CheckBox>(vyber, "checkBox1").Checked = true;
			Pomocnik.Klik(vyber, "CheckBox1Click");
			return okno;
		}

		[Fact]
		public void Proved_VysledekVZalozce_OtevritVysledekUkazeZdroj()
		{
			MainForm okno = OknoSVybranymiVlaky();
			// Calling the build handler fills the result tab with the generated source.
			Pomocnik.Klik(okno, "ButtonSestavClick");
			Assert.Contains("Jr5103:", Pomocnik.Prvek<RichTextBox>(okno, "richTextBoxVysledek").Text);

			// Opening the result window is expected to show the same text as
			// DataHolder.StrZdrojak.
			Pomocnik.Vyvolej(okno, "UserControlInfo1ClickOtevrit", okno, System.EventArgs.Empty);
			FormZobrazeniVysledku vysledky = Pomocnik.Prvek<FormZobrazeniVysledku>(okno, "formVysledky");
			Assert.True(vysledky.Visible);
			Assert.Equal(DataHolder.Instance.StrZdrojak, Pomocnik.Ovladac<RichTextBox>(vysledky, "richTextBoxZdrojak").Text);

			// nečitelný zdroj či listing: okno ukáže chybu místo starého obsahu
			DataHolder.Instance.CestaZdrojak = DataHolder.Instance.CestaListing = "/tmp/neni/rad.lst";
			// Both paths point to a missing file, and each box is expected to show a message that
			// names it.
			vysledky.OnPrelozenRad(true);
			Assert.Contains("rad.lst", Pomocnik.Ovladac<RichTextBox>(vysledky, "richTextBoxZdrojak").Text);
			Assert.Contains("rad.lst", Pomocnik.Ovladac<RichTextBox>(vysledky, "richTextBoxListing").Text);

			// po novém načtení vlaků nejsou jízdní řády sestaveny: výsledek nelze otevřít ani uložit
			using (Dialogy.VyberRadASkupinu().Stiskni("FormVyberVarianty", "buttonPouzitVariantu"))
			{
				Pomocnik.Klik(okno, "NacistPouzeSouborVlakuToolStripMenuItemClick");
			}
			UserControlInfo info = Pomocnik.Prvek<UserControlInfo>(okno, "userControlInfo1");
			Assert.False(Pomocnik.Prvek<Button>(info, "buttonOtevritVysledek").Enabled);
			Assert.False(Pomocnik.Prvek<Button>(info, "buttonUlozitPop").Enabled);
			okno.Dispose();
		}

		[Fact]
		public void Proved_JenEtcs_ZadnyVlakSeNesestavi_ChybovyDialogPokracujeIgnorujeNeboUkonci()
		{
			MainForm okno = OknoSVybranymiVlaky();
			UserControlNastaveniSestavovace nastaveni = Pomocnik.Prvek<UserControlNastaveniSestavovace>(okno, "userControlNastaveniSestavovace");
			nastaveni.CheckedMib = false;
			nastaveni.CheckedGib = false;
			nastaveni.CheckedEtcs = true;
			// With only ETCS enabled, no train builds. After OK on the first error dialog,
			// building goes on; after Ignorovat on the second, further failures are only logged,
			// so exactly two dialogs appear.
			using (Dialogy dialogy = new Dialogy().Stiskni("FormChybaSestaveniVlaku", "buttonOk").Stiskni("FormChybaSestaveniVlaku", "buttonIgnorovat"))
			{
				Pomocnik.Klik(okno, "ButtonSestavClick");
				Assert.Equal(2, dialogy.Otevrene.Count(d => d == "FormChybaSestaveniVlaku"));
				Assert.True(dialogy.Formulare.OfType<FormChybaSestaveniVlaku>().All(f => f.IsDisposed));
			}
			string log = Logovani.Instance.ToString();
			Assert.Contains("Uživatel ignoroval chybu sestavení vlaku:", log);
			Assert.Contains("Vlak se nesestavil, při předchozí chybě si uživatel přál ignorovat chyby", log);
			Assert.Contains("Nesestaven jízdní řád ani pro jeden vlak", log);
			// No train was built, so the result tab stays empty.
			Assert.Equal(string.Empty, Pomocnik.Prvek<RichTextBox>(okno, "richTextBoxVysledek").Text);

			using (Dialogy dialogy = new Dialogy().Stiskni("FormChybaSestaveniVlaku", "buttonStorno"))
			{
				Pomocnik.Klik(okno, "ButtonSestavClick");
				Assert.Single(dialogy.Otevrene);
			}
			Assert.Contains("Operace ukončena uživatelem u vlaku:", Logovani.Instance.ToString());
			okno.Dispose();
		}
	}
}
