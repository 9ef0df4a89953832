using System;

namespace KonvertorProAvv
{
	/// <summary>
	/// Dvojice pro příjezd a odjezd vlaku
	/// </summary>
	public sealed class PrijezdOdjezd
	{
		private readonly Cas prijezd;
		private readonly Cas odjezd;
		
		private readonly bool maPrijezd;
		private readonly bool maOdjezd;
		
		/// <summary>
		/// Vytvoří dvojici z řetězců s časy; čas, který není platný, se nepřevezme
		/// </summary>
		/// <param name="strPrijezd">Řetězec s časem příjezdu</param>
		/// <param name="strOdjezd">Řetězec s časem odjezdu</param>
		public PrijezdOdjezd(string strPrijezd, string strOdjezd)
		{
			// A null string and one rejected by Cas.IsCas are treated alike: the time stays null,
			// its flag is false, and nothing is thrown.
			if (strPrijezd != null)
			{
				if (Cas.IsCas(strPrijezd))
				{
					prijezd = new Cas(strPrijezd);
					maPrijezd = true;
				}
				else
				{
					maPrijezd = false;
				}
			}
			else
			{
				maPrijezd = false;
			}
			if (strOdjezd != null)
			{
				if (Cas.IsCas(strOdjezd))
				{
					odjezd = new Cas(strOdjezd);
					maOdjezd = true;
				}
				else
				{
					maOdjezd = false;
				}
			}
			else
			{
				maOdjezd = false;
			}
		}
		
		/// <summary>
		/// Metoda pro porovnání dvou instanci <c>PrijezdOdjezd</c> časově
		/// </summary>
		/// <param name="p1">Instance <c>PrijezdOdjezd</c></param>
		/// <param name="p2">Instance <c>PrijezdOdjezd</c></param>
		/// <returns>Pravda, pokud se časy rovnají</returns>
		public static bool Equals(PrijezdOdjezd p1, PrijezdOdjezd p2)
		{
			// Only times present on both sides are compared. Example: if p1 has only an arrival
			// and p2 only a departure, none is shared, so the result is true.
			if (p1.MaPrijezd && p2.MaPrijezd)
			{
				if (p1.MaOdjezd && p2.MaOdjezd)
				{
					return Cas.Equals(p1.prijezd, p2.prijezd) && Cas.Equals(p1.odjezd, p2.odjezd);
				}
				return Cas.Equals(p1.prijezd, p2.prijezd);
			}
			if (p1.MaOdjezd && p2.MaOdjezd)
			{
				return Cas.Equals(p1.odjezd, p2.odjezd);
			}
			// Reached when no time is present on both sides; this counts as equal.
			return true;
		}

		
		/// <summary>
		/// Ano, pokud instance má zadaný příjezd
		/// </summary>
		public bool MaPrijezd
		{
			get {return maPrijezd;}
		}
		
		/// <summary>
		/// Ano, pokud instance má zadaný odjezd
		/// </summary>
		public bool MaOdjezd
		{
			get {return maOdjezd;}
		}
		
		
		/// <summary>
		/// <c>ReadOnly</c> instance <c>Cas</c> s časem příjezdu <c>PrijezdOdjezd</c>
		/// </summary>
		public Cas Prijezd
		{
			get {return prijezd;}
		}
		
		/// <summary>
		/// <c>ReadOnly</c> instance s Časem odjezdu z instance <c>PrijezdOdjezd</c>
		/// </summary>
		public Cas Odjezd
		{
			get {return odjezd;}
		}
	}
}
