using System;

namespace KonvertorProAvv
{
	/// <summary>
	/// Vyjímka pro chybu, která byla vyvolána při sestavování jízdního řádu vlaku
	/// </summary>
	public sealed class SestavovacJizdnihoRaduException : Exception
	{
		/// <summary>
		/// Fixed title for this kind of error, separate from the per-instance message; static, so
		/// readable without an instance.
		/// </summary>
		private const string nazevChyby = "Chyba při sestavování jízdího řádu vlaku";
		
		/// <summary>
		/// Konstuktor pro vyjímku
		/// </summary>
		/// <param name="zprava">Zpráva chyby, kterou si může uživatel přečíst</param>
		public SestavovacJizdnihoRaduException(string zprava) : base(zprava)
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
