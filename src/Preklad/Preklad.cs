using System.Diagnostics;
using System.IO;

namespace KonvertorProAvv
{
	/// <summary>
	/// Statická knihovní třída pro překlad zdrojáku do binárky
	/// </summary>
	public static class Preklad
	{
		/// <summary>
		/// Metoda, která provede překlad zdrojáků do binárky
		/// </summary>
		/// <returns>True, pokud byl překlad proveden bez chyb</returns>
		public static bool PrelozitDoBinaru()
		{
			// The compiler is started with the current working directory, so that directory is
			// changed only when the compiler shares a folder with the binary or the source. This
			// is process-wide state and stays changed after the method returns.
			Nastaveni nast = Nastaveni.Instance;
			DataHolder dh = DataHolder.Instance;

			string cestaApp = nast.CestaPrekladac;
			string cestaSrc = dh.CestaZdrojak;
			string cestaBin = dh.CestaBinarka;

			// With an empty binary path nothing is compiled and the result is false.
			if (cestaBin != string.Empty)
			{
				string dirBin = Path.GetDirectoryName(dh.CestaBinarka);
				string dirSrc = Path.GetDirectoryName(cestaSrc);
				string dirPrekladac = Path.GetDirectoryName(cestaApp);

				// musíme si nastavit pracovní adresář na adresář překladače, jinak všecho selže. Není to hezky, ale
				// nezbývá, jiné řešení neviznu
				if (dirPrekladac == dirBin || dirPrekladac == dirSrc)
				{
					Directory.SetCurrentDirectory(dirPrekladac);
				}

				string nazevSouboruNovehoBin;

				// pokud máme překladač v adresáři binárky
				if (dirPrekladac == dirBin) 
				{
					nazevSouboruNovehoBin = Path.GetFileName(cestaBin);
					// The last four characters are cut off as the extension, so "Trasa.BIN"
					// becomes "Trasa". A name shorter than four characters throws.
					nazevSouboruNovehoBin = nazevSouboruNovehoBin.Substring(0, nazevSouboruNovehoBin.Length - 4);
				}
				else
				{
					// The compiler is not in the binary's folder, so it gets the full path without
					// the extension.
					nazevSouboruNovehoBin = cestaBin.Substring(0, cestaBin.Length - 4);
				}
				// název souboru ale musí být malými písmeny
				nazevSouboruNovehoBin = nazevSouboruNovehoBin.ToLower();
				
				// pokud máme překladač ve stejné složce jako je zdroják, stačí předat jen název souboru
				if (dirPrekladac == dirSrc)
				{
					cestaSrc = Path.GetFileName(cestaSrc);
				}
				
				// provedeme překlad
				Process.Start(cestaApp, "\"" + cestaSrc + "\" \"" + nazevSouboruNovehoBin + "\"").WaitForExit();
				
				// The output paths are rebuilt from the lowercased base name. DataHolder is
				// updated even when compilation failed, and the result is true only when both the
				// .bin and .lst files exist.
				string oldBinBase = Path.GetFileName(cestaBin);
				oldBinBase = oldBinBase.Substring(0, oldBinBase.Length - 4).ToLower();  // nezapomeňme prosím malé písmenka
				
				string newPath = dirBin + Path.DirectorySeparatorChar + oldBinBase + ".bin";
				string newLstg = dirBin + Path.DirectorySeparatorChar + oldBinBase + ".lst";
				
				// Zařídíme aktualizaci cest v DataHolderu
				dh.CestaBinarka = newPath;
				dh.CestaListing = newLstg;
				
				return File.Exists(newPath) && File.Exists(newLstg);
			}
			return false;
		}
	}
}
