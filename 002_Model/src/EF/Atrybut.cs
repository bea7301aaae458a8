namespace Model.EF
{
    /// <summary>
    /// Bits of a status's attribute (PozycjaSlownika.Atrybut, ad_Slownik.slo_Atrybut) that queries
    /// test: Zatwierdzony is the bit the document SQL takes as "uwzględniaj do obliczeń"
    /// (DBDokument, DBBudzet: slo_Atrybut &amp; 131072).
    /// </summary>
    [System.Flags]
    public enum Atrybut : long
    {
        Zatwierdzony = 131072
    }
}
