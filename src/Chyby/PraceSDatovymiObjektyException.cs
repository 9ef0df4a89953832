using System;

namespace KonvertorProAvv
{
	/// <summary>
	/// Vyjímka pro chybu, která byla vyvolána v relaci s vytvářením objektů, reprezentujícíh data - třídy pro reprezentaci jízdního řádu, optimalizátoru a výstupu
	/// </summary>
	public sealed class PraceSDatovymiObjektyException : Exception
	{
		/// <summary>
		/// Fixed title for this kind of error, kept apart from the per-instance message; static, so
		/// it can be read without an instance.
		/// </summary>
		private const string nazevChyby = "Chyba při vytváření objektů, reprezentující data";
		
		/// <summary>
		/// Konstuktor pro vyjímku
		/// </summary>
		/// <param name="zprava">Zpráva chyby, kterou si může uživatel přečíst</param>
		public PraceSDatovymiObjektyException(string zprava) : base(zprava)
		{
		}
		
		
		/// <summary>
		/// <c>Readonly</c> Statický název úplné vyjímky
		/// </summary>
		public static string NazevChyby
		{
			get
			{
				return nazevChyby;
			}
		}
	}
}
