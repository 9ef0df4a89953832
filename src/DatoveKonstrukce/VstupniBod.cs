namespace KonvertorProAvv
{
    /// <summary>
    /// třída reprezentuje v konvertoru vstupní bod na trase
    /// pro jeden bod je možné definovat, jaké má číslo v popisu bodů na hraně
    /// pro sousední trasy v přímém směru a v obrácením
    /// </summary>
    public sealed class VstupniBod
    {
        //konstanta, že bod není vstupním v obou směrech
        private const int NENI_BODEM = -1;
        //bod ve směru hrany
        private readonly int bodPoSmeru;
        //bod v protisměru hrany
        private readonly int bodVProtiSmeru;

        /// <summary>
        /// konstruktor, který vytvoří vstupní bod
        /// </summary>
        /// <param name="bod">je vstupním bodem pouze v jednom směru</param>
		/// index listu <see cref="ListMnoziny.vstupniBody">ListMnoziny.vstupniBody</see>
        /// <param name="smer"><see cref="SmerTrasy"/></param>
        public VstupniBod(int bod, SmerTrasy smer)
        {
            // Negative numbers are rejected because -1 (NENI_BODEM) marks a missing direction, so
            // a -1 passed in would make the point look absent.
            if (bod < 0)
                throw new VytvareniDatovychObjektuException("Čísla vstupních bodů musí být nezáporná");
            // The one number is stored for the chosen direction, and the other side gets
            // NENI_BODEM. With oba, both directions share the same number.
            switch (smer)
            {
                case SmerTrasy.po: this.bodPoSmeru = bod; this.bodVProtiSmeru = NENI_BODEM; break;
                case SmerTrasy.proti: this.bodVProtiSmeru = bod; this.bodPoSmeru = NENI_BODEM; break;
                case SmerTrasy.oba: this.bodPoSmeru = bod; this.bodVProtiSmeru = bod; break;
                // Any other value, including NonKorekt, makes construction fail, so no instance
                // exists with both directions unset.
                default: throw new VytvareniDatovychObjektuException("Špatně definovaný směr vstupního bodu");
            }
        }
        /// <summary>
        /// konstruktor, který vytvoří vstupní bod
        /// </summary>
        /// <param name="bod1">list je vstupním bodem</param>
        /// <param name="smer1"><see cref="SmerTrasy"/></param>
		/// index listu <see cref="ListMnoziny.vstupniBody">ListMnoziny.vstupniBody</see> 
        /// pro směr bod1
        /// <param name="bod2">list je vstupním bodem</param> 
        /// <param name="smer2"><see cref="SmerTrasy"/></param>
		/// index listu <see cref="ListMnoziny.vstupniBody">ListMnoziny.vstupniBody</see>
        /// pro směr bod2
        public VstupniBod(int bod1, SmerTrasy smer1, int bod2, SmerTrasy smer2)
        {
            if (bod1 < 0 || bod2 < 0)
                throw new VytvareniDatovychObjektuException("Čísla vstupních bodů musí být nezáporná");
            if (smer1 == SmerTrasy.NonKorekt || smer2 == SmerTrasy.NonKorekt)
                throw new VytvareniDatovychObjektuException("Některý ze směrů není korektní");
            // With the check below, only the pair po and proti in either order remains, so both
            // fields are always set. For example, (3, proti, 7, po) gives VeSmeru 7 and
            // VProtismeru 3.
            if (smer1 == SmerTrasy.oba || smer2 == SmerTrasy.oba)
                throw new VytvareniDatovychObjektuException("Nemůžou být obě čísla definovaná pro oba směry");
            if (smer1 == smer2)
                throw new VytvareniDatovychObjektuException("Neplatné zadání směrů vstupních bodů - směry se nemohou rovnat");
            switch (smer1)
            {
                case SmerTrasy.po: this.bodPoSmeru = bod1; break;
                case SmerTrasy.proti: this.bodVProtiSmeru = bod1; break;
                default: throw new VytvareniDatovychObjektuException("Špatně definovaný směr vstupního bodu");
            }
            switch (smer2)
            {
                case SmerTrasy.po: this.bodPoSmeru = bod2; break;
                case SmerTrasy.proti: this.bodVProtiSmeru = bod2; break;
                default: throw new VytvareniDatovychObjektuException("Špatně definovaný směr vstupního bodu");
            }
        }

        /// <summary>
        /// ptáme se(vlak) zda je bod na trase(která nás zajíma) vstupním bodem
        /// </summary>
        /// <returns></returns>
        public bool IsVstupBodemVeSmeru()
        {
            return !(this.bodPoSmeru == NENI_BODEM);
        }

        /// <summary>
        /// ptáme se(vlak) zda je bod na trase(která nás zajíma) vstupním bodem v protisměru
        /// </summary>
        /// <returns></returns>
        public bool IsVstupBodemVPRotismeru()
        {
            return !(this.bodVProtiSmeru == NENI_BODEM);
        }

        /// <summary>
		/// vlastnost vrací číslo vstupního bodu ve směru
		/// </summary>
        public int VeSmeru
        {
            get 
            {
                // Asking for a direction the point does not serve throws instead of returning -1.
                // Check IsVstupBodemVeSmeru first.
                if (!IsVstupBodemVeSmeru())
                    throw new PraceSDatovymiObjektyException("Dotazovaný vstupní bod není vsupním bodem ve směru trasy");
                return this.bodPoSmeru;
            }
        }
        /// <summary>
		/// vlastnost vrací číslo vstupního bodu v protisměru
		/// </summary>
        public int VProtismeru
        {
            get
            {
                // Same rule as VeSmeru: check IsVstupBodemVPRotismeru before reading.
                if (!IsVstupBodemVPRotismeru())
                    throw new PraceSDatovymiObjektyException("Dotazovaný vstupní bod není vsupním bodem v protisměru trasy");
                return this.bodVProtiSmeru;
            }
        }
    }
}
