/*
 * Checks that a fresh main window starts with the default menu, the variant-merging item unchecked
 * and a log mentioning defaults. It then checks that toggling that item and closing the window
 * carries the setting into the next window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KonvertorProAvv.Tests
{
	public class StartTesty
	{
		[Fact]
		public void StartCteVychoziNastaveni_ZavreniJeUlozi_DalsiStartJeNacte()
		{
			Pomocnik.NoveProstredi();
			MainForm okno = Pomocnik.HlavniOkno();
			Assert.Equal("Konvertor pro AVV 2.24 DEV - QX", okno.Text);
			MenuStrip menu = Pomocnik.Prvek<MenuStrip>(okno, "menuStrip1");
			Assert.Equal(new[] { "Otevři", "Nastavení", "Zobrazení" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).Take(3));
			Assert.False(Pomocnik.Prvek<ToolStripMenuItem>(okno, "slucovaniVariantMenuItem").Checked);
			Assert.Contains("default", Logovani.Instance.ToString());

			Pomocnik.Klik(okno, "OnSlucovaniVariantMenuItemClick");
			okno.Close();

			// The in-memory flag is set back to false first, so the checked item and the true flag
			// in the next window can only come from what closing the first window stored.
			Nastaveni.Instance.AutomatickeSlucovaniVariant = false;
			MainForm dalsi = Pomocnik.HlavniOkno();
			Assert.True(Pomocnik.Prvek<ToolStripMenuItem>(dalsi, "slucovaniVariantMenuItem").Checked);
			Assert.True(Nastaveni.Instance.AutomatickeSlucovaniVariant);
			dalsi.Dispose();
		}
	}
}
