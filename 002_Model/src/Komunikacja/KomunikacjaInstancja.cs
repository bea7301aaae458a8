using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Komunikacja
{
    /// <summary>
    /// Komunikacja z serwerem komunikacyjnym w jednym miejscu: tożsamość klienta (z licencji),
    /// skrzynki wiadomości i obiekt wymiany z serwerem.
    /// </summary>
    public class Komunikacja
    {
        private static Komunikacja _instance;
        private static readonly Guid _zablokowanyBilet = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");

        private IKomunikacjaMng _komunikacjaMng;
        private Skrzynka _skrzynka;

        private Komunikacja()
        {
            AdresUrlChanged = true;
        }

        public static Komunikacja Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new Komunikacja();
                return _instance;
            }
        }

        /// <summary>
        /// Przerywa trwające wysyłanie lub odbieranie (sprawdzane po każdej wiadomości).
        /// </summary>
        public static bool EndThreadProcess { get; set; }

        /// <summary>
        /// Bilet odebrany przez serwer znów jest ważny.
        /// </summary>
        public static event EventHandler TicketOK;

        public static void OnTicketOK()
        {
            if (TicketOK != null)
                TicketOK(Instance, EventArgs.Empty);
        }

        /// <summary>
        /// Serwer uznał bilet za nieważny: komunikacja jest wstrzymana.
        /// </summary>
        public event EventHandler KomTicketError;

        public void OnKomTicektError()
        {
            if (KomTicketError != null)
                KomTicketError(this, EventArgs.Empty);
        }

        /// <summary>
        /// Zawartość skrzynek się zmieniła (drzewko komunikacji odświeża się).
        /// </summary>
        public event EventHandler RefreshTree;

        public void OnRefreshTree()
        {
            if (RefreshTree != null)
                RefreshTree(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ustawienia serwera zmieniły się: klient ustawi adres i proxy od nowa.
        /// </summary>
        public bool AdresUrlChanged { get; set; }

        /// <summary>
        /// Bilet zapisywany po odrzuceniu biletu przez serwer; z nim nic nie jest wysyłane.
        /// </summary>
        public Guid ZablokowanyBilet
        {
            get { return _zablokowanyBilet; }
        }

        /// <summary>
        /// Identyfikator jednostki licencjonowanej (nadawca i adresat wiadomości); na poziomie JO,
        /// który pracuje na licencji swojej JST, jego jednostki organizacyjnej (nadawcy).
        /// </summary>
        public Guid ClientID
        {
            get { return Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO ? KsiazkaAdresowaHelper.Nadawca.ConstID : Licencja.Instance.ConstID; }
        }

        /// <summary>
        /// Skrót klucza licencji, którym klient uwierzytelnia się na serwerze.
        /// </summary>
        public byte[] HashKlucza
        {
            get { return Licencja.Instance.Hash; }
        }

        public IKomunikacjaMng KomunikacjaMng
        {
            get
            {
                if (_komunikacjaMng == null)
                    _komunikacjaMng = new KomunikacjaMngNoWSE();
                return _komunikacjaMng;
            }
        }

        /// <summary>
        /// Odbiera wiadomości z serwera i od razu przetwarza paczki, które tego wymagają; false, gdy odbiór się nie udał.
        /// </summary>
        public bool Odbierz()
        {
            if (KomunikacjaMng.Odbierz() == null)
                return false;
            new Importer().PrzetworzSystemoweZOdbiorczej(false);
            return true;
        }

        public Skrzynka Skrzynka
        {
            get
            {
                if (_skrzynka == null)
                    _skrzynka = new Skrzynka();
                return _skrzynka;
            }
        }

        public SkrzynkaLista OdbiorczaMng
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBOdbiorcza(), "Skrzynka odbiorcza"); }
        }

        public SkrzynkaRobocza RoboczaMng
        {
            get { return new SkrzynkaRobocza(); }
        }

        public SkrzynkaLista NadawczaMng
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBNadawcza(), "Skrzynka nadawcza"); }
        }

        public SkrzynkaLista WyslaneMng
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBWyslaneDane(), "Elementy wysłane"); }
        }

        public SkrzynkaLista WyslaneOfflineMng
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBWyslaneOffline(), "Wysłane offline"); }
        }

        public SkrzynkaLista Zaimportowane
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBZaimportowane(), "Elementy przetworzone"); }
        }

        public SkrzynkaLista ZleZaimportowane
        {
            get { return new SkrzynkaLista(new DBWrapper.Komunikacja.DBZleZaimportowane(), "Elementy źle przetworzone"); }
        }

        /// <summary>
        /// Czy obiekt o tym identyfikatorze czeka w skrzynce roboczej lub nadawczej (listy skrzynek
        /// łączą się z tabelą jednostek selektora sesji, stąd jego instancja).
        /// </summary>
        public bool CzyJestSkladnikWRoboczejLubNadawczej(Guid id)
        {
            Model.Administracja.jstSelector.GetInstance();
            SimpleParameterCollection bezFiltra = new SimpleParameterCollection();
            return ZawieraSkladnik(new DBWrapper.Komunikacja.DBRoboczaDane().GetExtendedTable(bezFiltra), id, null)
                || ZawieraSkladnik(new DBWrapper.Komunikacja.DBNadawcza().GetExtendedTable(bezFiltra), id, null);
        }

        /// <summary>
        /// Czy obiekt o tym identyfikatorze (klasy typ lub pochodnej) wysłano od podanej daty.
        /// </summary>
        public bool CzySkladnikJestWWyslanej(Guid id, Type typ, DateTime dataOd)
        {
            Model.Administracja.jstSelector.GetInstance();
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("dataOd", dataOd);
            return ZawieraSkladnik(new DBWrapper.Komunikacja.DBWyslaneDane().GetExtendedTable(parametry), id, typ);
        }

        private static bool ZawieraSkladnik(DataTable wiadomosci, Guid id, Type typ)
        {
            DBWrapper.Komunikacja.DBKomKlient db = new DBWrapper.Komunikacja.DBKomKlient();
            foreach (DataRow wiadomosc in wiadomosci.Rows)
            {
                byte[] dane;
                string zawartosc = db.PobierzWiadomoscDoWyslania((Guid)wiadomosc["dn_ID"], out dane).Zawartosc;
                if (string.IsNullOrEmpty(zawartosc) || !zawartosc.StartsWith("<" + DataTableSerializer.TagTabela))
                    continue;
                DataTable skladniki;
                using (XmlReader xml = XmlReader.Create(new StringReader(zawartosc)))
                    skladniki = new DataTableSerializer().FlatDeserialize(xml);
                if (!skladniki.Columns.Contains("ID"))
                    continue;
                foreach (DataRow skladnik in skladniki.Rows)
                {
                    if (!string.Equals(skladnik["ID"].ToString(), id.ToString(), StringComparison.OrdinalIgnoreCase))
                        continue;
                    Type klasa = typeof(Komunikacja).Assembly.GetType(skladnik["Klasa"].ToString());
                    if (typ == null || (klasa != null && typ.IsAssignableFrom(klasa)))
                        return true;
                }
            }
            return false;
        }
    }

    public class SetTextEventArgs : EventArgs
    {
        public SetTextEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// Okno pokazane przez obsługę zdarzenia: jego wynik i wybrana w nim wartość.
    /// </summary>
    public class ShowDialogAndResultEventArgs : EventArgs
    {
        public ShowDialogAndResultEventArgs()
        {
            Result = DialogResult.None;
        }

        public DialogResult Result { get; set; }

        public object Wynik { get; set; }
    }

    public class TextMessagesEventArgs : EventArgs
    {
        public TextMessagesEventArgs(IList<string> messages)
        {
            Messages = messages;
        }

        public IList<string> Messages { get; private set; }
    }
}
