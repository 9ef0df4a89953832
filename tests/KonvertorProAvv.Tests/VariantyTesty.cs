/*
 * Tests how the variants of one train are merged or kept apart. They cover the static merge on
 * hand-built stop lists and the variant dialog driven through callbacks during a real train load.
 * The dialog tests show that new train numbers come from the offsets typed into the dialog, and
 * that the end button aborts loading with an exception. Ticking automatic merging in the dialog
 * persists the setting, so a later load merges without opening the dialog.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class VariantyTesty
	{
		// vlak 5101 s variantou 2, jejíž zastavení jsou obsažena ve variantě 1 (končí v Pardubicích)
		private const string SLUCITELNE = @"<?xml version=""1.0"" encoding=""utf-8""?>
<timetable from=""2024-12-15"" to=""2025-12-13"">
  <train-group id=""1"" name=""skupina""><train id=""5101""/></train-group>
  <train id=""5101"" name=""Os 5101"">
    <variant id=""1""><train-path>
      <station id=""5433100"" departure=""06:02:00""><signal type=""speed"" value=""100""/></station>
      <station id=""5433120"" arrival=""06:18:00"" departure=""06:19:00""/>
      <station id=""5433130"" arrival=""06:31:00"" departure=""06:35:00""/>
      <station id=""5433160"" arrival=""06:58:00""/>
    </train-path></variant>
    <variant id=""2""><train-path>
      <station id=""5433100"" departure=""06:02:00""><signal type=""speed"" value=""100""/></station>
      <station id=""5433120"" arrival=""06:18:00"" departure=""06:19:00""/>
      <station id=""5433130"" arrival=""06:31:00""/>
    </train-path></variant>
  </train>
</timetable>";

		/// <summary>
		/// Reads trains with an empty second path and no validation, and returns the dialog result
		/// of the load.
		/// </summary>
		private static DialogResult NactiVlaky(string cesta)
		{
			return DataReaderWritter.Instance.ReadZnovuVlaky(cesta, string.Empty, ValidationType.None);
		}

		/// <summary>
		/// Each stop string is "station arrival departure", with "-" for a missing time. Any fourth
		/// word sets the third constructor flag, so "5433130 - 06:33:00 průjezd" gives a stop with
		/// that flag set.
		/// </summary>
		private static ListZastaveniVlaku Varianta(string id, params string[] zastaveni)
		{
			ListZastaveniVlaku list = new ListZastaveniVlaku(id);
			foreach (string z in zastaveni)
			{
				string[] casti = z.Split(' ');
				list.Add(new ZastaveniVlaku(Stanice.CreateMavis2Format(int.Parse(casti[0])), new PrijezdOdjezd(casti[1], casti[2]), casti.Length > 3));
			}
			return list;
		}

		[Fact]
		public void Slouceni_NadmnozinaPohltiPodmnozinu_RuzneVariantyZustanou()
		{
			Pomocnik.NoveProstredi();
			Vlak vlak = new Vlak(5101, new CasovaPlatnost(new System.DateTime(2024, 12, 15), new System.DateTime(2025, 12, 13)));
			// zkrácená varianta končí v Pardubicích, kterými celá varianta jen projíždí
			ListZastaveniVlaku cela = Varianta("1", "5433100 - 06:02:00", "5433120 06:18:00 06:19:00", "5433130 - 06:33:00 průjezd", "5433160 06:58:00 -");
			// The shortened variant's stops all appear in the full one, even though the full
			// variant only passes through the last of them.
			ListZastaveniVlaku zkracena = Varianta("2", "5433100 - 06:02:00", "5433120 06:18:00 06:19:00", "5433130 06:31:00 -");
			// Station 5433110 does not occur in the full variant, so neither list contains the
			// other.
			ListZastaveniVlaku jina = Varianta("3", "5433100 - 06:02:00", "5433110 06:09:00 06:10:00", "5433120 06:18:00 06:19:00");

			string info;
			// The shortened variant comes first in the input, yet the result is the very same
			// full-variant instance.
			List<ListZastaveniVlaku> sloucene = ListZastaveniVlaku.SlouceniVariant(new List<ListZastaveniVlaku> { zkracena, cela }, vlak, out info);
			Assert.Same(cela, sloucene.Single());
			Assert.Contains("Varianta 2 sloučena do varianty 1", info);

			sloucene = ListZastaveniVlaku.SlouceniVariant(new List<ListZastaveniVlaku> { cela, jina }, vlak, out info);
			// When merging is impossible, both variants come back in their input order.
			Assert.Equal(new[] { cela, jina }, sloucene);
			Assert.Contains("Sloučení není možné", info);
			// časy se porovnávají jen v hodinách, minutách a sekundách
			Assert.True(Cas.Equals(new Cas("06:02:00"), new Cas(6, 2, 0)));
			Assert.True(new Cas("06:02:00") < new Cas(6, 3, 0) && new Cas(6, 3, 0) > new Cas("06:02:00"));
		}

		[Fact]
		public void DialogVariant_KazdaVariantaJakoVlak_CislaDleZadani()
		{
			Pomocnik.NoveProstredi();
			string chyba = null;
			using (Dialogy.VyberRadASkupinu().Odpovez("FormVyberVarianty", f =>
			{
				// The offsets "0 0" would give both variants the same number, so the dialog shows
				// an error and stays open for the second attempt.
				Pomocnik.Ovladac<TextBox>(f, "textBoxPricteni").Text = "0 0";
				Pomocnik.Stiskni(f, "buttonNoveVlaky");
				chyba = Pomocnik.Ovladac<Label>(f, "labelInfo").Text;
				// The offsets are added per variant: 5101 + 0 keeps variant 1 as 5101, and 5101 +
				// 50 makes variant 2 into 5151.
				Pomocnik.Ovladac<TextBox>(f, "textBoxPricteni").Text = "0 50";
				Pomocnik.Stiskni(f, "buttonNoveVlaky");
			}))
			{
				Assert.Equal(DialogResult.OK, NactiVlaky(Pomocnik.Priklad("vlaky.xml")));
			}
			Assert.NotEmpty(chyba);
			ListVlaku vlaky = DataHolder.Instance.ListVlaku;
			// Only the two trains derived from the variants are picked out, in the order the list
			// holds them.
			Vlak[] odvozene = Enumerable.Range(0, vlaky.Count).Select(i => vlaky[i]).Where(v => v.Cislo == 5101 || v.Cislo == 5151).ToArray();
			Assert.Equal(new[] { "1", "2" }, odvozene.Select(v => v.ListZastaveni.Id));
			Assert.Equal(new[] { 5101, 5151 }, odvozene.Select(v => v.Cislo));
			string nove = Logovani.Instance.VypisNoveVlaky();
			Assert.Contains("číslo vlaku: 5101+50: vytvořen z varianty 2", nove);
		}

		[Fact]
		public void DialogVariant_NeslucitelneZustaneOtevreny_KonecUkonciNacitani()
		{
			Pomocnik.NoveProstredi();
			string info = null;
			using (Dialogy.VyberRadASkupinu().Odpovez("FormVyberVarianty", f =>
			{
				// The sample variants cannot be merged, so the dialog stays open and shows the
				// reason in its label. The end button then cancels the whole load.
				Pomocnik.Stiskni(f, "buttonSloucit");
				info = Pomocnik.Ovladac<Label>(f, "labelInfo").Text;
				Pomocnik.Stiskni(f, "buttonKonec");
			}))
			{
				Assert.Throws<ObsluhaAplikaceException>(() => NactiVlaky(Pomocnik.Priklad("vlaky.xml")));
			}
			Assert.Contains("Sloučení není možné", info);
		}

		[Fact]
		public void SlouceniVDialogu_ZapneAutomatickeSlucovani_DalsiNacteniSlouciBezDialogu()
		{
			string dir = Pomocnik.NoveProstredi();
			string soubor = Path.Combine(dir, "vlaky.xml");
			File.WriteAllText(soubor, SLUCITELNE);
			using (Dialogy.VyberRadASkupinu().Odpovez("FormVyberVarianty", f =>
			{
				// Ticking this box before merging is what turns the automatic-merging setting on.
				Pomocnik.Ovladac<CheckBox>(f, "checkBoxSlucovatAutomaticky").Checked = true;
				Pomocnik.Stiskni(f, "buttonSloucit");
			}))
			{
				NactiVlaky(soubor);
			}
			Assert.True(Nastaveni.Instance.AutomatickeSlucovaniVariant);
			Assert.Equal("1", DataHolder.Instance.ListVlaku[0].ListZastaveni.Id);

			// The train list is cleared, but the automatic-merging setting is kept for the second
			// load.
			DataHolder.Instance.ClearPredNactenimVlaku();
			using (Dialogy dialogy = Dialogy.VyberRadASkupinu())
			{
				NactiVlaky(soubor);
				// With the setting on, the variant dialog must not open, and the merge is still
				// written to the merged-variants log.
				Assert.DoesNotContain("FormVyberVarianty", dialogy.Otevrene);
			}
			Assert.Equal("1", DataHolder.Instance.ListVlaku[0].ListZastaveni.Id);
			Assert.Contains("Vlak 5101 Os 5101", Logovani.Instance.VypisSlouceneVarianty());
		}
	}
}
