/*
 * Holds a ZgodaNaSprostowanie for the document given by Pl_Id as an ISkladnikPaczkiKom component
 * of a package. Its state goes to and from XML through SerializatorZgodyNaSprostowanie. Przetworz
 * and OdzyskanoSkladnik apply it to the stored document through UwzglednijZgodeNaSprostowanie and
 * save it, while WyslanoSkladnik marks a status on that document instead. Every method that
 * touches the document loads a fresh Dokument from Pl_Id rather than keeping one.
 */
namespace Model.UchwalyWPF
{
    using System;
    using System.Collections;
    using System.Xml;
    using Model.Common;
    using Model.Uchwaly;
    using DBWrapper.Uchwaly;
    using Model.UchwalyWPF.Xml;

    

    public class ZgodaNaSprostowanie : AbstractDomainClass, ISkladnikPaczkiKom
    {
        private Guid _pl_ID;
        private Guid _dokumentTyp;
        private Object _uwagi;
        private bool _zaladowanyZXml;

        public Guid Pl_Id
        {
            get { return _pl_ID; }
            set { _pl_ID = value; }
        }

        public Guid DokumentTyp
        {
            get { return _dokumentTyp; }
            set { _dokumentTyp = value; }
        }

        public Object Uwagi
        {
            get { return _uwagi; }
            set { _uwagi = value; }
        }

        public ZgodaNaSprostowanie()
        {
        }

        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                // Any exception from the serializer is caught and thrown again to the caller.
                SerializatorZgodyNaSprostowanie.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                SerializatorZgodyNaSprostowanie.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the document by Pl_Id to build the display name from its name and version.
        /// </summary>
        public string PobierzNazwe()
        {
            Dokument dok = new Dokument(Pl_Id);
            return "Zgoda na sprostowanie dokumentu " + dok.PobierzNazweZWersja();
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        /// <summary>
        /// Acts only when the document exists. The three flags are set before
        /// UwzglednijZgodeNaSprostowanie, so they are in effect for the changes and for the save.
        /// The method returns null in both cases.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {

            DBDokument dbDok = new DBDokument();
            if (dbDok.SprawdzCzyIstniejeDokument(Pl_Id))
            {
                Dokument dok = new Dokument(Pl_Id);
                dok.IgnoreRights = true;
                dok.ZapisBezWeryfikacji = true;
                dok.PrzeliczajZalaczniki = false;
                dok.UwzglednijZgodeNaSprostowanie(this);
                dok.ZapiszDane();
            }
            return null;
        }

        /// <summary>
        /// Always reports component version 0.
        /// </summary>
        public int PobierzWersje()
        {
            return 0;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            get { return _zaladowanyZXml; }
            set { _zaladowanyZXml = value; }
        }

        public bool DostepnyPodglad
        {
            get { return true; }
        }

        public void WyslanoSkladnik(DateTime data, ArrayList odbiorcy, Type typ = null)
        {
            // Loads the document without checking that it exists, passes the attribute name to
            // StatusManager.ZaznaczODanymAtrybucie, and saves.
            Dokument dok = new Dokument(Pl_Id);
            dok.StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoWyslaniuZgodySprostowaniaDokumentu");
            dok.ZapiszDane();
        }

        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            // Applies the same change as Przetworz, but without setting IgnoreRights,
            // ZapisBezWeryfikacji or PrzeliczajZalaczniki first.
            DBDokument dbDok = new DBDokument();
            if (dbDok.SprawdzCzyIstniejeDokument(Pl_Id))
            {
                Dokument dok = new Dokument(Pl_Id);
                dok.UwzglednijZgodeNaSprostowanie(this);
                dok.ZapiszDane();
            }
        }
    }
}
