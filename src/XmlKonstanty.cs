/*
 * Holds the agreed XML element names, attribute names and attribute values as static string
 * properties, grouped into separate classes for trains and timetables and for routes. Each
 * property is expression-bodied and reads a private static field at call time. The static field
 * initializers finish before the first access, so the fields can be declared below the properties.
 * Callers depend only on the literal strings, not on the field names, which sometimes differ from
 * the property names.
 */
namespace KonvertorProAvv
{
	/// <summary>
	/// slouží k držení jmen elementů, které jsou v našich kuncích použity
	/// vlaky a jizdní řády
	/// </summary>
	public static class XmlElementNamesVlaky
	{
		/// <summary>
		/// The train and timetable element names are English words such as "timetable" and
		/// "train-path". The route names in XmlElementNamesTrasy are Czech camelCase words instead.
		/// </summary>
		public static string JizdniRad => jizdniRad;

        public static string Vlak => vlak;

        public static string TrasaVlaku => trasaVlaku;

        /// <summary>
        /// This returns "station", while XmlElementNamesTrasy.Stanice returns "stanice". The two
        /// share a property name, so the class prefix decides which element name a caller gets.
        /// </summary>
        public static string Stanice => stanice;

        public static string SkupinaVlaku => skupinaVlaku;

        public static string VariantaVlaku => variantaVlaku;

        public static string ProAvv => proAvv;

        /// <summary>
        /// The property is DopravniOpatreni but the field is doprOpatreni, so a search by one name
        /// will not find the other.
        /// </summary>
        public static string DopravniOpatreni => doprOpatreni;

        public static string Obehy => obehy;

        /// <summary>
        /// The fields are private static and not readonly. Only this class could reassign them, and
        /// no shown code does, so each property returns the literal given here.
        /// </summary>
        private static string jizdniRad = "timetable";
		private static string vlak = "train";
		private static string trasaVlaku = "train-path";
		private static string stanice = "station";
		private static string skupinaVlaku = "train-group";
		private static string variantaVlaku = "variant";
		private static string proAvv = "signal";
		private static string doprOpatreni = "arrangement";
        private static string obehy = "circulation";
    }

	/// <summary>
	/// slouží k držení jmen elementů, které jsou v nášich kuncích použity
	/// trasy
	/// </summary>
	public static class XmlElementNamesTrasy
	{
		/// <summary>
		/// Trasy and Trasa name the container element and a single route element.
		/// </summary>
		public static string Trasy => trasy;

        public static string Trasa => trasa;

        public static string CisloTrasy => cisloTrasy;

        public static string VstupniBodyOd => vstupniBodyOd;

        public static string VstupniBodyDo => vstupniBodyDo;

        public static string BodyNaMape => bodyNaMape;

        /// <summary>
        /// Three parallel names that differ only by the MIB, GIB and ETCS suffix.
        /// </summary>
        public static string TypNaMapeMIB => typNaMapeMIB;

        public static string TypNaMapeGIB => typNaMapeGIB;

        public static string TypNaMapeETCS => typNaMapeETCS;

        public static string Stanice => stanice;

        public static string JinyBod => jinyBod;

        public static string CisloStanice => cisloStanice;

        public static string NazevStanice => nazevStanice;

        public static string VstupniBod => vstupniBod;

        public static string VeSmeru => veSmeru;

        public static string VProtismeru => vProtismeru;

        public static string Hrana => hrana;

        public static string NaCisloTrasy => naCisloTrasy;

        public static string NaVstupniBod => naVstupniBod;

        public static string SmerVTetoTrase => smerVTetoTrase;

        public static string SmerVCiloveTrase => smerVCiloveTrase;

        /// <summary>
        /// These four names cover arrival and departure in each of the two directions, following
        /// the VeSmeru / VProtismeru naming used elsewhere.
        /// </summary>
        public static string DoPrimaVjezdVe => doPrimaVjezdVe;

        public static string DoPrimaOdjezdVe => doPrimaOdjezdVe;

        public static string DoPrimaVjezdProti => doPrimaVjezdProti;

        public static string DoPrimaOdjezdProti => doPrimaOdjezdProti;

        /// <summary>
        /// The backing fields are spelled dorzeni…, but the returned strings use the "dodrzeni"
        /// spelling of the properties.
        /// </summary>
        public static string DodrzeniMezicasuVe => dorzeniMezicasuVe;

        public static string DodrzeniMezicasuProti => dorzeniMezicasuProti;

        public static string ZastaveniCelemVe => zastCelemVe;

        public static string ZastaveniCelemProti => zastCelemProti;

        /// <summary>
        /// The property and literal names diverge. RychlNavPredchoziVjezd returns
        /// "navestPredVjezdem", and RychlNavPredchoziOdjezd returns "navestZaOdjezdem", with "Za"
        /// rather than "Pred".
        /// </summary>
        public static string RychlNavVjezd => navVjezd;

        public static string RychlNavPredchoziVjezd => navPredchoziVjezd;

        public static string RychlNavOdjezd => navOdjezd;

        public static string RychlNavPredchoziOdjezd => navPredchoziOdjezd;

        /// <summary>
        /// Returns "cisloDleSJR", which is not the property name.
        /// </summary>
        public static string CisloSJR => cisloSJR;

        public static string Poznamka => poznamka;

        public static string CisloBodu => cisloBodu;
        public static string NazevBodu => nazevBodu;

        /// <summary>
        /// The fields are listed in a different order from the properties. Only the pairing of
        /// field and literal matters.
        /// </summary>
        private static string trasy = "trasy";
		private static string trasa = "trasa";
		private static string cisloTrasy = "cisloTrasy";
		private static string vstupniBodyOd = "vstupniBodyOd";
		private static string vstupniBodyDo = "vstupniBodyDo";
		private static string stanice = "stanice";
		private static string jinyBod = "jinyBod";
		private static string cisloStanice = "cisloStanice";
		private static string nazevStanice = "nazevStanice";
		private static string vstupniBod = "vstupniBod";
		private static string veSmeru = "veSmeru";
		private static string vProtismeru = "vProtismeru";
		private static string hrana = "hrana";
		private static string naCisloTrasy = "naCisloTrasy";
		private static string naVstupniBod = "naVstupniBod";
		private static string smerVTetoTrase = "smerVTetoTrase";
		private static string smerVCiloveTrase = "smerVCiloveTrase";
		private static string bodyNaMape = "bodyNaMape";
		private static string typNaMapeMIB = "typNaMapeMIB";
		private static string typNaMapeGIB = "typNaMapeGIB";
		private static string typNaMapeETCS = "typNaMapeETCS";
		private static string cisloSJR = "cisloDleSJR";
		private static string poznamka = "poznamka";
		private static string doPrimaVjezdVe = "vjezdDoPrimaVeSmeru";
		private static string doPrimaOdjezdVe = "odjezdDoPrimaVeSmeru";
		private static string doPrimaVjezdProti = "vjezdDoPrimaVProtismeru";
		private static string doPrimaOdjezdProti = "odjezdDoPrimaVProtismeru";
		private static string dorzeniMezicasuVe = "dodrzeniMezicasuVeSmeru";
		private static string dorzeniMezicasuProti = "dodrzeniMezicasuVProtismeru";
		private static string zastCelemVe = "zastCelemVeSmeru";
		private static string zastCelemProti = "zastCelemVProtismeru";
		private static string navOdjezd = "navestOdjezd";
		private static string navPredchoziOdjezd = "navestZaOdjezdem";
		private static string navVjezd = "navestVjezd";
		private static string navPredchoziVjezd = "navestPredVjezdem";
		private static string cisloBodu = "cisloBodu";
        private static string nazevBodu = "nazevBodu";
    }

	/// <summary>
	/// slouží k držení jmen atributů, které jsou v nášich xml použity
	/// vlaky a jizdní řády
	/// </summary>
	public static class XmlAtributNamesVlaky
	{
		/// <summary>
		/// Validity is written as the attributes "from" and "to".
		/// </summary>
		public static string PlatnostOd => platnostOd;

        public static string PlatnostDo => platnostDo;

        /// <summary>
        /// CisloVlaku, CisloStanice, CisloSkupinaVlaku, CisloVariantyVlaku and DoprOpatreniTyp all
        /// return "id", and NazevVlaku and NazevSkupinaVlaku both return "name". The attribute name
        /// alone cannot tell these apart, so the element carrying it has to.
        /// </summary>
        public static string CisloVlaku => cisloVlaku;

        public static string NazevVlaku => nazevVlaku;

        public static string Prijezd => prijezd;

        public static string Odjezd => odjezd;

        public static string Stavet => stavet;

        public static string CisloStanice => cisloStanice;

        public static string CisloSkupinaVlaku => cisloSkupinaVlaku;

        public static string NazevSkupinaVlaku => nazevSkupinaVlaku;

        /// <summary>
        /// The property says Varianty, but its field is named cisloVariantaVlaku.
        /// </summary>
        public static string CisloVariantyVlaku => cisloVariantaVlaku;

        public static string ProAvvTyp => proAvvTyp;

        public static string ProAvvHodnota => proAvvHodnota;

        public static string DoprOpatreniTyp => doprOpatreniTyp;

        /// <summary>
        /// "id" and "name" appear several times, so changing one literal here changes only that
        /// property.
        /// </summary>
        private static string platnostOd = "from";
		private static string platnostDo = "to";
		private static string cisloVlaku = "id";
		private static string nazevVlaku = "name";
		private static string prijezd = "arrival";
		private static string odjezd = "departure";
		private static string stavet = "stop";
		private static string cisloStanice = "id";
		private static string cisloSkupinaVlaku = "id";
		private static string nazevSkupinaVlaku = "name";
		private static string cisloVariantaVlaku = "id";
		private static string proAvvTyp = "type";
		private static string proAvvHodnota = "value";
		private static string doprOpatreniTyp = "id";
	}

	/// <summary>
	/// slouží k držení jmen atributů, které jsou v nášich xml použity
	/// trasy
	/// </summary>
	public static class XmlAtributNamesTrasy
	{
		/// <summary>
		/// These names come in from/to pairs for a route, a station and a point. Each literal
		/// equals its field name.
		/// </summary>
		public static string ZTrasy => zTr;

        public static string NaTrasu => naTr;

        public static string ZeStanice => zeSt;

        public static string NaStanici => naSt;

        public static string NaBod => naBod;

        public static string ZBodu => zBodu;

        private static string zTr = "zTr";
		private static string naTr = "naTr";
		private static string zeSt = "zeSt";
		private static string naSt = "naSt";
		private static string naBod = "naBod";
		private static string zBodu = "zBodu";
	}

    /// <summary>
    /// slouží jako domluva hodnot, které jsou nabývány v xmlx
    /// </summary>
    public static class XmlHodnotyVlaky
    {
        /// <summary>
        /// This class holds attribute values, not names.
        /// </summary>
        public static string StavetNe => stavetNe;

        public static string DocasZneplatni => docasZneplatni;

        /// <summary>
        /// ProAvvRychlost returns the plain "speed". The four arrival and departure variants add a
        /// 1 or 2 suffix, and each Predchozi property maps to the 2 suffix.
        /// </summary>
        public static string ProAvvRychlost => proAvvRychlost;

        public static string ProAvvRychlVjezd => proAvvRychlVjezd;

        public static string ProAvvRychlVjezdPredchozi => proAvvRychlVjezdPredchozi;

        public static string ProAvvRychlOdjezd => proAvvRychlOdjezd;

        public static string ProAvvRychlOdjezdPredchozi => proAvvRychlOdjezdPredchozi;

        public static string ProAvvDodrzeniCasu => proAvvDodrzeniCasu;

        public static string ProAvvZastCelem => proAvvZastCelem;

        /// <summary>
        /// DocasZneplatni is the second property but its field is declared last. Order has no
        /// effect here.
        /// </summary>
        private static string stavetNe = "no";
        private static string proAvvRychlost = "speed";
        private static string proAvvRychlVjezd = "speed_arr1";
        private static string proAvvRychlVjezdPredchozi = "speed_arr2";
        private static string proAvvRychlOdjezd = "speed_dep1";
        private static string proAvvRychlOdjezdPredchozi = "speed_dep2";
        private static string proAvvDodrzeniCasu = "punctual_passage";
        private static string proAvvZastCelem = "face_stop";
        private static string docasZneplatni = "temporary_disable";
    }
}
