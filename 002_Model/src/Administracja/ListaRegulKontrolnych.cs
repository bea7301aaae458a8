/*
 * Lists control rules loaded either from the DBRegulaKontrolna table or from a table handed in.
 * Both constructors subscribe DatabaseChanged to the static RegulaKontrolna.Changed event, which
 * Close detaches. Besides add, edit and copy, the list distributes rules through the subsystem
 * factory's send helper and exports or imports rule packages as XML, either to a file or through
 * the SD variants. When an outer Logger is given, each export and import leaves reporting to it;
 * otherwise it reports through a domain dialog.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;
using System.Windows;
using DBWrapper.ACL;
using Velletec.Library.DbWrapper;

using System.Windows.Forms;
using Model.Komunikacja;
using Model.Administracja.Xml;

using DBWrapper;


namespace Model.Administracja
{
    /// <summary>
    ///     Klasa reprezentująca liste reguł kontrolnych
    /// </summary>
    public class ListaRegulKontrolnych : Lista
    {

        /// <summary>
        /// Static, so the type last requested through podajListeRegulKontrolnych is shared by all
        /// instances.
        /// </summary>
        public static string AkutalnaPozycja;

        public ListaRegulKontrolnych() : base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            SimpleParameterCollection spc = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            RegulaKontrolna.Changed += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBRegulaKontrolna();
            PobierzDane();
            NazwaListy = "Lista reguł kontrolnych";

        }

        public ListaRegulKontrolnych(DataTable tabela): base(DBWrapper.ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            RegulaKontrolna.Changed += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBRegulaKontrolna();
            Tabela = tabela;
            NazwaListy = "Lista reguł kontrolnych";
        }

        public override void Close()
        {
            RegulaKontrolna.Changed -= new DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }

        public override Element Dodaj()
        {
            return new RegulaKontrolna(Guid.NewGuid());
        }

        public Element Dodaj(DataRow dr)
        {
            return new RegulaKontrolna(dr, null);
        }

        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        public override Element Edytuj(Guid ID)
        {
            return new RegulaKontrolna(ID);
        }

        /// <summary>
        /// Copies the algorithm, category, legal basis, status, object type, result type and
        /// attributes into a new row with a fresh ID. The name gets a leading "*", and the copy is
        /// valid from 1 January of the current year with no end date. The row is added to Tabela
        /// before saving, so the copy appears in this list at once.
        /// </summary>
        public RegulaKontrolna UtworzKopie(RegulaKontrolna regulaZrodlowa)
        {
            RegulaKontrolna rk = new RegulaKontrolna(Guid.Empty);
            rk.Row = Tabela.NewRow();
            rk.ID = Guid.NewGuid();

            rk.Nazwa = "*" + regulaZrodlowa.Nazwa;
            rk.DataOd = new DateTime(DateTime.Now.Year, 1, 1);
            rk.DataDo = DBNull.Value;
            rk.Algorytm = regulaZrodlowa.Algorytm;
            rk.Atrybut = regulaZrodlowa.Atrybut;
            rk.AtrybutWykonujDlaTypowJednostek = regulaZrodlowa.AtrybutWykonujDlaTypowJednostek;
            rk.Kategoria = regulaZrodlowa.Kategoria;
            rk.PodstawaPrawna = regulaZrodlowa.PodstawaPrawna;
            rk.Status = regulaZrodlowa.Status;
            rk.TypObiektuID = regulaZrodlowa.TypObiektuID;
            rk.TypWyniku = regulaZrodlowa.TypWyniku;
            Tabela.Rows.Add(rk.Row);
            rk.ZapiszDane();
            return rk;
        }
        public bool MoznaDystrybuowac
        {
            get { return SubSystemFactory.Concrete.MakeWysylkaHelper().MozeDystrybuowacRegulyKontrolne; }
        }
        public PaczkaKomunikacyjna PrzygotujDoWyslania()
        {
            return SubSystemFactory.Concrete.MakeWysylkaHelper().PrzygotujRegulyDoWysylki();
        }
        /// <summary>
        /// The logger is passed to OnObiektWystrzelony before being returned. The same instance can
        /// then be given to the export and import overloads that take a Logger.
        /// </summary>
        public Logger UruchomLoggera()
        {
            Logger log = new Logger();
            OnObiektWystrzelony(log);
            return log;
        }

        #region Eksport & Import

        /// <summary>
        /// Always reports the outcome in a dialog, since no logger can be supplied here.
        /// </summary>
        public bool EksportXMLNaSD()
        {
            XmlPaczkaRegulKontrolnychEksporter eksporter = new XmlPaczkaRegulKontrolnychEksporter(this);
            if (eksporter.EksportujNaSD())
            {
                onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                return true;
            }
            else
            {
                onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }
        public void EksportXML(string fileName)
        {
            EksportXML(fileName, null);
        }
        /// <summary>
        /// With a logger, the exporter writes to it, OuterLogger marks it as supplied from outside,
        /// and no dialog appears. Without one, the result goes to a dialog. Either way the
        /// exporter's result is returned.
        /// </summary>
        public bool EksportXML(string fileName, Logger logger)
        {
            XmlPaczkaRegulKontrolnychEksporter eksporter = new XmlPaczkaRegulKontrolnychEksporter(this);
            if (logger != null)
            {
                eksporter.OuterLogger = true;
                eksporter.Logger = logger;
            }
            if (eksporter.Eksportuj(fileName))
            {
                if (logger == null) onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                return true;
            }
            else
            {
                if (logger == null) onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }

        public void ImportXMLZSD(bool ignorujDateOstOdbioru, bool cicho)
        {
            ImportXMLZSD(null, ignorujDateOstOdbioru, cicho);
        }
        /// <summary>
        /// A dialog appears only when no logger is given and cicho is false. ignorujDateOstOdbioru
        /// is passed straight to the importer.
        /// </summary>
        public bool ImportXMLZSD(Logger logger, bool ignorujDateOstOdbioru, bool cicho)
        {
            
            XmlPaczkaRegulKontrolnychImporter importer = new XmlPaczkaRegulKontrolnychImporter(this);
            if (logger != null)
            {
                importer.OuterLogger = true;
                importer.Logger = logger;
            }
            if (importer.ImportujZSD(ignorujDateOstOdbioru, cicho))
            {
                if (logger == null && !cicho) onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                

                return true;
            }
            else
            {
                if (logger == null && !cicho) onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }
        public void ImportXML(string fileName)
        {
            ImportXML(fileName, null);
        }
        public bool ImportXML(string fileName, Logger logger)
        {
            XmlPaczkaRegulKontrolnychImporter importer = new XmlPaczkaRegulKontrolnychImporter(this);
            if (logger != null)
            {
                importer.OuterLogger = true;
                importer.Logger = logger;
            }
            // After a successful file import, the last-receive time is set to a fixed date through
            // DBKomunikacjaSD. A failed import leaves it unchanged.
            if (importer.Importuj(fileName))
            {
                if (logger == null) onDomainDialog("Operacja zakończyła się prawidłowo.", DomainDialog.MessageType.information);
                DBWrapper.Komunikacja.DBKomunikacjaSD dbKsd= new DBWrapper.Komunikacja.DBKomunikacjaSD();
                DateTime TimeOpropozyre = new DateTime(2006, 1, 1);
                dbKsd.UstawOstCzasOdbioruSRK(TimeOpropozyre);
                return true;
            }
            else
            {
                if (logger == null) onDomainDialog("Operacja zakończyła się nieprawidłowo.", DomainDialog.MessageType.error);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Builds a new list from the rules of the given type and stores that type in the static
        /// AkutalnaPozycja. The current instance's table is not changed. The new list subscribes to
        /// RegulaKontrolna.Changed on its own and needs its own Close.
        /// </summary>
        public ListaRegulKontrolnych podajListeRegulKontrolnych(Guid typ_rk)
        {

            ListaRegulKontrolnych lista = new ListaRegulKontrolnych(new DBRegulaKontrolna().podajListeRegulKontrolnych(typ_rk));
            AkutalnaPozycja = typ_rk.ToString();

            return lista;
        }
    }
}
