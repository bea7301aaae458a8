/*
 * Lists report column definitions and builds copies of them. The constructor loads the data and
 * subscribes to the static change event of SprawozdanieKolumna. After that, deletions and saves
 * raised by that class reach DatabaseChanged. Close removes the subscription. UtworzKopie copies a
 * column together with its linked DBF rows and saves the copy.
 */
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using System;
using System.Data;

namespace Model.Administracja
{
    public class ListaSprawozdanieKolumna : Lista
    {
        public ListaSprawozdanieKolumna()
        {
            // The wrapper has to be set before PobierzDane, because it is the source of the data.
            this.dbWrapper = new DBSprawozdanieKolumna();

            this.PobierzDane();

            // The event is static, so the list stays subscribed, and reachable from it, until
            // Close runs.
            SprawozdanieKolumna.SprawozdanieKolumnaChanged += new DomainObjectChangedEventHandler(this.DatabaseChanged);
        }

        /// <summary>
        /// Detaches the same handler that was attached in the constructor.
        /// </summary>
        public override void Close()
        {
            SprawozdanieKolumna.SprawozdanieKolumnaChanged -= new DomainObjectChangedEventHandler(this.DatabaseChanged);
        }

        public override Element Dodaj()
        {
            return new SprawozdanieKolumna();
        }

        /// <summary>
        /// Deletion happens only after a Yes answer; the static Usun then raises the change event
        /// that refreshes subscribed lists.
        /// </summary>
        public override void Usun(Guid id)
        {
            Common.DomainDialogEventArgs args = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            this.onDomainDialog(this, args);
            if (args.DomainDialog.DialogResult == DomainDialog.Result.Yes)
            {
                SprawozdanieKolumna.Usun(id);
            }
        }

        public override Element Edytuj(Guid ID)
        {
            return new SprawozdanieKolumna(ID);
        }

        /// <summary>
        /// Row and ID are set before TypSprawozdania and CzescSprawozdania. Their setters rebuild
        /// the DBF view filtered by this ID, so setting them first would filter by the empty Guid
        /// instead.
        /// </summary>
        public SprawozdanieKolumna UtworzKopie(SprawozdanieKolumna swZrodlowe)
        {
            SprawozdanieKolumna sprawozdanieKolumna = new SprawozdanieKolumna(default(Guid));
            sprawozdanieKolumna.Row = this.Tabela.NewRow();
            sprawozdanieKolumna.ID = Guid.NewGuid();
            sprawozdanieKolumna.Nazwa = swZrodlowe.Nazwa;
            // The copy's description is marked with a leading asterisk, for example "Sales"
            // becomes "*Sales".
            sprawozdanieKolumna.Opis = "*" + swZrodlowe.Opis;
            sprawozdanieKolumna.DataOd = swZrodlowe.DataOd;
            // The copy has no end date, even when the source has one.
            sprawozdanieKolumna.DataDo = DBNull.Value;
            sprawozdanieKolumna.TypSprawozdania = swZrodlowe.TypSprawozdania;
            sprawozdanieKolumna.CzescSprawozdania = swZrodlowe.CzescSprawozdania;
            // The order is placed right after the source, for example 3 becomes 4. Convert.ToInt16
            // throws on DBNull and on values outside the Int16 range.
            sprawozdanieKolumna.Kolejnosc = Convert.ToInt16(swZrodlowe.Kolejnosc) + 1;
            sprawozdanieKolumna.DBF = swZrodlowe.DBF;
            this.Tabela.Rows.Add(sprawozdanieKolumna.Row);
            // Only the link columns are copied: a new ID, the copy's ID, and the same row
            // reference and DBF value as the source.
            foreach (DataRowView dataRowView in swZrodlowe.KolumnyDBF)
            {
                DataRowView dataRowView2 = sprawozdanieKolumna.KolumnyDBF.AddNew();
                dataRowView2[NameFactory.ad_SprawozdanieKolumnaDBF.ID] = Guid.NewGuid();
                dataRowView2[NameFactory.ad_SprawozdanieKolumnaDBF.sk_ID] = sprawozdanieKolumna.ID;
                dataRowView2[NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID] = (Guid)dataRowView[NameFactory.ad_SprawozdanieKolumnaDBF.sw_ID];
                dataRowView2[NameFactory.ad_SprawozdanieKolumnaDBF.DBF] = dataRowView[NameFactory.ad_SprawozdanieKolumnaDBF.DBF];
                dataRowView2.EndEdit();
            }
            // The return value of ZapiszDane is not checked; the copy is returned whether or not
            // validation passed.
            sprawozdanieKolumna.ZapiszDane();
            return sprawozdanieKolumna;
        }
    }
}
