using System;
using System.Data;
using Velletec.Library.DbWrapper;

namespace Model.Subwencje
{
    /// <summary>
    /// Realizacje subwencji albo jej części dla jednostek (po jst_ConstID) z kwotami, o które
    /// rezerwy już je zwiększyły; z nich generator rezerw liczy saldo nowej realizacji.
    /// </summary>
    public class SubwencjaCzescZwiekszenieHelper
    {
        private DataTable _dane;

        public void PobierzDanePoSubwencjiDefinicji(Guid sub_ID)
        {
            Pobierz("ZwiekszeniaSubwencji", "sub_ID", sub_ID);
        }

        public void PobierzDanePoCzesciDefinicji(Guid czs_ID)
        {
            Pobierz("ZwiekszeniaCzesci", "czs_ID", czs_ID);
        }

        private void Pobierz(string zapytanie, string parametr, Guid id)
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add(parametr, id);
            _dane = new DBWrapper.Subwencje.DBSubwencjaRealizacja().GetExtendedTable(parametry, zapytanie);
        }

        /// <summary>
        /// Wiersz jednostki, null gdy nic nie pobrano albo jednostka nie ma realizacji.
        /// </summary>
        public DataRow PodajDane(Guid jst_ConstID)
        {
            if (_dane == null)
                return null;
            foreach (DataRow wiersz in _dane.Rows)
                if (wiersz["jst_ConstID"] is Guid && (Guid)wiersz["jst_ConstID"] == jst_ConstID)
                    return wiersz;
            return null;
        }
    }
}
