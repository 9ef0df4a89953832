/*
 * Loads the sample route and edge files and checks their contents, the data check and the
 * entry-direction lookup. It also covers how a file that breaks the schema, or a missing file, is
 * reported through the menu, and that such a failure leaves the route and edge lists empty.
 * Further tests take pixel samples from the rendered route map and check the column explanations
 * and log clearing on the diagnostics tab. Each test starts with Pomocnik.NoveProstredi, and
 * several use its returned directory for modified copies of the sample files.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class TrasyTesty
	{
		[Fact]
		public void NacteniTras_PrikladNactePruTrasyAHranu_KontrolaProjde()
		{
			string dir = Pomocnik.NoveProstredi();
			DataReaderWritter.Instance.ReadTrasyAHrany(Pomocnik.Priklad("trasy.xml"), Pomocnik.Priklad("trasy.xsd"));

			DataHolder dh = DataHolder.Instance;
			Assert.Equal(2, dh.ListTras.Count);
			Assert.Equal(new[] { 1, 2 }, new[] { dh.ListTras[0].Cislo, dh.ListTras[1].Cislo });
			Assert.Equal(4, dh.ListTras[0].Count);
			Assert.True(dh.ListTras[0].IsMIB && dh.ListTras[1].IsGIB);
			Assert.Contains("33130000", dh.ListHran.ToString());
			string chyby;
			// The error text from the check is passed as the assertion message, so a failure shows
			// which routes were rejected.
			Assert.True(KontrolaDat.Kontrola(dh.ListTras, out chyby), chyby);

			// dvojice bez záznamu se dotáže, pak se pro ni záznam přidá: další dotaz jej najde
			OptimalizatorData opt = OptimalizatorData.Instance;
			Stanice hradec = Stanice.CreateMavis2Format(5433160);
			Assert.False(opt.IsDoRovnaVjezdVe(hradec, dh.ListTras[0]));
			opt.AddDoPrima(hradec, dh.ListTras[0], true, false, false, false);
			Assert.True(opt.IsDoRovnaVjezdVe(hradec, dh.ListTras[0]));

			// prázdná rychlost u návěsti nepohltí další stanice
			dh.ClearPredNactenimTras();
			File.WriteAllText(Path.Combine(dir, "trasy.xml"), File.ReadAllText(Pomocnik.Priklad("trasy.xml")).Replace("<vstupniBod><veSmeru>1</veSmeru></vstupniBod>", "<vstupniBod><veSmeru>1</veSmeru></vstupniBod><navestVjezd/>"));
			DataReaderWritter.Instance.ReadTrasyAHrany(Path.Combine(dir, "trasy.xml"), Pomocnik.Priklad("trasy.xsd"));
			Assert.Equal(2, dh.ListTras.Count);
			Assert.Equal(4, dh.ListTras[0].Count);
		}

		[Fact]
		public void NacteniTras_SouborMimoSchema_XmlChyba_NicNezustane()
		{
			string dir = Pomocnik.NoveProstredi();
			string spatny = Path.Combine(dir, "trasy.xml");
			// Turning the numeric route number into text makes the file invalid against the
			// schema.
			File.WriteAllText(spatny, File.ReadAllText(Pomocnik.Priklad("trasy.xml")).Replace("<cisloTrasy>2</cisloTrasy>", "<cisloTrasy>dva</cisloTrasy>"));
			// Called directly, the reader lets the XmlException escape; the menu path below turns
			// the same failure into a message.
			Assert.Throws<XmlException>(() => DataReaderWritter.Instance.ReadTrasyAHrany(spatny, Pomocnik.Priklad("trasy.xsd")));

			MainForm okno = Pomocnik.HlavniOkno();
			Nastaveni.Instance.CestaTrasyData = spatny;
			using (Dialogy dialogy = new Dialogy())
			{
				Pomocnik.Klik(okno, "NacistPouzeSoborTrasToolStripMenuItemClick");
				Assert.Contains("Chyba ve struktuře XML souboru", dialogy.Zpravy);
			}
			// A failed load must not leave partly read routes or edges behind.
			Assert.True(DataHolder.Instance.ListTras.IsClear());
			Assert.True(DataHolder.Instance.ListHran.IsClear());
			okno.Dispose();
		}

		[Fact]
		public void NacteniTras_ChybejiciSoubor_OhlasiSeAOtevreNastaveniCest()
		{
			string dir = Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// The path points into the fresh directory at a file that is never created.
			Nastaveni.Instance.CestaTrasyData = Path.Combine(dir, "neni.xml");
			using (Dialogy dialogy = new Dialogy())
			{
				Pomocnik.Klik(okno, "NacistPouzeSoborTrasToolStripMenuItemClick");
				Assert.Contains("Chyba v nastavení cest, nastavte správně cesty", dialogy.Zpravy);
				Assert.Contains("FormNastaveniCest", dialogy.Otevrene);
			}
			Assert.True(DataHolder.Instance.ListTras.IsClear());
			okno.Dispose();
		}

		[Fact]
		public void MapaTras_NakresliKazdouTrasu_BezTrasOtevrePrazdnou()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			// With no routes loaded the map form still opens. DoEvents lets it handle its pending
			// messages before it is disposed.
			Pomocnik.Klik(okno, "TrasyProAVVNaMapeClick");
			FormVykresleniTras prazdna = Application.OpenForms.OfType<FormVykresleniTras>().Single();
			Application.DoEvents();
			prazdna.Dispose();

			DataReaderWritter.Instance.ReadTrasyAHrany(Pomocnik.Priklad("trasy.xml"), Pomocnik.Priklad("trasy.xsd"));
			Pomocnik.Klik(okno, "TrasyProAVVNaMapeClick");
			FormVykresleniTras mapa = Application.OpenForms.OfType<FormVykresleniTras>().Single();
			Panel panel = Pomocnik.Ovladac<Panel>(mapa, "panelMapa");
			using (Bitmap obraz = new Bitmap(panel.Width, panel.Height))
			{
				panel.DrawToBitmap(obraz, new Rectangle(0, 0, panel.Width, panel.Height));
				// každý pruh trasy nese kresbu a u každé stanice značku na čáře trasy
				for (int i = 0; i < DataHolder.Instance.ListTras.Count; i++)
				{
					// Each route's band is 130 pixels high, starting at 10, and the route line
					// runs 55 pixels into it. For example, i = 1 gives y = 195.
					int yCary = 10 + i * 130 + 55;
					for (int j = 0; j < DataHolder.Instance.ListTras[i].Count; j++)
					{
						// Station markers sit 130 pixels apart starting at x = 20, so j = 3
						// samples x = 410.
						Color znacka = obraz.GetPixel(20 + j * 130, yCary);
						Assert.NotEqual(Color.White.ToArgb(), znacka.ToArgb());
					}
				}
				// The spot where a fifth marker would sit on the second band (x = 540, y = 195)
				// must stay white. This shows the marker checks are not passing on an image that
				// is dark everywhere.
				Assert.Equal(Color.White.ToArgb(), obraz.GetPixel(20 + 4 * 130, 10 + 130 + 55).ToArgb());
			}
			mapa.Dispose();
			okno.Dispose();
		}

		[Fact]
		public void Vysvetlivky_KlikDoSloupcuDaPopis_SmazaniLoguNechaJenZaznam()
		{
			// Explanations are looked up by horizontal position in the grid. A position past the
			// last column, such as 700, yields an empty string.
			Assert.Equal("Číslo stanice dle MAVIS2", ListTras.VysvetlivkyPrint(70));
			Assert.Equal("Odjezd", ListVlaku.VysvetlivkyPrint(310));
			Assert.Equal(string.Empty, ListVlaku.VysvetlivkyPrint(700));

			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			Logovani.Instance.PridejZpravu("zpráva před smazáním");
			Pomocnik.Klik(okno, "DiagnostikaToolStripMenuItemClick");
			Pomocnik.Prvek<TabControl>(okno, "tabControlDiagnostika").SelectedTab = Pomocnik.Prvek<TabPage>(okno, "tabPageLog");
			// The tab is switched and the test waits briefly so the log page is laid out before
			// the button bounds are checked.
			Pomocnik.Cekej(200);
			Button smazat = Pomocnik.Prvek<Button>(okno, "buttonSmazatLog");
			// The delete button must lie fully inside the window on screen and inside its parent's
			// client area, so it can be seen and clicked.
			Assert.True(okno.RectangleToScreen(okno.ClientRectangle).Contains(smazat.RectangleToScreen(smazat.ClientRectangle)));
			Assert.True(smazat.Parent.ClientRectangle.Contains(smazat.Bounds));
			Pomocnik.Klik(okno, "ButtonSmazatLogClick");
			string log = Pomocnik.Prvek<RichTextBox>(okno, "richTextBoxLog").Text;
			// After clearing, the log holds only the deletion note and nothing written before it.
			Assert.Contains("LOG BYL SMAZÁN", log);
			Assert.DoesNotContain("zpráva před smazáním", log);
			okno.Dispose();
		}
	}
}
