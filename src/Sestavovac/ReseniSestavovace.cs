using System.Collections.Generic;

namespace KonvertorProAvv
{
    /// <summary>
    /// Třída, která po úspěšném sestavení jízdního řádu vlaku udržuje informace o konkrétních trasách, 
    /// kterými vlak projíždí. Pro účely stanic, které jsou na hranici dvou tratí jsou zde uloženy trasy jsou dvě, 
    /// přičemž platí, že by měly být vkládána ve správném pořadí vzhledem k filosofii tohoto projektu. 
    /// S tím by snad neměl být problém, protože konkrétní optimlizátor by neměl znát tyto informace jako takové
    /// </summary>
    public class ReseniSestavovace
    {
        /// <summary>
        /// Three parallel lists: index k in each describes the same step (route, direction, entry
        /// point). Only Add keeps them in step.
        /// </summary>
        private IList<Trasa> poslTras = new List<Trasa>(8);
        private IList<SmerTrasy> poslSmeru = new List<SmerTrasy>(8);
        private IList<int> poslBodu = new List<int>(8);
        private int i = 0;
        /// <summary>
        /// Metoda, která přidá instance do řešení
        /// </summary>
        /// <param name="t">Instance třídy <c>Trasa</c></param>
        /// <param name="sm">Směr trasy - buď <c>SmerTrasy.po</c>, nebo <c>SmerTrasy.proti</c></param>
        /// <param name="bod">Vstupní bod, ze kterého byla vlakem využito vjet na trasu</param>
        public void Add(Trasa t, SmerTrasy sm, int bod)
        {
            // The counter counts Add calls, so Count matches the list lengths only while the lists
            // are changed solely through Add.
            i++;
            poslTras.Add(t);
            poslBodu.Add(bod);
            poslSmeru.Add(sm);
        }
        /// <summary>
        /// ReadOnly Velikost řešení
        /// </summary>
        public int Count
        {
            get
            {
                return i;
            }
        }
        /// <summary>
        /// Metoda pro získání trasy z pozice pozice i
        /// </summary>
        /// <param name="i">Pozice, vrcholu z který se má získat Trasa</param>
        /// <returns>Instance třídy <c>Trasa</c> na pozici i</returns>
        public Trasa GetTrasa(int i)
        {
            // The index must lie in 0..Count-1; the list indexer throws
            // ArgumentOutOfRangeException otherwise. The parameter hides the counter field.
            return poslTras[i];
        }
        /// <summary>
        /// Metoda pro získání směru trasy z pozice i
        /// </summary>
        /// <param name="i">Pozice, vrcholu z který se má získat Směr</param>
        /// <returns>Směr, trasy na pozici i</returns>
        public SmerTrasy GetSmer(int i)
        {
            return poslSmeru[i];
        }
        /// <summary>
        /// Metoda pro získání vstupniho bodu z trasy z pozice i
        /// </summary>
        /// <param name="i">Pozice, vrcholu z který se má získat vstupní bod</param>
        /// <returns>Vstupní bod, trasy na pozici i</returns>
        public int GetBod(int i)
        {
            return poslBodu[i];
        }
        /// <summary>
        /// ReadOnly přístup k seznamu tras
        /// </summary>
        public IList<Trasa> ListTras
        {
            get
            {
                // The internal list itself is returned, not a copy, so changes made through it
                // change this object.
                return poslTras;
            }
        }
        /// <summary>
        /// ReadOnly přístup k seznamu směru
        /// </summary>
        public IList<SmerTrasy> ListSmeru
        {
            get
            {
                return poslSmeru;
            }
        }
        /// <summary>
        /// ReadOnly přístup k seznamu vstupních bodů
        /// </summary>
        public IList<int> ListBodu
        {
            get
            {
                return poslBodu;
            }
        }
    }
}
