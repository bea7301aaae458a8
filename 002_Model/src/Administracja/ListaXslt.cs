/*
 * Holds XSLT transformation rows read through DBXslt, each valid over a date range, and picks the
 * file name that applies on a given day. Dodaj and Edytuj return null. Usun asks for confirmation,
 * deletes through the wrapper and reloads the table.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Przekształcenia XSLT paczki sprawozdań (ad_Xslt), każde ważne w swoim okresie.
    /// </summary>
    public class ListaXslt : Lista
    {
        public ListaXslt()
        {
            dbWrapper = new DBXslt();
            PobierzDane();
        }

        /// <summary>
        /// Nazwa pliku przekształcenia obowiązującego na dany dzień (najpóźniej rozpoczęte), null gdy brak.
        /// </summary>
        public string NazwaPliku(DateTime naDzien)
        {
            DataRow wybrany = null;
            foreach (DataRow row in Tabela.Rows)
            {
                // Deleted rows and rows without a start date can never be selected.
                if (row.RowState == DataRowState.Deleted || row[NameFactory.ad_Xslt.DataOd] == DBNull.Value)
                    continue;
                DateTime od = (DateTime)row[NameFactory.ad_Xslt.DataOd];
                // A missing DataDo means the range has no end. Both bounds are inclusive, so a row
                // whose DataDo equals naDzien still qualifies.
                if (od > naDzien || (row[NameFactory.ad_Xslt.DataDo] != DBNull.Value && (DateTime)row[NameFactory.ad_Xslt.DataDo] < naDzien))
                    continue;
                // When several ranges cover the day, the latest start wins. On equal starts the
                // row met first in table order is kept.
                if (wybrany == null || (DateTime)wybrany[NameFactory.ad_Xslt.DataOd] < od)
                    wybrany = row;
            }
            // Returns null when no row qualifies or when the file name is not a string.
            return wybrany == null ? null : wybrany[NameFactory.ad_Xslt.NazwaPliku] as string;
        }

        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                return;
            ((DBXslt)dbWrapper).UsunPozycjeXslt(id);
            // The table is reloaded after the wrapper's delete, so the list matches the database.
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return null;
        }
    }
}
