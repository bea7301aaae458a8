using System;
using DBWrapper.Administracja;
using Model.Administracja.Xml;
using Model.Common;

namespace Model.Administracja
{
    /// <summary>
    /// Rozporządzenia klasyfikacji budżetowej (ad_Rozporzadzenie); import paczki słowników
    /// klasyfikacji z serwisu dystrybucyjnego.
    /// </summary>
    public class ListaRozporzadzen : Lista
    {
        public ListaRozporzadzen()
            : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Rozporzadzenie.DomainObjectChanged += DatabaseChanged;
            dbWrapper = new DBRozporzadzenie();
            PobierzDane();
            NazwaListy = "Lista rozporządzeń";
        }

        public override Element Dodaj()
        {
            return new Rozporzadzenie(Guid.Empty);
        }

        /// <summary>
        /// Rozporządzeń, jak innych słowników klasyfikacji, nie usuwa się z listy.
        /// </summary>
        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Rozporzadzenie(ID);
        }

        public override void Close()
        {
            Rozporzadzenie.DomainObjectChanged -= DatabaseChanged;
            base.Close();
        }

        /// <summary>
        /// Pobiera z serwisu dystrybucyjnego paczkę słowników klasyfikacji budżetowej (SKB) i ją importuje.
        /// </summary>
        public bool ImportXMLZSD(bool ignorujDateOstOdbioru, bool cicho)
        {
            XmlPaczkaSlownikowKlasyfikacjiBudzetowejImporter importer = new XmlPaczkaSlownikowKlasyfikacjiBudzetowejImporter(this);
            bool wynik = importer.ImportujZSD(ignorujDateOstOdbioru, cicho);
            if (!cicho)
                onDomainDialog(wynik ? "Operacja zakończyła się prawidłowo." : "Operacja zakończyła się nieprawidłowo.",
                    wynik ? DomainDialog.MessageType.information : DomainDialog.MessageType.error);
            return wynik;
        }
    }
}
