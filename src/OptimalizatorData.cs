/*
 * Keeps one shared in-memory table of per-station settings, with each row keyed by a station plus
 * either a route (Trasa) or a train (Vlak) and its variant string. The settings are speeds (P2,
 * P1, N2, N1), DoPrima entry and exit flags, PresneDodrzeniCasu flags and ZastaveniCelem flags.
 * Rows are stored column by column in parallel lists that share one index. Every Add method finds
 * an existing row through GetRadekZazn or appends a new one to all lists, setting the columns it
 * does not handle to null. Getters find a row the same way, but first ask StejnyDotaz whether the
 * key matches the previous query, and if so they reuse the cached index instead of scanning again.
 * GetRadekZazn clears the cached station, so any Add forces the next getter to search again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

// kesovat nastavene data - rychlost, do rovna, presne odjezdy
// druhy kesovani - ve vlaku - varianta
namespace KonvertorProAvv
{
   public sealed class OptimalizatorData
   {
      // ------------------------------------------------------------------------------
      #region Konstanty 
      //------------------------------------------------------------------------------
      private const int DEF_DELKA_LISTU = 8 * 1024;

      /// <summary>
      /// Returned by GetRadekZazn when no row matches, and passed on by the speed getters and
      /// GetZaznamNavRychl as their "no row" value.
      /// </summary>
      const int NENALEZENO = -1;
      /// <summary>
      /// Same numeric value as NENALEZENO (-1), so a speed getter returns -1 both when no row
      /// exists and when the row exists but its speed column is null; callers cannot tell the two
      /// cases apart.
      /// </summary>
      const int RYCH_NENI = -1;
      /// <summary>
      /// These defaults are only exposed through the static properties below; the getters in this
      /// class return false for missing flags on their own.
      /// </summary>
      const bool doPrimaDefault = false;
      const int rychlostiDefault = RYCH_NENI;
      const bool dodrzeniCasuDefault = false;
      const bool zastaveniCelemDefault = false;

      #endregion
      // ------------------------------------------------------------------------------
      #region Proměnné
      //------------------------------------------------------------------------------
      static OptimalizatorData instance = null;
      /// <summary>
      /// Row index found by the most recent lookup. Every getter overwrites it on a cache miss and
      /// reads it afterwards, so it is only meaningful together with the poslDotaz* key fields
      /// below.
      /// </summary>
      private int index = NENALEZENO;

      /// <summary>
      /// Key of the last lookup made by a getter. A null poslDotazStanice means no valid cached
      /// query, and every StejnyDotaz overload then returns false.
      /// </summary>
      private Stanice poslDotazStanice;
      private Trasa poslDotazTrasa;
      private Vlak poslDotazVlak;
      private string poslDotazVariantaVlaku;
      /// <summary>
      /// nonKorekt marks a cached key written by the two- or three-argument getters, which search
      /// without a record-type filter; the five-argument StejnyDotaz refuses such a key, so a typed
      /// query never reuses an index found without a type filter.
      /// </summary>
      private TypZaznamu poslDotazTypZaznamu = TypZaznamu.nonKorekt;

      /// <summary>
      /// Row layout: lStanic holds the station, lPrislusnosti holds the owner (a Trasa or a Vlak),
      /// and lVarListuVlaku holds the train variant (null on route rows). Row i is position i in
      /// every list, so each list must always have the same Count; each Add appends to all of them
      /// once, and each removal removes from all of them at the same index.
      /// </summary>
      private ArrayList           lStanic           = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList           lPrislusnosti     = new ArrayList(DEF_DELKA_LISTU);
      private IList<string>       lVarListuVlaku    = new List<string>(DEF_DELKA_LISTU);

      /// <summary>
      /// Per-row flags telling which kinds of record have been written to that row. GetRadekZazn
      /// tests them when a typed lookup asks for speeds, doRovna, mezicasy or zastaveni.
      /// </summary>
      private IList<bool>  lZazOdRychl        = new List<bool>(DEF_DELKA_LISTU);
      private IList<bool>  lZazOdDoRovna      = new List<bool>(DEF_DELKA_LISTU);
      private IList<bool>  lZazOdZastaveni    = new List<bool>(DEF_DELKA_LISTU); 
      private IList<bool>  lZazOdMezicasu     = new List<bool>(DEF_DELKA_LISTU);

      /// <summary>
      /// Speed columns hold boxed ints or null. Ve columns are read for SmerTrasy.po and Proti
      /// columns for SmerTrasy.proti; train rows store the same four values in both.
      /// </summary>
      private ArrayList lP2Ve                = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lP1Ve                = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lN2Ve                = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lN1Ve                = new ArrayList(DEF_DELKA_LISTU);

      private ArrayList lP2Proti             = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lP1Proti             = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lN2Proti             = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lN1Proti             = new ArrayList(DEF_DELKA_LISTU);

      /// <summary>
      /// DoPrima columns hold boxed bools or null, one pair (entry, exit) per direction; a null
      /// entry means that half was never set and reads as false.
      /// </summary>
      private ArrayList lDoPrimaVjezdVe      = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lDoPrimaOdjezdVe     = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lDoPrimaVjezdProti   = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lDoPrimaOdjezdProti  = new ArrayList(DEF_DELKA_LISTU);

      /// <summary>
      /// PresneDodrzeniCasu flags per direction, boxed bools or null; train rows hold one value
      /// copied into both columns.
      /// </summary>
      private ArrayList lPresneDodrzeniCasuVe     = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lPresneDodrzeniCasuProti  = new ArrayList(DEF_DELKA_LISTU);

      /// <summary>
      /// ZastaveniCelem flags per direction, boxed bools or null; train rows hold one value copied
      /// into both columns.
      /// </summary>
      private ArrayList lZastaveniCelemVe         = new ArrayList(DEF_DELKA_LISTU);
      private ArrayList lZastaveniCelemProti      = new ArrayList(DEF_DELKA_LISTU);



      //------------------------------------------------------------------------------ 
      #endregion
      // ------------------------------------------------------------------------------
      #region Privátní výčtové typy
      //------------------------------------------------------------------------------ 
      private enum TypZaznamu { rychlosti, doRovna, mezicasy, zastaveni, nonKorekt, nepodstatny };
      //------------------------------------------------------------------------------ 
      #endregion
      // ------------------------------------------------------------------------------
      #region Konstruktory
      //------------------------------------------------------------------------------

      private OptimalizatorData()
      {
      }

      //------------------------------------------------------------------------------
      #endregion
      // ------------------------------------------------------------------------------
      #region Metody Get a Set
      //------------------------------------------------------------------------------


      public static OptimalizatorData Instance
      {
         // Created on first access and then returned to every caller, so all code in the program
         // shares one table and one last-query cache.
         get
         {
            if (instance == null)
               instance = new OptimalizatorData();

            return instance;
         }
      }

      /// <summary>
      /// Lets callers compare a speed getter's result with RYCH_NENI (-1) without seeing the
      /// private constant.
      /// </summary>
      public static int RYCHLOST_NEUVEDENA
      {
         get { return RYCH_NENI; }
      }

      /// <summary>
      /// Exposes the private default (false) for the DoPrima setting.
      /// </summary>
      public static bool DoRovnaDefault
      {
         get { return doPrimaDefault; }
      }

      /// <summary>
      /// Exposes the private default (false) for the ZastaveniCelem setting.
      /// </summary>
      public static bool ZastCelemDefault
      {
         get { return zastaveniCelemDefault; }
      }

      /// <summary>
      /// Exposes the private default (false) for the time-keeping setting.
      /// </summary>
      public static bool DodrzeniCasuDefault
      {
         get { return dodrzeniCasuDefault; }
      }
      //------------------------------------------------------------------------------
      #endregion
      // ------------------------------------------------------------------------------
      #region Metody
      //------------------------------------------------------------------------------

      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      ClearAll
      /// Popis:       Metoda odstrani vsechny mimoradne udaje
      /// Parametry:   
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void ClearAll()
      {
         // Clears every parallel list together, so the lists stay the same length; afterwards
         // GetRadekZazn finds no row for any key.
         lN1Ve.Clear();
         lN2Ve.Clear();
         lP1Ve.Clear();
         lP2Ve.Clear();

         lN1Proti.Clear();
         lN2Proti.Clear();
         lP1Proti.Clear();
         lP2Proti.Clear();

         lDoPrimaVjezdVe.Clear();
         lDoPrimaOdjezdVe.Clear();
         lDoPrimaVjezdProti.Clear();
         lDoPrimaOdjezdProti.Clear();

         lPresneDodrzeniCasuVe.Clear();
         lPresneDodrzeniCasuProti.Clear();

         lZastaveniCelemVe.Clear();
         lZastaveniCelemProti.Clear();

         lPrislusnosti.Clear();
         lStanic.Clear();
         lVarListuVlaku.Clear();

         lZazOdDoRovna.Clear();
         lZazOdMezicasu.Clear();
         lZazOdRychl.Clear();
         lZazOdZastaveni.Clear();
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      ClearOdTras
      /// Popis:       Metoda odstrani vsechny mimoradne udaje tykajici se tras
      /// Parametry:   
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void ClearOdTras()
      {
         // Count is read again on each pass because rows are removed inside the loop.
         for (int i = 0; i < lPrislusnosti.Count; i++)
         {
            // Only rows owned by a Trasa are removed; train rows and their indices shift down but
            // stay aligned across lists.
            if (lPrislusnosti[i] is Trasa)
            {
               // The same index is removed from every list, in any order, so that row i still
               // refers to one record in all columns afterwards.
               lN1Ve.RemoveAt(i);
               lN2Ve.RemoveAt(i);
               lP1Ve.RemoveAt(i);
               lP2Ve.RemoveAt(i);

               lN1Proti.RemoveAt(i);
               lN2Proti.RemoveAt(i);
               lP1Proti.RemoveAt(i);
               lP2Proti.RemoveAt(i);

               lDoPrimaVjezdVe.RemoveAt(i);
               lDoPrimaOdjezdVe.RemoveAt(i);
               lDoPrimaVjezdProti.RemoveAt(i);
               lDoPrimaOdjezdProti.RemoveAt(i);

               lPresneDodrzeniCasuVe.RemoveAt(i);
               lPresneDodrzeniCasuProti.RemoveAt(i);

               lZastaveniCelemVe.RemoveAt(i);
               lZastaveniCelemProti.RemoveAt(i);

               lPrislusnosti.RemoveAt(i);
               lStanic.RemoveAt(i);
               lVarListuVlaku.RemoveAt(i);

               lZazOdDoRovna.RemoveAt(i);
               lZazOdMezicasu.RemoveAt(i);
               lZazOdRychl.RemoveAt(i);
               lZazOdZastaveni.RemoveAt(i);

               // Steps back so the row that slid into position i is tested too. Example: owners
               // [Trasa, Trasa, Vlak] → remove at 0, i becomes -1 then 0, the second Trasa is
               // removed, then i=0 holds the Vlak and is kept.
               i--;
            }
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      ClearOdVlaku
      /// Popis:       Metoda odstrani vsechny mimoradne udaje tykajici se vlaku
      /// Parametry:   
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void ClearOdVlaku()
      {
         // Mirror of ClearOdTras: removes only rows whose owner is a Vlak, leaving route rows in
         // place.
         for (int i = 0; i < lPrislusnosti.Count; i++)
         {
            // Rows owned by a Trasa are kept.
            if (lPrislusnosti[i] is Vlak)
            {
               lN1Ve.RemoveAt(i);
               lN2Ve.RemoveAt(i);
               lP1Ve.RemoveAt(i);
               lP2Ve.RemoveAt(i);

               lN1Proti.RemoveAt(i);
               lN2Proti.RemoveAt(i);
               lP1Proti.RemoveAt(i);
               lP2Proti.RemoveAt(i);

               lDoPrimaVjezdVe.RemoveAt(i);
               lDoPrimaOdjezdVe.RemoveAt(i);
               lDoPrimaVjezdProti.RemoveAt(i);
               lDoPrimaOdjezdProti.RemoveAt(i);

               lPresneDodrzeniCasuVe.RemoveAt(i);
               lPresneDodrzeniCasuProti.RemoveAt(i);

               lZastaveniCelemVe.RemoveAt(i);
               lZastaveniCelemProti.RemoveAt(i);

               lPrislusnosti.RemoveAt(i);
               lStanic.RemoveAt(i);
               lVarListuVlaku.RemoveAt(i);

               lZazOdDoRovna.RemoveAt(i);
               lZazOdMezicasu.RemoveAt(i);
               lZazOdRychl.RemoveAt(i);
               lZazOdZastaveni.RemoveAt(i);

               // Same step back as in ClearOdTras, so consecutive train rows are all removed.
               i--;
            }
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDoPrima
      /// Popis:       Metoda kesuje udaj o doprima na vjezdu a odjezdu pro trasu
      /// Parametry:   stanice, trasa a udaje pro oba smery
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDoPrima(Stanice st, Trasa tr, bool naVjezduVe, bool naOdjezduVe,
                                                   bool naVjezduProti, bool naOdjezduProti)
      {

         // Untyped lookup (nepodstatny) with only the route, so any existing row for this station
         // and route is reused whatever it already holds; since every route Add does this, there
         // is at most one row per station-and-route pair.
         int indexStanice = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);

         // No row yet: append a new row whose speed, time and stop columns are null, so their
         // getters report "not set".
         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(tr);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            lDoPrimaVjezdVe.Add(naVjezduVe);
            lDoPrimaOdjezdVe.Add(naOdjezduVe);
            lDoPrimaVjezdProti.Add(naVjezduProti);
            lDoPrimaOdjezdProti.Add(naOdjezduProti);

            // Route rows carry no variant.
            lVarListuVlaku.Add(null);

            // Only the doRovna flag is set, so typed lookups for mezicasy or zastaveni skip this
            // row, while lookups for rychlosti or doRovna accept it.
            lZazOdDoRovna.Add(true);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Existing row: only the DoPrima columns and their flag change; speeds and other
            // settings already stored on the row are kept, and other flags are left as they were.
            lDoPrimaVjezdVe[indexStanice] = naVjezduVe;
            lDoPrimaOdjezdVe[indexStanice] = naOdjezduVe;
            lDoPrimaVjezdProti[indexStanice] = naVjezduProti;
            lDoPrimaOdjezdProti[indexStanice] = naOdjezduProti;

            lZazOdDoRovna[indexStanice] = true;

            return;
         }      
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDoPrima
      /// Popis:       Metoda kesuje udaj o doprima pro vlak
      /// Parametry:   stanice, vlak, varianta a udaje
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDoPrima(Stanice st, Vlak vl, string id, bool naVjezdu, bool naOdjezdu)
      {
         // Train lookup matches only a row with an equal train and an equal non-null variant
         // string; with id null no train row ever matches, so each call appends another row.
         int indexStanice = GetRadekZazn(st, vl, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vl);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            // A train record has no direction, so the same entry and exit values go into both the
            // Ve and Proti columns; getters may read either.
            lDoPrimaVjezdVe.Add(naVjezdu);
            lDoPrimaOdjezdVe.Add(naOdjezdu);
            lDoPrimaVjezdProti.Add(naVjezdu);
            lDoPrimaOdjezdProti.Add(naOdjezdu);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(true);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Overwrites all four DoPrima columns of the found row; its other columns and flags
            // stay unchanged.
            lDoPrimaVjezdVe[indexStanice] = naVjezdu;
            lDoPrimaOdjezdVe[indexStanice] = naOdjezdu;
            lDoPrimaVjezdProti[indexStanice] = naVjezdu;
            lDoPrimaOdjezdProti[indexStanice] = naOdjezdu;

            lZazOdDoRovna[indexStanice] = true;

            return;
         }       
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDoPrimaVjezd
      /// Popis:       Metoda kesuje udaj o doprima na vjezdu pro vlak
      /// Parametry:   stanice, vlak, varianta a udaj
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDoPrimaVjezd(Stanice st, Vlak vl, string id, bool doPrima)
      {
         // Same train-and-variant lookup as AddDoPrima, so entry and exit can be set by separate
         // calls on one row.
         int indexStanice = GetRadekZazn(st, vl, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vl);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            lDoPrimaVjezdVe.Add(doPrima);
            // The exit columns stay null on a new row, so IsDoRovnaOdjezd returns false and
            // GetZaznamDoRovna leaves odjezdDoRovna false until AddDoPrimaOdjezd sets them.
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(doPrima);
            lDoPrimaOdjezdProti.Add(null);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(true);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Only the entry columns change. Example: AddDoPrimaOdjezd(s, v, "A", true) then
            // AddDoPrimaVjezd(s, v, "A", false) leaves one row with entry false and exit true.
            lDoPrimaVjezdVe[indexStanice] = doPrima;
            lDoPrimaVjezdProti[indexStanice] = doPrima;

            lZazOdDoRovna[indexStanice] = true;

            return;
         }     
      }

      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDoPrimaOdjezd
      /// Popis:       Metoda kesuje udaj o doprima na odjezdu pro vlak
      /// Parametry:   stanice, vlak, varianta a udaj
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDoPrimaOdjezd(Stanice st, Vlak vl, string id, bool doPrima)
      {

         // Counterpart of AddDoPrimaVjezd for the exit half; it finds the same row for the same
         // station, train and variant.
         int indexStanice = GetRadekZazn(st, vl, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vl);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            // Entry columns stay null here, so a later AddDoPrimaVjezd fills them on the same row.
            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(doPrima);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(doPrima);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(true);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Only the exit columns change; an entry value stored earlier is kept.
            lDoPrimaOdjezdVe[indexStanice] = doPrima;
            lDoPrimaOdjezdProti[indexStanice] = doPrima;

            lZazOdDoRovna[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddRychlosti
      /// Popis:       Metoda pridava do listu radek s rychlostmi pro danou stanici a trasu    
      /// Parametry:   
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddRychlosti(Stanice st, Trasa trasa, int p2Ve, int p1Ve, int n2Ve, int n1Ve,
                                                        int p2Proti, int p1Proti, int n2Proti, int n1Proti)
      {

         // Route speeds are given separately for each direction, unlike the train overload.
         int indexStanice = GetRadekZazn(st, null, null, trasa, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(trasa);

            // The ints are boxed into the ArrayLists; getters unbox them with (int) only after a
            // null check.
            lP2Ve.Add(p2Ve);
            lP1Ve.Add(p1Ve);
            lN2Ve.Add(n2Ve);
            lN1Ve.Add(n1Ve);

            lP2Proti.Add(p2Proti);
            lP1Proti.Add(p1Proti);
            lN2Proti.Add(n2Proti);
            lN1Proti.Add(n1Proti);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lVarListuVlaku.Add(null);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(false);
            // Only the speed flag is set; typed lookups for rychlosti and doRovna both accept this
            // row.
            lZazOdRychl.Add(true);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Existing row: all eight speeds are overwritten, and DoPrima, time and stop columns
            // remain as stored.
            lP2Ve[indexStanice] = p2Ve;
            lP1Ve[indexStanice] = p1Ve;
            lN2Ve[indexStanice] = n2Ve;
            lN1Ve[indexStanice] = n1Ve;

            lP2Proti[indexStanice] = p2Proti;
            lP1Proti[indexStanice] = p1Proti;
            lN2Proti[indexStanice] = n2Proti;
            lN1Proti[indexStanice] = n1Proti;

            lZazOdRychl[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddRychlosti
      /// Popis:       Metoda pridava do listu radek s rychlostmi pro danou stanici a vlak    
      /// Parametry:   stanice, vlak a rychlosti
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddRychlosti(Stanice st, Vlak vlak, string id, int p2, int p1, int n2, int n1)
      {
         // Train lookup as in the other train Add methods; a null id means no row is ever matched
         // and a new row is appended each time.
         int indexStanice = GetRadekZazn(st, vlak, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vlak);

            lP2Ve.Add(p2);
            lP1Ve.Add(p1);
            lN2Ve.Add(n2);
            lN1Ve.Add(n1);

            // The same four speeds are copied into the Proti columns, which the train getters
            // GetN2, GetN1, GetP2 and GetP1 read.
            lP2Proti.Add(p2);
            lP1Proti.Add(p1);
            lN2Proti.Add(n2);
            lN1Proti.Add(n1);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(true);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Both direction sets get the same values so that a direction-based read
            // (GetZaznamNavRychl) returns the same speeds for po and proti.
            lP2Ve[indexStanice] = p2;
            lP1Ve[indexStanice] = p1;
            lN2Ve[indexStanice] = n2;
            lN1Ve[indexStanice] = n1;

            lP2Proti[indexStanice] = p2;
            lP1Proti[indexStanice] = p1;
            lN2Proti[indexStanice] = n2;
            lN1Proti[indexStanice] = n1;

            lZazOdRychl[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDodrzeniMezilehlychCasu
      /// Popis:       Metoda ulozi udaj o tom, zda je potreba dodrzet cas pro danou trasu     
      /// Parametry:   stanice a trasa
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDodrzeniMezilehlychCasu (Stanice st, Trasa trasa, bool ve, bool proti)
      {
         // Route lookup; the per-direction flags land on the single row kept for this station and
         // route.
         int indexStanice = GetRadekZazn(st, null, null, trasa, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(trasa);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            // Each direction gets its own value, read by IsDodrzeniMezicasuVe/Proti or by the
            // five-argument IsDodrzeniMezicasu through smer.
            lPresneDodrzeniCasuVe.Add(ve);
            lPresneDodrzeniCasuProti.Add(proti);

            lVarListuVlaku.Add(null);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(true);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Only the time columns and the mezicasy flag change on an existing row.
            lPresneDodrzeniCasuVe[indexStanice] = ve;
            lPresneDodrzeniCasuProti[indexStanice] = proti;

            lZazOdMezicasu[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddDodrzeniMezilehlychCasu
      /// Popis:       Metoda ulozi udaj o tom, zda je potreba dodrzet cas pro dany vlak     
      /// Parametry:   stanice, vlak a udaj
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddDodrzeniMezilehlychCasu(Stanice st, Vlak vlak, string id, bool je)
      {
         // Train lookup by station, train and variant string.
         int indexStanice = GetRadekZazn(st, vlak, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vlak);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            // One value copied to both directions; IsDodrzeniMezicasu(st, vl, idVar) reads the
            // Proti column.
            lPresneDodrzeniCasuVe.Add(je);
            lPresneDodrzeniCasuProti.Add(je);

            lZastaveniCelemVe.Add(null);
            lZastaveniCelemProti.Add(null);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(true);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(false);

            return;
         }
         else
         {
            // Both columns are overwritten with the same value, keeping Ve and Proti equal on this
            // train row.
            lPresneDodrzeniCasuVe[indexStanice] = je;
            lPresneDodrzeniCasuProti[indexStanice] = je;

            lZazOdMezicasu[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddZastaveniCelem
      /// Popis:       Metoda ulozi udaj o tom, zda je potreba zastavit celem pro dany vlak     
      /// Parametry:   stanice, vlak a udaj
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddZastaveniCelem(Stanice st, Vlak vl, string id, bool je)
      {
         // Train lookup by station, train and variant string.
         int indexStanice = GetRadekZazn(st, vl, id, null, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(vl);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            // One value copied to both directions; IsZastaveniCelem(st, vl, idVar) reads the Ve
            // column, which holds the same value.
            lZastaveniCelemVe.Add(je);
            lZastaveniCelemProti.Add(je);

            lVarListuVlaku.Add(id);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(true);

            return;
         }
         else
         {
            // Existing row: both stop columns and the zastaveni flag are updated, and the other
            // columns stay unchanged.
            lZastaveniCelemVe[indexStanice] = je;
            lZastaveniCelemProti[indexStanice] = je;
            lZazOdZastaveni[indexStanice] = true; 

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      AddZastaveniCelem
      /// Popis:       Metoda ulozi udaj o tom, zda je potreba zastavit celem pro danou trasu     
      /// Parametry:   stanice a trasa
      /// Navratova hodnota:
      /// Výjimky:     
      /// </summary>
      public void AddZastaveniCelem(Stanice st, Trasa tr, bool ve, bool proti)
      {
         // Route lookup; there is at most one row per station and route.
         int indexStanice = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);

         if (indexStanice == NENALEZENO)
         {
            lStanic.Add(st);
            lPrislusnosti.Add(tr);

            lP2Ve.Add(null);
            lP1Ve.Add(null);
            lN2Ve.Add(null);
            lN1Ve.Add(null);

            lP2Proti.Add(null);
            lP1Proti.Add(null);
            lN2Proti.Add(null);
            lN1Proti.Add(null);

            lDoPrimaVjezdVe.Add(null);
            lDoPrimaOdjezdVe.Add(null);
            lDoPrimaVjezdProti.Add(null);
            lDoPrimaOdjezdProti.Add(null);

            lPresneDodrzeniCasuVe.Add(null);
            lPresneDodrzeniCasuProti.Add(null);

            // Per-direction values, read by IsZastaveniCelemVe/Proti or by the five-argument
            // IsZastaveniCelem through smer.
            lZastaveniCelemVe.Add(ve);
            lZastaveniCelemProti.Add(proti);

            lVarListuVlaku.Add(null);

            lZazOdDoRovna.Add(false);
            lZazOdMezicasu.Add(false);
            lZazOdRychl.Add(false);
            lZazOdZastaveni.Add(true);

            return;
         }
         else
         {            
            // Only the stop columns and the zastaveni flag change.
            lZastaveniCelemVe[indexStanice] = ve;
            lZastaveniCelemProti[indexStanice] = proti;
            lZazOdZastaveni[indexStanice] = true;

            return;
         }
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      GetRadekZazn
      /// Popis:       Metoda vrati index radku, kde je informace obsazena, 
      ///              zaznam vlaku ma prednost pred zaznamem trasy
      /// Parametry:   stanice, vlak a varianta nebo trasa, typ zaznamu
      /// Navratova hodnota: index radku informace, popr ... NENALEZENO
      /// Výjimky:     
      /// </summary>      
      private int GetRadekZazn( Stanice st, Vlak vl, string idVar, Trasa tr, TypZaznamu typ )
      {
         // Both candidates start as NENALEZENO; the train candidate, when found, wins at the end.
         int indexRadekTrasa = NENALEZENO, indexRadekVlak = NENALEZENO;
         bool hodnotyPlatne;
         // Every Add calls this method, and Adds may append or change rows, so clearing the cached
         // station makes each StejnyDotaz return false until a getter stores a new key.
         poslDotazStanice = null; // volaji i metody Add, ktere zaznamy meni - posledni dotaz uz neplati

         // Linear scan over all rows; a later matching row overwrites an earlier candidate, so the
         // highest matching index of each kind is the one kept.
         for( int i=0; i < lStanic.Count; i++ )
         {
            // Rows for other stations are skipped before any flag or owner is examined.
            if( Stanice.Equals( st, (Stanice)lStanic[i] ) )
            {                
               hodnotyPlatne = false;

               // Type filter: rychlosti and doRovna both accept rows carrying either the speed
               // flag or the doRovna flag; mezicasy and zastaveni need their own flag; nepodstatny
               // accepts every row. nonKorekt has no case, so it leaves hodnotyPlatne false and
               // matches nothing.
               switch ( typ )
               {
                  case TypZaznamu.rychlosti:
                     if (lZazOdRychl[i] || lZazOdDoRovna[i]) hodnotyPlatne = true;
                     break;

                  case TypZaznamu.doRovna:
                     if (lZazOdDoRovna[i] || lZazOdRychl[i]) hodnotyPlatne = true;
                     break;

                  case TypZaznamu.mezicasy:
                     if (lZazOdMezicasu[i]) hodnotyPlatne = true;
                     break;

                  case TypZaznamu.zastaveni:
                     if (lZazOdZastaveni[i]) hodnotyPlatne = true;
                     break;

                  case TypZaznamu.nepodstatny:
                     hodnotyPlatne = true;
                     break;
               }

               // A row that fails the type filter is not considered as either the train or the
               // route candidate.
               if (!hodnotyPlatne) continue;

               // vlak chceme i trasu nemusime
               if ( vl != null && lPrislusnosti[i] is Vlak )
               {
                  // A train row is taken only when the train is equal, idVar is non-null and the
                  // variant string is equal (string == compares values). When vl is given but the
                  // row is a Trasa, control passes to the route test below, so one scan can find
                  // both candidates.
                  if (Vlak.Equals((Vlak)lPrislusnosti[i], vl))
                     if ( idVar != null )
                        if (lVarListuVlaku[i] == idVar)
                           indexRadekVlak = i;
               }

               // vlak nechceme ale trasu ano
               else if ( tr != null && lPrislusnosti[i] is Trasa)
                  if ( tr.Equals( (Trasa)lPrislusnosti[i] ) )
                     indexRadekTrasa = i;
            }
         }

         // Result: the train row if one was found, otherwise the route row, otherwise NENALEZENO.
         // Example: route match at row 1 and train match at row 4 → 4; route match only at row 1 →
         // 1.
         if (indexRadekTrasa == NENALEZENO && indexRadekVlak == NENALEZENO  ) return NENALEZENO;
         else if ( indexRadekVlak != NENALEZENO ) return indexRadekVlak;
         else                                     return indexRadekTrasa;
      }
      //------------------------------------------------------------------------------
      /// <summary>
      /// Jde o to, ze z druhe strany se vsechno vyhodnocuje kazdou minutu nanovo
      /// co pri dvou stanicich doprima, pro jeden vlak
      /// </summary>
      private bool StejnyDotaz(Stanice st, Vlak vl, string idVar)
      {
         // Cache hit only for a previous train-only query: stored station, train and variant must
         // be non-null and no route stored. The record type is not compared, because train-only
         // getters always search without a type filter.
         if (poslDotazStanice == null || poslDotazTrasa != null || poslDotazVlak == null || poslDotazVariantaVlaku == null)
            return false;

         // Station compared with Stanice.Equals, the same test GetRadekZazn uses.
         if (!Stanice.Equals(st, poslDotazStanice))
            return false;

         if (!Vlak.Equals(vl, poslDotazVlak) )
            return false;

         // String equality on the variant; a different variant needs a new lookup because it
         // selects a different row.
         if ( idVar != poslDotazVariantaVlaku)
            return false;

         return true;
      }      
      //------------------------------------------------------------------------------
      private bool StejnyDotaz(Stanice st, Trasa tr)
      {
         // Cache hit only for a previous route-only query: station and route stored, no train
         // stored.
         if (poslDotazStanice == null || poslDotazVlak != null || poslDotazTrasa == null)
            return false;

         if (!Stanice.Equals(st, poslDotazStanice))
            return false;

         // Called on the argument, so tr must be non-null whenever a route query for the same
         // station is cached.
         if (!tr.Equals(poslDotazTrasa) )
            return false;

         return true;
      }
      //------------------------------------------------------------------------------
      private bool StejnyDotaz(Stanice st, Trasa tr, Vlak vl, string idVar, TypZaznamu typ)
      {
         // Five-argument hit needs every key part non-null and a typed previous query; calls with
         // a null route or train therefore always search again.
         if (poslDotazStanice == null || poslDotazTrasa == null || poslDotazVlak == null || poslDotazVariantaVlaku == null || poslDotazTypZaznamu == TypZaznamu.nonKorekt )
            return false;

         if (!Stanice.Equals(st, poslDotazStanice))
            return false;

         if (!tr.Equals(poslDotazTrasa))
            return false;

         if (!Vlak.Equals(vl, poslDotazVlak))
            return false;

         if (idVar != poslDotazVariantaVlaku)
            return false;

         // The type decides which rows pass the filter in GetRadekZazn, so an index found for one
         // type is not reused for another.
         if (typ != poslDotazTypZaznamu)
            return false;

         return true;
      }
      //------------------------------------------------------------------------------
      private void UpdatePosledniDotaz(Stanice st, Vlak vl, string idVar)
      {
         // Clears the route and marks the key as untyped (nonKorekt), so only the three-argument
         // StejnyDotaz can accept it.
         poslDotazTrasa = null;
         poslDotazVlak = vl;
         poslDotazStanice = st;
         poslDotazTypZaznamu = TypZaznamu.nonKorekt; 
         poslDotazVariantaVlaku = idVar;
      }
      //------------------------------------------------------------------------------
      private void UpdatePosledniDotaz(Stanice st, Trasa tr)
      {     
         // Clears the train and variant and marks the key as untyped, so only the two-argument
         // StejnyDotaz can accept it.
         poslDotazVlak = null;
         poslDotazTrasa = tr;
         poslDotazStanice = st;
         poslDotazTypZaznamu = TypZaznamu.nonKorekt;
         poslDotazVariantaVlaku = null;
      }
      //------------------------------------------------------------------------------
      private void UpdatePosledniDotaz(Stanice st, Trasa tr, Vlak vl, string idVar, TypZaznamu typ)
      {
         // Stores the full key with its type, which only the five-argument StejnyDotaz checks in
         // full.
         poslDotazVlak = vl;
         poslDotazTrasa = tr;
         poslDotazStanice = st;
         poslDotazTypZaznamu = typ;
         poslDotazVariantaVlaku = idVar;
      }
      //------------------------------------------------------------------------------
      public bool IsDodrzeniMezicasuVe(Stanice st, Trasa tr)
      {
         // Common getter pattern: on a cache miss, search with nepodstatny and store the key; on a
         // hit the index from the previous getter call is used unchanged.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // false when no row exists or the column is null (set by another kind of Add); otherwise
         // the stored value.
         return (index != NENALEZENO && lPresneDodrzeniCasuVe[index] != null && (bool)lPresneDodrzeniCasuVe[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDodrzeniMezicasuProti(Stanice st, Trasa tr)
      {
         // Same cached route lookup as above; consecutive Ve and Proti reads for one station and
         // route scan the table only once.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Reads the Proti direction column of the route row.
         return (index != NENALEZENO && lPresneDodrzeniCasuProti[index] != null && (bool)lPresneDodrzeniCasuProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDodrzeniMezicasu(Stanice st, Vlak vl, string idVar)
      {
         // Train-only lookup; route rows are never matched because tr is passed as null.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         // Reads the Proti column; train rows hold the same value in Ve and Proti, so the result
         // is the same as the Ve column.
         return (index != NENALEZENO && lPresneDodrzeniCasuProti[index] != null && (bool)lPresneDodrzeniCasuProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaVjezdVe(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // A row created by another Add has null here, which reads as false.
         return (index != NENALEZENO && lDoPrimaVjezdVe[index] != null && (bool)lDoPrimaVjezdVe[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaOdjezdVe(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Exit flag for the Ve direction; null (for example a row made by AddRychlosti) reads as
         // false.
         return (index != NENALEZENO && lDoPrimaOdjezdVe[index] != null && (bool)lDoPrimaOdjezdVe[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaVjezdProti(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Entry flag for the Proti direction; null reads as false.
         return (index != NENALEZENO && lDoPrimaVjezdProti[index] != null && (bool)lDoPrimaVjezdProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaOdjezdProti(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Exit flag for the Proti direction; null reads as false.
         return (index != NENALEZENO && lDoPrimaOdjezdProti[index] != null && (bool)lDoPrimaOdjezdProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaVjezd(Stanice st, Vlak vl, string idVar)
      {
         // Train lookup; asking for entry and then exit for the same station, train and variant
         // reuses one search.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         // Train rows copy the entry value into both directions, so reading Proti gives the
         // train's value.
         return (index != NENALEZENO && lDoPrimaVjezdProti[index] != null && (bool)lDoPrimaVjezdProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsDoRovnaOdjezd(Stanice st, Vlak vl, string idVar)
      {
         // Train lookup as in IsDoRovnaVjezd.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         // Exit flag from the Proti column; after only AddDoPrimaVjezd it is null and reads as
         // false.
         return (index != NENALEZENO && lDoPrimaOdjezdProti[index] != null && (bool)lDoPrimaOdjezdProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsZastaveniCelemVe(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Stop flag for the Ve direction; null reads as false.
         return (index != NENALEZENO && lZastaveniCelemVe[index] != null && (bool)lZastaveniCelemVe[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsZastaveniCelemProti(Stanice st, Trasa tr)
      {
         // Route lookup shared with the other route getters through the cached index.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // Stop flag for the Proti direction; null reads as false.
         return (index != NENALEZENO && lZastaveniCelemProti[index] != null && (bool)lZastaveniCelemProti[index]);
      }
      //------------------------------------------------------------------------------
      public bool IsZastaveniCelem(Stanice st, Vlak vl, string idVar)
      {
         // Train lookup by station, train and variant.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         // Reads the Ve column, which AddZastaveniCelem for a train fills with the same value as
         // Proti.
         return (index != NENALEZENO && lZastaveniCelemVe[index] != null && (bool)lZastaveniCelemVe[index]);
      }
      //------------------------------------------------------------------------------
      public int GetN2Ve(Stanice st, Trasa tr)
      {
         // Route speed getters share the cached lookup, so reading all eight speeds for one
         // station and route scans the table once.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         // -1 when no row exists for the station and route.
         if (index == NENALEZENO) return NENALEZENO;
         // Also -1 when the row exists but holds no speeds, for example a row created only by
         // AddDoPrima.
         if (lN2Ve[index] == null) return RYCH_NENI;
         return (int)lN2Ve[index];
      }
      //------------------------------------------------------------------------------
      public int GetN1Ve(Stanice st, Trasa tr)
      {
         // Same cached route lookup as GetN2Ve.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI, equal to the not-found value.
         if (lN1Ve[index] == null) return RYCH_NENI;
         return (int)lN1Ve[index];
      }
      //------------------------------------------------------------------------------
      public int GetP2Ve(Stanice st, Trasa tr)
      {
         // Same cached route lookup as GetN2Ve.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the boxed int is unboxed.
         if (lP2Ve[index] == null) return RYCH_NENI;
         return (int)lP2Ve[index];
      }
      //------------------------------------------------------------------------------
      public int GetP1Ve(Stanice st, Trasa tr)
      {
         // Same cached route lookup as GetN2Ve.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the boxed int is unboxed.
         if (lP1Ve[index] == null) return RYCH_NENI;
         return (int)lP1Ve[index];
      }
      //------------------------------------------------------------------------------
      public int GetN2Proti(Stanice st, Trasa tr)
      {
         // Same cached route lookup; the Proti getters read the other direction's columns of the
         // same row.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the stored Proti speed.
         if (lN2Proti[index] == null) return RYCH_NENI;
         return (int)lN2Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetN1Proti(Stanice st, Trasa tr)
      {
         // Same cached route lookup as the other route speed getters.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the stored Proti speed.
         if (lN1Proti[index] == null) return RYCH_NENI;
         return (int)lN1Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetP2Proti(Stanice st, Trasa tr)
      {
         // Same cached route lookup as the other route speed getters.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the stored Proti speed.
         if (lP2Proti[index] == null) return RYCH_NENI;
         return (int)lP2Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetP1Proti(Stanice st, Trasa tr)
      {
         // Same cached route lookup as the other route speed getters.
         if (!StejnyDotaz(st, tr))
         {
            index = GetRadekZazn(st, null, null, tr, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, tr);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the stored Proti speed.
         if (lP1Proti[index] == null) return RYCH_NENI;
         return (int)lP1Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetN2(Stanice st, Vlak vl, string idVar)
      {
         // Train speed getters use the train-only lookup and share its cached index.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Reads the Proti column, which the train overload of AddRychlosti fills with the same
         // value as Ve.
         if (lN2Proti[index] == null) return RYCH_NENI;
         return (int)lN2Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetN1(Stanice st, Vlak vl, string idVar)
      {
         // Same cached train lookup as GetN2.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the train's speed.
         if (lN1Proti[index] == null) return RYCH_NENI;
         return (int)lN1Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetP2(Stanice st, Vlak vl, string idVar)
      {
         // Same cached train lookup as GetN2.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }

         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the train's speed.
         if (lP2Proti[index] == null) return RYCH_NENI;
         return (int)lP2Proti[index];
      }
      //------------------------------------------------------------------------------
      public int GetP1(Stanice st, Vlak vl, string idVar)
      {
         // Same cached train lookup as GetN2.
         if (!StejnyDotaz(st, vl, idVar))
         {
            index = GetRadekZazn(st, vl, idVar, null, TypZaznamu.nepodstatny);
            UpdatePosledniDotaz(st, vl, idVar);
         }


         if (index == NENALEZENO) return NENALEZENO;
         // Null column gives RYCH_NENI; otherwise the train's speed.
         if (lP1Proti[index] == null) return RYCH_NENI;
         return (int)lP1Proti[index];
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      IsDodrzeniMezicasu 
      /// Popis:       Metoda vrati zda je nutne dodrzet mezicasy
      /// Parametry:   stanice, vlak a trasa, smer
      /// Navratova hodnota: bool
      /// Výjimky:     
      /// </summary>
      public bool IsDodrzeniMezicasu(Stanice st, Vlak vl, string idVar, Trasa tr, SmerTrasy smer)
      {
         // Typed lookup that considers both a train row and a route row for the station; it is
         // cached only when the station, route, train and variant are all non-null.
         if (!StejnyDotaz(st, tr, vl, idVar, TypZaznamu.mezicasy))
         {
            // The mezicasy filter passes only rows whose time flag is set; a matching train row
            // wins over the route row. Example: a route row with Ve true and a train row with
            // false → returns false for the train.
            index = GetRadekZazn(st, vl, idVar, tr, TypZaznamu.mezicasy);
            UpdatePosledniDotaz(st, tr, vl, idVar, TypZaznamu.mezicasy);
         }

         // No row with time data for this station, train or route reads as false.
         if (index == NENALEZENO) return false;

        // po selects the Ve column and proti the Proti column; a null column reads as false.
        if ( smer == SmerTrasy.po)
            return lPresneDodrzeniCasuVe[index] != null && (bool)lPresneDodrzeniCasuVe[index];

         else if (smer == SmerTrasy.proti)
            return lPresneDodrzeniCasuProti[index] != null && (bool)lPresneDodrzeniCasuProti[index];

         // Any other SmerTrasy value gives false, even when a row was found.
         return false;
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      IsZastaveniCelem 
      /// Popis:       Metoda vrati zda je nutne zastavit na doraz
      /// Parametry:   stanice, vlak, trasa, smer
      /// Navratova hodnota: bool
      /// Výjimky:     
      /// </summary>
      public bool IsZastaveniCelem(Stanice st, Vlak vl, string idVar, Trasa tr, SmerTrasy smer)
      {
         // Typed lookup with the zastaveni filter, cached under the full key like
         // IsDodrzeniMezicasu.
         if (!StejnyDotaz(st, tr, vl, idVar, TypZaznamu.zastaveni))
         {
            // Only rows whose zastaveni flag is set pass; a train row for this variant beats the
            // route row.
            index = GetRadekZazn(st, vl, idVar, tr, TypZaznamu.zastaveni);
            UpdatePosledniDotaz(st, tr, vl, idVar, TypZaznamu.zastaveni);
         }

         // No row with stop data reads as false.
         if (index == NENALEZENO) return false;

         // Direction picks the column; train rows hold equal values in both.
         if (smer == SmerTrasy.po)
            return lZastaveniCelemVe[index] != null && (bool)lZastaveniCelemVe[index];

         else if (smer == SmerTrasy.proti)
            return lZastaveniCelemProti[index] != null && (bool)lZastaveniCelemProti[index];

         // Any other SmerTrasy value gives false.
         return false;
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      GetZaznamNavRychl 
      /// Popis:       Metoda vrati zda mame v poli zaznamu udaj o rychlosti, kdyz ano, tak vrati hodnotu
      /// Parametry:   stanice, vlak a trasa, smer
      /// Navratova hodnota: bool
      /// Výjimky:     
      /// </summary>
      public bool GetZaznamNavRychl(Stanice st, Vlak vl, string idVar, Trasa tr, SmerTrasy smer, out int p2, out int p1, out int n1, out int n2)
      {
         // The outputs start at -1 so that a missing row, a null column or an unknown direction
         // all leave -1; note the out order p2, p1, n1, n2.
         p2 = NENALEZENO;
         p1 = NENALEZENO;
         n1 = NENALEZENO;
         n2 = NENALEZENO;

         if (!StejnyDotaz(st, tr, vl, idVar, TypZaznamu.rychlosti))
         {
            // The rychlosti filter also accepts rows that have only DoPrima data. Example: a row
            // made only by AddDoPrima returns true here with all four outputs still -1.
            index = GetRadekZazn(st, vl, idVar, tr, TypZaznamu.rychlosti);
            UpdatePosledniDotaz(st, tr, vl, idVar, TypZaznamu.rychlosti);
         }

         // false means no qualifying row at all; the outputs then stay -1.
         if (index == NENALEZENO)
         {
            return false;
         }

         // po reads the Ve speeds; each output is set only when its column is non-null.
         if (smer == SmerTrasy.po)
         {
            if (lP2Ve[index] != null) p2 = (int)lP2Ve[index];
            if (lP1Ve[index] != null) p1 = (int)lP1Ve[index];
            if (lN1Ve[index] != null) n1 = (int)lN1Ve[index];
            if (lN2Ve[index] != null) n2 = (int)lN2Ve[index];
            // true even if some outputs remain -1, meaning the row exists but that speed was not
            // set.
            return true;
         }
         else if (smer == SmerTrasy.proti)
         {
            // proti reads the Proti speeds of the same row.
            if (lP2Proti[index] != null) p2 = (int)lP2Proti[index];
            if (lP1Proti[index] != null) p1 = (int)lP1Proti[index];
            if (lN1Proti[index] != null) n1 = (int)lN1Proti[index];
            if (lN2Proti[index] != null) n2 = (int)lN2Proti[index];
            return true;
         }
         // Reached only for a direction other than po or proti; a row exists but the outputs stay
         // -1.
         return false;
      }
      //------------------------------------------------------------------------------
      /// <summary>  
      /// Metoda:      GetZaznamDoRovna 
      /// Popis:       Metoda vrati udaje o doprima na vjezdu a odjezdu a existenci tohoto udaje
      /// Parametry:   stanice, vlak a trasa, smer
      /// Navratova hodnota: bool
      /// Výjimky:     
      /// </summary>
      public bool GetZaznamDoRovna(Stanice st, Vlak vl, string idVar, Trasa tr, SmerTrasy smer, out bool vjezdDoRovna, out bool odjezdDoRovna)
      {
         // Both outputs start false, which is also what a null column or missing row yields.
         vjezdDoRovna = false;
         odjezdDoRovna = false;

         if (!StejnyDotaz(st, tr, vl, idVar, TypZaznamu.doRovna))
         {
            // The doRovna filter accepts rows with DoPrima data or speed data; a speed-only row
            // returns true with both outputs false.
            index = GetRadekZazn(st, vl, idVar, tr, TypZaznamu.doRovna);
            UpdatePosledniDotaz(st, tr, vl, idVar, TypZaznamu.doRovna);
         }

         // false means no row with DoPrima or speed data for this key.
         if (index == NENALEZENO)
         {
            return false;
         }

         // po reads the Ve entry and exit flags; a half left null by AddDoPrimaVjezd or
         // AddDoPrimaOdjezd stays false.
         if (smer == SmerTrasy.po)
         {
            if (lDoPrimaVjezdVe[index] != null) vjezdDoRovna = (bool)lDoPrimaVjezdVe[index];
            if (lDoPrimaOdjezdVe[index] != null) odjezdDoRovna = (bool)lDoPrimaOdjezdVe[index];
            return true;
         }
         else if (smer == SmerTrasy.proti)
         {
            // proti reads the Proti flags; train rows hold the same values as Ve.
            if (lDoPrimaVjezdProti[index] != null) vjezdDoRovna = (bool)lDoPrimaVjezdProti[index];
            if (lDoPrimaOdjezdProti[index] != null) odjezdDoRovna = (bool)lDoPrimaOdjezdProti[index];
            return true;
         }

         // Any other direction returns false with both outputs false, even though a row was found.
         return false;
      }
      //------------------------------------------------------------------------------
      #endregion
   }
}
