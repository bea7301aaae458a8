using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;

using Model.Glosowania;
using Model.Common;
using Model.Administracja;
using DBWrapper.Uchwaly;
using DBWrapper;
using Velletec.Library.DbWrapper;


/// <summary>
/// Klasa będąca modelem danych załącznika z częścią regulacyjną (członkowie/sygnatariusze) z warstwy  DBWrapper
/// </summary>
namespace Model.Uchwaly
{
	/// <summary>
	/// Attachment holding the selected authorisation rows for a document. The constructor registers
	/// itself on the document, loads rows from the database and keys the table by row ID, so
	/// SelectedRow lookups depend on that primary key.
	/// </summary>
	public class ZalacznikCzescRegulacyjna : Zalacznik
	{
        #region Prywatne właściwości 
        private DataView _slownikUpowaznien;    
        /// <summary>
        /// Właściwość przechowuje slownik aktualnie przypisany do wierzchu
        /// </summary>
        private DataView _aktualnySlownik;

        private List<Guid> _selectedRowsGuid = new List<Guid>();
#endregion

        public Model.Common.BindowalnaWlasciwosc BindowalneWlasciwosci_SelectedRowsGuid;

        #region Konstruktory
        /// <summary>
        /// Konstruktor modelu załącznika części regulacyjnej, jest wywoływany w przypadku powstawania dokumentu, tworzony jest obiekt dla dokumentu typu uchwała, deklaracja i projekt uchwały.
        /// Dodatkowo w konstruktorze wykonywane inicjowanie komponentu danymi.
        /// </summary>
        /// <param name="dokument">Dokument, w którym osadzony jest załącznik</param>
        public ZalacznikCzescRegulacyjna(Dokument dokument)
			: base(dokument, false)
		{
            InicjujBindowalneWlasciwosci();
            inicjalizuj(dokument);
		}
        

		public ZalacznikCzescRegulacyjna(Dokument dokument, bool dontLoadFromDataBase)
			: base(dokument, false)
		{
            InicjujBindowalneWlasciwosci();
            inicjalizuj(dokument);
			// The rows loaded by inicjalizuj are cleared here, so this constructor always starts
			// with an empty table. The bool argument itself is not read.
			_sourceDataTable.Clear ();
        }

#endregion
        #region Właściwości publiczne
        /// <summary>
        /// Właściwość sprawdza czy dane w obiekcie powiązanym zostały zmienione. Weryfikowane jest liczba rekordów (usuwanie i dodawanie).
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A new view counts only Unchanged rows. Any added or deleted row makes the counts
                // differ, so a pure addition or removal reports dirty before the base check runs.
                DataView dv = new DataView(_sourceDataTable);
                dv.RowStateFilter = DataViewRowState.Unchanged;
                if (dv.Count != _sourceDataTable.Rows.Count)
                {
                    return true;
                }
                return base.IsDirty;
            }
        }

        /// <summary>
        /// Metoda zwraca tabelę z członkami/sygnatariuszami
        /// </summary>
        /// <returns>Tabela z członkami/sygnatariuszami</returns>
        public DataTable Tabela
        {
            get
            {
                return _sourceDataTable;
            }
            set
            {
                _sourceDataTable = value;
            }
        }     

        /// <summary>
        /// Metoda zwraca tablicę guid'ów wskazujących na członków/sygantariuszy
        /// </summary>
        /// <returns>Zawartość właściwości _selectedRowGuids</returns>
        public virtual Guid[] SelectedRowsGuid
        {
            get
            {
                return _selectedRowsGuid.ToArray();
            }

            set
            {
                _selectedRowsGuid.Clear();
                if (value != null)
                    _selectedRowsGuid.AddRange(value);
            }
        }

        /// <summary>
        /// Właściwość wskazuje guid zapisany na podstawie zaznaczonego pojedynczego wiersza datagrida
        /// </summary>
        public object SelectedRowGuid
        {
            get
            {
                // SelectedRowsGuid returns a fresh copy of the list on each read. With zero or
                // several selected rows this yields null rather than picking one.
                if (SelectedRowsGuid.Length == 1)
                    return SelectedRowsGuid[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Właściwość wskazuje na dane bieżącego wiersza, działanie tej metody zostało ograniczone do pracy z jednym wierszem
        /// </summary>
        public DataRow SelectedRow
        {
            get
            {
                // Rows.Find throws when the table has no primary key, so the key length is checked
                // first. This matters if Tabela is replaced by a table without the key set in
                // inicjalizuj.
                if (SelectedRowsGuid.Length == 1 && Tabela.PrimaryKey.Length > 0)
                    return Tabela.Rows.Find(SelectedRowsGuid[0]);
                else
                    return null;
            }
        }

        /// <summary>
        /// Właściwość daje informację o typie danych przechowanych w obiekcie słownika. 
        /// </summary>
        public string AktualnyTypDanych
        {
            get
            {
                DataRow row = SelectedRow;
                if (row != null)
                {
                    // The Typ_slo_ID cast to Guid throws if the selected row holds DBNull in that
                    // column.
                    return SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)row[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID]).Kod.ToString();
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Właściwość przechowuje aktualny słownik przypisany do wierzchu
        /// </summary>
        public DataView AktualnySlownik
        {
            get
            {
                DataRow row = SelectedRow;
                if (row != null)
                {
                    // A row without a dictionary reference yields null, and the cached view is
                    // left untouched.
                    if (row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID] == null || row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID] == DBNull.Value)
                        return null;

                    // The first call creates the view. Later calls refill the same DataView
                    // instance, so anything bound to it keeps the same reference.
                    if (_aktualnySlownik == null)
                    {
                        _aktualnySlownik = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik((Guid)row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID]);
                    }
                    else
                    {
                        _aktualnySlownik.Table = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik((Guid)row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID]).Table;                        
                    }
                    
                    return _aktualnySlownik;
                }
                else
                    return null;
            }
        }
        #endregion
        #region Metody publiczne

        /// <summary>
        /// W metodzie ustawiany jest status DataRowState (usunięty dla wszystkich w tabeli), powoduje to w przypadku 
        /// zapisu załącznika usunięcie wszystkich zawartych pozycji 
        /// </summary>
        public override void KasujDane()
        {
            // Rows are deleted from the end backwards because deleting an Added row removes it
            // from the collection, which would shift forward indices and skip rows.
            for (int i = _sourceDataTable.Rows.Count - 1; i >= 0; i--)
            {
                _sourceDataTable.Rows[i].Delete();
            }
        }

        /// <summary>
        /// Metoda pobiera dane z bazy na podstawie numeru identyfikatora dokumentu
        /// </summary>
        public override void PobierzDane()
        {
            SimpleParameterCollection parametry = new SimpleParameterCollection();
            parametry.Add("dokumentID", Dokument.ID);
            // This replaces the table reference, so the RowChanged handler and primary key set in
            // inicjalizuj are not on the new table.
            _sourceDataTable = dbWrapper.GetExtendedTable(parametry,"PodajPozycjeDlaDokumentu");
        }

        /// <summary>
        /// Metoda zapisuje dane powiązania dokumentu załącznika do bazy.
        /// </summary>
        /// <returns>Zawsze zwaraca prawdę</returns>
        protected override bool ZapiszDoBazy()
        {
            dbWrapper.UpdateTable(_sourceDataTable);
            return true;
        } 
       
        /// <summary>
        /// Metoda dostosowywuje model danych dla wierzchu
        /// </summary>
        /// <param name="dokument">Dokument powiązany z załącznikiem</param>
        private void inicjalizuj(Dokument dokument)
        {
            dokument.CzescRegulacyjna = this;
            DataTable sl = ((AbstractMSSQLWrapper)new DBSlownikUpowaznien()).GetTable();
            _slownikUpowaznien = sl.DefaultView;
            dbWrapper = new DBZalacznikCzescRegulacyjna();
            PobierzDane();
            // The handler, nullable DataOd and primary key are set after PobierzDane because they
            // apply to the table that call just created.
            _sourceDataTable.RowChanged += new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
            _sourceDataTable.Columns[NameFactory.uch_czRegulacyjnaSlownik.DataOd].AllowDBNull = true;
            // The key is the row's own ID (uch_czRegulacyjna.ID), which is the GUID stored in
            // SelectedRowsGuid.
            _sourceDataTable.PrimaryKey = new DataColumn[] { _sourceDataTable.Columns[NameFactory.uch_czRegulacyjna.ID] };
            _narastajaco = false;
            ID = this.Dokument.ID;
        }
        /// <summary>
        /// M etoda umożliwia usunięcia aktualnie zaznaczonego wiersza w gridach
        /// </summary>
        public void UsunAktualnaPozycje()
        {
            DataRow row=SelectedRow;
            if (row != null)
            {
                row.Delete();
            }
        }
        /// <summary>
        /// Metoda tworzy i zwraca nowy obiekt odpowiedzialny za wyszukanie i automatyczne dodanie danych 
        /// członka/sygnatariusza do datagrida
        /// </summary>
        /// <returns>LIstę członków sygnatariuszy do datagrida</returns>
        public ListaUpowaznien WybierzUpowaznienie()
        {
             ListaUpowaznien l = new ListaUpowaznien();
             l.RodzajListy = RodzajListy.wyborWielokrotny;
             // The handler detaches itself on the first selection, so each list returned here adds
             // rows at most once.
             l.AfterSelected += new EventHandler(listaUpowaznien_AfterSelected);
             return l;
        }
        /// <summary>
        /// Metoda jest uruchamiana po wyszukaniu i wybraniu konkretnego upoważnienia dla członka/sygnatariusza, 
        /// działa w trybie wyboru wielokrotnego
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Argumenty dodatkowe dla zdarzenia</param>
        void listaUpowaznien_AfterSelected(object sender, EventArgs e)
        {
            ((ListaUpowaznien)sender).AfterSelected -= new EventHandler(listaUpowaznien_AfterSelected);
            DataRow[] rows = (DataRow[])((ListaUpowaznien)sender).ChosenRows;
            // The view is sorted by the dictionary ID so Find can skip authorisations already
            // present. Duplicates within one selection are still checked against the view, which
            // sees rows added earlier in the same loop.
            DataView dv=new DataView(_sourceDataTable);
            dv.Sort = NameFactory.uch_czRegulacyjnaSlownik.ID;
            foreach (DataRow row in rows)
            {
                if(dv.Find(row[NameFactory.uch_czRegulacyjnaSlownik.ID])==-1)
                {
                    DataRow nowy = _sourceDataTable.NewRow();
                    nowy[NameFactory.uch_czRegulacyjna.crs_ID] = row[NameFactory.uch_czRegulacyjnaSlownik.ID];
                    // Each added row gets a fresh GUID as its primary key. The dictionary ID is
                    // kept in crs_ID and is also copied into the dictionary columns.
                    nowy[NameFactory.uch_czRegulacyjna.ID] = Guid.NewGuid();
                    nowy[NameFactory.uch_czRegulacyjna.pl_ID] = Dokument.ID;
                    // The value starts empty. The DataOd column is allowed to be null for rows
                    // created this way.
                    nowy[NameFactory.uch_czRegulacyjna.Wartosc] = DBNull.Value;

                    nowy[NameFactory.uch_czRegulacyjnaSlownik.ID] = row[NameFactory.uch_czRegulacyjnaSlownik.ID];
                    nowy[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID] = row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID];
                    nowy[NameFactory.uch_czRegulacyjnaSlownik.Nazwa] = row[NameFactory.uch_czRegulacyjnaSlownik.Nazwa];
                    nowy[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID] = row[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID];

                    _sourceDataTable.Rows.Add(nowy);

                }
            }
           
        }
        /// <summary>
        /// Metoda ustawia właściwość Typ na odpowiedni dla załącznnika
        /// </summary>
        protected override void UstawTyp()
        {
            this.Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "CzescRegulacyjna");
        }

        /// <summary>
		/// Metoda zapisuje do pliku .xml zawartość obiektu klasy
		/// </summary>
		/// <param name="xml">Plik .xml</param>
		public override void PobierzXml(XmlWriter xml)
		{
            // The element name is the code of the attachment type, so UstawTyp must have set Typ
            // before this is written.
            xml.WriteStartElement(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(this.Typ).Kod.ToString());
            DataTableSerializer serializer = new DataTableSerializer(_sourceDataTable);
            serializer.TagTableName = "Pozycje";
            serializer.FlatSerialize(xml);
            xml.WriteEndElement();
        }

        /// <summary>
        /// Metoda zczytuje dane z pliku xml
        /// </summary>
        /// <param name="xml">plik .xml</param>
        public override void WczytajZXml(XmlReader xml)
        {
            // The reader is read to its end. Every element named Tabela is deserialised into the
            // same table, adding to rows already present.
            while (xml.Read())
            {
                if(xml.NodeType==XmlNodeType.Element&&xml.Name=="Tabela")
                {
                    DataTableSerializer serializer = new DataTableSerializer();
                    serializer.FlatDeserialize(xml, _sourceDataTable);

                }
            }
        }

        /// <summary>
        /// Metoda wykonuje operację weryfikacji dla tablicy z częsią regulacyjną, umożliwia w trybie online 
        /// podświetlić (oznaczyć ramką) brakujące dane w datagridzie.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia</param>
        /// <param name="e">Argumenty dodatkowe dla zdarzenia</param>
        void _sourceDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows trigger verification. Adding or deleting a row does not
            // start it.
            if (Dokument.WeryfikatorZaladowany && Dokument.Weryfikator.WeryfikacjaOnline)
            {
                if (e.Action == DataRowAction.Change)
                {
                    Dokument.Weryfikator.BeginWeryfikujDlaTabeli((DataTable)sender);
                }
            }
        }
        /// <summary>
        /// Metda jest odpowiedzialna za eksportowanie danych dla części regulacyjnej
        /// </summary>
        /// <param name="xml">Plik .xml</param>
        public override void Eksportuj(System.Xml.XmlWriter xml)
        {
            xml.WriteStartElement(Kod);

            xml.WriteEndElement();
        }
        /// <summary>
        /// Metda jest odpowiedzialna za importowanie danych dla części regulacyjnej
        /// </summary>
        /// <param name="xml">Plik .xml</param>
        public override void Importuj(System.Xml.XmlReader xml)
        {
        }

        /// <summary>
        /// W tej klasie metoda umożliwia ustawienie bindwnalnych właściwości.
        /// </summary>
        public override void InicjujBindowalneWlasciwosci()
        {
            BindowalneWlasciwosci_SelectedRowsGuid = new Model.Common.BindowalnaWlasciwosc("SelectedRowsGuid");
        }

        /// <summary>
        /// Pobieranie wartości bindowalnej właściwości.
        /// </summary>
        /// <param name="bindowalnaWlasciwosc">
        /// Zapytywana bindowalna właściwość.
        /// </param>
        /// <returns>
        /// Zwraca wartość właściwości.
        /// </returns>
        public override object PobierzWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc)
        {
            if (bindowalnaWlasciwosc.Equals(BindowalneWlasciwosci_SelectedRowsGuid))
            {
                return this.SelectedRowsGuid;
            }

            // Only SelectedRowsGuid is bindable. Any other property throws.
            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
        }

        /// <summary>
        /// Ustawia wartość bindowalnej właściwości SelectedRowsGuid.
        /// </summary>
        /// <param name="bindowalnaWlasciwosc">
        /// Ustawiana bindowalna właściwość.
        /// </param>
        /// <param name="wartosc">
        /// Przekazywana wartość pod właściwość SelectedRowsGuid.
        /// </param>        
        public override void UstawWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc, object wartosc)
        {
            if (bindowalnaWlasciwosc.Equals(BindowalneWlasciwosci_SelectedRowsGuid))
            {
                // The value must be a Guid array or null; null empties the selection. Any other
                // type throws an InvalidCastException.
                this.SelectedRowsGuid = (Guid[])wartosc;
                return;
            }

            throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
		}
        #endregion
    }
}
