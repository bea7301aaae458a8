/*
 * Keeps the dictionary of supplementary information entries, loaded through DBSlownikUzupelnien,
 * and reloads it on PozycjaUzupelnienChanged until Close detaches the handler. Export writes the
 * list to an XML file, and import reads one and then refreshes the rows. New entries are bound to
 * the licensed unit, and deletion asks for confirmation before removing the row.
 */
using System;
using Model.Common;
using Model.Administracja.Xml;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Słownik informacji uzupełniających z wymianą w pliku XML.
    /// </summary>
    public class ListaPozycjiUzupelnien : Lista
    {
        public ListaPozycjiUzupelnien()
        {
            dbWrapper = new DBSlownikUzupelnien();
            PobierzDane();
            PozycjaUzupelnien.PozycjaUzupelnienChanged += new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public override void Close()
        {
            PozycjaUzupelnien.PozycjaUzupelnienChanged -= new DomainObjectChangedEventHandler(base.DatabaseChanged);
        }

        public void ExportXML(string nazwaPliku)
        {
            int ile;
            new XmlPaczkaInformacjeUzupelniajaceEksporter(this).Eksportuj(nazwaPliku, out ile);
        }

        public void ImportXML(string nazwaPliku)
        {
            new XmlPaczkaInformacjUzupelniajaceImporter(this).Importuj(nazwaPliku);
            // The refresh runs after import so that rows written by the importer appear in the
            // list.
            OdswiezDane();
        }

        public override Element Dodaj()
        {
            PozycjaUzupelnien pozycja = new PozycjaUzupelnien(Guid.Empty);
            // A new entry takes both the const ID and the unit ID from Licencja.Instance.
            pozycja.JednostkaConstID = Licencja.Instance.ConstID;
            pozycja.JednostkaID = Licencja.Instance.JstID;
            return pozycja;
        }

        public override void Usun(Guid id)
        {
            DomainDialogEventArgs e = new DomainDialogEventArgs("Czy na pewno chcesz usunąć wybraną pozycję?", DomainDialog.MessageType.question);
            onDomainDialog(this, e);
            // Any answer other than Yes leaves the row in place.
            if (e.DomainDialog.DialogResult != DomainDialog.Result.Yes)
                return;
            UsunWierszeZBazy(id);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new PozycjaUzupelnien(ID);
        }
    }
}
