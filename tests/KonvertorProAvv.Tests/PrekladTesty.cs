/*
 * Tests for writing the AVV source file, checking DOS 8.3 paths, running the stub translator from
 * the main window, and the watcher that reports outside edits of the source file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class PrekladTesty
	{
		[Fact]
		public void UlozeniPopu_ZapsanyTextSePrectaStejny_DosJmena()
		{
			string dir = Pomocnik.NoveProstredi();
			string zdroj = Pomocnik.SestavPriklad();
			string pop = Path.Combine(dir, "rad.pop");
			// The written text must read back unchanged, so the write/read pair may not alter
			// encoding or line ends.
			DataReaderWritter.WriteAsString(pop, zdroj);
			Assert.Equal(zdroj, DataReaderWritter.ReadAsString(pop));

			// Each folder and file name may have up to 8 characters and the extension up to 3.
			// rad12345 and avv12345 pass; rad123456, popx and avv123456 each break one limit.
			Assert.True(DataReaderWritter.PlatnaDosCesta("/tmp/avv/rad.pop"));
			Assert.True(DataReaderWritter.PlatnaDosCesta("/tmp/avv12345/rad12345.pop"));
			Assert.False(DataReaderWritter.PlatnaDosCesta("/tmp/avv/rad123456.pop"));
			Assert.False(DataReaderWritter.PlatnaDosCesta("/tmp/avv/rad.popx"));
			Assert.False(DataReaderWritter.PlatnaDosCesta("/tmp/avv123456/rad.pop"));
		}

		[Fact]
		public void Preklad_ZastupnyPrekladacVytvoriBinAListing_DlouheJmenoSeOdmitne()
		{
			string dir = Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			string pop = Path.Combine(dir, "rad.pop");
			DataReaderWritter.WriteAsString(pop, Pomocnik.SestavPriklad());

			// PrekladDoBinaru is private and is called by reflection. The mixed-case target
			// Vysl.bin is expected back in lower case, with the listing beside it as .lst.
			Assert.True((bool)Pomocnik.Vyvolej(okno, "PrekladDoBinaru", pop, Path.Combine(dir, "Vysl.bin")));
			DataHolder dh = DataHolder.Instance;
			Assert.Equal(Path.Combine(dir, "vysl.bin"), dh.CestaBinarka);
			Assert.Equal(Path.Combine(dir, "vysl.lst"), dh.CestaListing);
			// The stub translator is expected to copy the source into the binary, which makes the
			// two files comparable.
			Assert.Equal(File.ReadAllText(pop), File.ReadAllText(dh.CestaBinarka));
			Assert.Contains("    1  Obsah:", File.ReadAllText(dh.CestaListing));

			// cesta s mezerou se překladači předá celá
			string mezera = Path.Combine(dir, "a b");
			Directory.CreateDirectory(mezera);
			File.Copy(pop, Path.Combine(mezera, "rad.pop"));
			Assert.True((bool)Pomocnik.Vyvolej(okno, "PrekladDoBinaru", Path.Combine(mezera, "rad.pop"), Path.Combine(mezera, "rad.bin")));

			string dlouhy = Path.Combine(dir, "dlouhyrad.pop");
			File.Copy(pop, dlouhy);
			using (Dialogy dialogy = new Dialogy())
			{
				// dlouhyrad has 9 characters, so the path check fails. The Dialogy with no answers
				// confirms the error box with OK and records its title.
				Assert.False((bool)Pomocnik.Vyvolej(okno, "PrekladDoBinaru", dlouhy, Path.Combine(dir, "druhy.bin")));
				Assert.Contains("Zdrojový soubor nemá platné jméno, nebo cestu", dialogy.Zpravy);
			}
			Assert.False(File.Exists(Path.Combine(dir, "druhy.bin")));

			// Přeložit z kontextové nabídky Výsledku bez uloženého zdroje: text se uloží na zvolenou cestu a přeloží
			RichTextBox vysledek = Pomocnik.Prvek<RichTextBox>(okno, "richTextBoxVysledek");
			vysledek.Text = File.ReadAllText(pop) + "; upraveno";
			// With no saved source path, the handler asks where to save the source first: the
			// first save dialog gets menu.pop, the second the binary path.
			dh.CestaZdrojak = string.Empty;
			using (new Dialogy().Uloz(Path.Combine(dir, "menu.pop")).Uloz(Path.Combine(dir, "menu.bin")))
			{
				Pomocnik.Klik(okno, "PrelozitToolStripMenuItemClick");
			}
			Assert.Equal(vysledek.Text, File.ReadAllText(Path.Combine(dir, "menu.pop")));
			Assert.Equal(vysledek.Text, File.ReadAllText(Path.Combine(dir, "menu.bin")));
			okno.Dispose();
		}

		[Fact]
		public void SledovaniPopu_CteniSeNehlasi_ZmenaZvenkuSeOhlasi()
		{
			string dir = Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			string pop = Path.Combine(dir, "rad.pop");
			DataReaderWritter.WriteAsString(pop, Pomocnik.SestavPriklad());
			DataHolder.Instance.CestaZdrojak = pop;
			using (Dialogy dialogy = new Dialogy())
			{
				// Reading must not count as a change. Waiting pumps window messages, so the
				// watcher's events from other threads reach the UI.
				File.ReadAllText(pop);
				Pomocnik.Cekej(1000);
				Assert.DoesNotContain("Zdrojový soubor byl zvenku změněn", dialogy.Zpravy);
				File.AppendAllText(pop, "; zvenku");
				Pomocnik.Cekej(1000);
				Assert.Contains("Zdrojový soubor byl zvenku změněn", dialogy.Zpravy);
			}
			okno.Dispose();
		}
	}
}
