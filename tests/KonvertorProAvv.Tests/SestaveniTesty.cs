using System.Collections.Generic;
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
			Assert.Equal(DialogResult.OK, Pomocnik.NactiPriklad());
			ListVlaku vlaky = DataHolder.Instance.ListVlaku;
			List<Vlak> sestavene = new List<Vlak>();
			for (int i = 0; i < vlaky.Count; i++)
			{
				Assert.True(vlaky[i].SestavRad(true, true, false), vlaky[i].ToString());
				sestavene.Add(vlaky[i]);
			}
			string zdroj = FormatterForAvv.GetCelyVyslednySoubor(sestavene, true);
			Assert.Contains("Tr5101:       TRASA  1, 1, Jr5101\r\n              TRASA  2, 5, Jr5101a", zdroj);
			Assert.Contains("Jr5101:       BAZE 06:02", zdroj);
			Assert.Contains("Tr5103:", zdroj);
		}
	}
}
