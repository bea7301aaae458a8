/*
 * Defines a reserve with a read-only year and read-only amounts, and a reserve realisation used to
 * check whether a letter is already linked. The amounts are not kept on the element: each read of
 * Kwota or KwotaRozdysponowana runs the "Kwoty" query for this ID again.
 */
using System;
using System.Data;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Subwencje
{
    /// <summary>
    /// Rezerwa subwencji (sub_RezerwaDefinicja): rok, kwota jej podziałów i kwota już rozdysponowana.
    /// </summary>
    public class RezerwaDefinicja : Element
    {
        public RezerwaDefinicja(Guid rez_ID)
            : base(rez_ID, new DBWrapper.Subwencje.DBRezerwaDefinicja())
        {
        }

        public Guid Rok_ID
        {
            // The cast throws when rok_ID holds DBNull.
            get { return (Guid)Row[DBWrapper.NameFactory.sub_RezerwaDefinicja.rok_ID]; }
        }

        public decimal Kwota
        {
            get { return Convert.ToDecimal(PodajKwoty()["rez_Kwota"]); }
        }

        public decimal KwotaRozdysponowana
        {
            get { return Convert.ToDecimal(PodajKwoty()["rez_KwotaRozdysponowana"]); }
        }

        private DataRow PodajKwoty()
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("rez_ID", ID);
            // Takes the first result row; an empty result makes Rows[0] throw.
            return dbWrapper.GetExtendedTable(parametry, "Kwoty").Rows[0];
        }
    }

    /// <summary>
    /// Realizacja rezerwy (sub_RezerwaRealizacja).
    /// </summary>
    public class RezerwaRealizacja : Element
    {
        public RezerwaRealizacja()
        {
            dbWrapper = new DBWrapper.Subwencje.DBRezerwaRealizacja();
        }

        /// <summary>
        /// Czy pismo jest już powiązane z jakąś realizacją rezerwy.
        /// </summary>
        public bool CzyPismoJuzZwiazaneZPozycjami(Guid psm_ID)
        {
            // Casts the wrapper set in the constructor. The result is true when the count of
            // linked items is above zero.
            return ((DBWrapper.Subwencje.DBRezerwaRealizacja)dbWrapper).PodajIloscPozycjiPisma(psm_ID) > 0;
        }
    }
}
