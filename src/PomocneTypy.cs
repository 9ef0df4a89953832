namespace KonvertorProAvv
{
    /// <summary>
    /// Poskytuje výčet clenů pro typ výběru varianty u složitých vlaků
    /// </summary>
    public enum TypVyberuVarianty { noveVlaky, sjednoceniVariant, vyberVarianty };
    /// <summary>
    /// Poskytuje pomocný výčet clenů pro vyhodnoceni klicovych akcí při výškladání složitého vlaku
    /// </summary>
    public enum VyberVariantyResault { ok, ignorovaVlak, konec, okNadaleSlucovat};  

    /// <summary>
    /// Muzné hodnoty smeru kolejí
    /// </summary>
    public enum SmerTrasy { po, proti, oba, NonKorekt}
    /// <summary>
    /// Místní binding event
    /// </summary>
    public delegate void ProgresBarInitHandler(int pocet);
    /// <summary>
    /// Místní binding event
    /// </summary>
    public delegate void ProgresBarKrokHandler();

}
