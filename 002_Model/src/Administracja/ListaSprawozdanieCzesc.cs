/*
 * Lists report parts from DBSprawozdanieCzesc, reloads on the static SprawozdanieCzescChanged
 * event, and can save a copy of an existing part as a new row.
 */
using System;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;

namespace Model.Administracja
{
    public class ListaSprawozdanieCzesc : Lista
    {
        public ListaSprawozdanieCzesc()
        {
            dbWrapper = new DBSprawozdanieCzesc();
            PobierzDane();
            SprawozdanieCzesc.SprawozdanieCzescChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }


        public override void Close()
        {
            SprawozdanieCzesc.SprawozdanieCzescChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new SprawozdanieCzesc();
        }

        public override void Usun(System.Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieCzesc.Usun(id);
            }
        }

        public override Element Edytuj(System.Guid ID)
        {
            return new SprawozdanieCzesc(ID);
        }

        /// <summary>
        /// Builds the copy on a new row of this list's table with a fresh ID and copies the source
        /// fields. The row is then added to the table and saved.
        /// </summary>
        public SprawozdanieCzesc UtworzKopie(SprawozdanieCzesc swZrodlowe)
        {
            SprawozdanieCzesc sw = new SprawozdanieCzesc(default(System.Guid));
            
            sw.Row = this.Tabela.NewRow();
            sw.ID = System.Guid.NewGuid();

            sw.Kod = swZrodlowe.Kod;
            // The copy is marked by a leading "*" and left open-ended, with DataDo set to DBNull.
            sw.Opis = "*" + swZrodlowe.Opis;
            sw.DataOd = swZrodlowe.DataOd;
            sw.DataDo = DBNull.Value;
            sw.TypSprawozdania = swZrodlowe.TypSprawozdania;
            sw.CzescSprawozdania = swZrodlowe.CzescSprawozdania;
            // Places the copy right after its source, so Kolejnosc 3 gives 4. A DBNull or a value
            // outside the Int16 range makes Convert.ToInt16 throw.
            sw.Kolejnosc = System.Convert.ToInt16(swZrodlowe.Kolejnosc) + 1;

            this.Tabela.Rows.Add(sw.Row);

            sw.ZapiszDane();
            return sw;

        }
    }
}
