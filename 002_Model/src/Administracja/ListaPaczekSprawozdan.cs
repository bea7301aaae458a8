/*
 * Lists report packages using the base list's parameterless constructor. Rows are read through
 * DBPaczkaSprawozdan, and the base DatabaseChanged handler is subscribed to the static
 * PaczkaSprawozdan.PaczkaSprawozdanChanged event, which Close removes. Besides add, edit and a
 * confirmed delete, UtworzKopie duplicates a package into a new saved row.
 */
using System;
using DBWrapper.Administracja;
using Model.Common;
using DBWrapper.ACL;
using Velletec.Library.DbWrapper;

using DBWrapper;

namespace Model.Administracja
{
    public class ListaPaczekSprawozdan : Lista
    {
        public ListaPaczekSprawozdan()
        {
            dbWrapper = new DBPaczkaSprawozdan();
            PobierzDane();
            PaczkaSprawozdan.PaczkaSprawozdanChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            PaczkaSprawozdan.PaczkaSprawozdanChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new PaczkaSprawozdan();
        }

        /// <summary>
        /// Only a Yes answer in the confirmation dialog deletes the package with the given ID.
        /// </summary>
        public override void Usun(Guid ID)
        {
            DomainDialogEventArgs ddea = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, ddea);
            if (ddea.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                PaczkaSprawozdan.Usun(ID);
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new PaczkaSprawozdan(ID);
        }
        /// <summary>
        /// Copies the source's period type, symbol, bit value, recipient-type attribute, order and
        /// attribute into a new row of this list's table with a fresh ID. The copy is valid from 1
        /// January of the current year with no end date. The row is added to Tabela before
        /// ZapiszDane, so the saved copy shows up in the list at once.
        /// </summary>
        public PaczkaSprawozdan UtworzKopie(PaczkaSprawozdan swZrodlowe)
        {
            PaczkaSprawozdan sw = new PaczkaSprawozdan(Guid.Empty);
            sw.Row = Tabela.NewRow();
            sw.ID = Guid.NewGuid();
            sw.TypOkresu = swZrodlowe.TypOkresu;
            sw.Symbol = swZrodlowe.Symbol;
            // The name gets a leading asterisk; with a null source name, ?. yields null and the
            // name becomes just "*".
            sw.Nazwa = "*" + swZrodlowe.Nazwa?.ToString();
            sw.DataOd = new DateTime(DateTime.Now.Year, 1, 1);
            sw.DataDo = DBNull.Value;
            sw.WartoscBitowa = swZrodlowe.WartoscBitowa;
            sw.TypOdbiorcyAtrybut = swZrodlowe.TypOdbiorcyAtrybut;
            sw.Kolejnosc = swZrodlowe.Kolejnosc;
            sw.Atrybut = swZrodlowe.Atrybut;
            Tabela.Rows.Add(sw.Row);
            sw.ZapiszDane();
            return sw;
        }
    }
}
