using System;
using System.Data;
using System.Xml;

using DBWrapper.Uchwaly;
using Model.Administracja;

using Model.Common;

namespace Model.Uchwaly
{
	/// <summary>
	/// Obiekt odpowiadający za dane prognozy długu zawarte w dokumencie Prognoza.
	/// </summary>
	public class PrognozaDlugu : Zalacznik
	{
        #region Pola prywatne

        private ComputableDataTable        _detailDataTable;
		private readonly string            WYKONANIE = "Wykonanie";
		private readonly string            PROGNOZA  = "Prognoza";

		#endregion

		/// <summary>
		/// Czy obiekt jest brudny. Sprawdza czy w tabeli wyszczególnień są jakieś nowe wiersze.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				// Counts rows whose state is Unchanged; any Added, Modified or Deleted row in the
				// detail table makes the count differ, so the forecast is dirty even when the
				// header row is untouched.
				DataView view = new DataView(_detailDataTable);
                view.RowStateFilter = DataViewRowState.Unchanged;
                return (view.Count != _detailDataTable.Rows.Count || base.IsDirty);

			}
		}

		/// <summary>
		/// Określa czy wyliczanie danych w prognozie odbywa się automatycznie.
		/// </summary>
		/// <remarks>Domyślnie właściwość ta przyjmuje wartość PRAWDA.</remarks>
		public bool AutoPrzelczanie
		{
			get
			{
				return (bool)Row[NameFactory.uch_PrognozaDluguNaglowek.AutoPrzelczanie];
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.AutoPrzelczanie] = value;
                // Keeps the table's own recompute switch in step with the header flag, so turning
                // the flag off also stops automatic recalculation of computed rows.
                _detailDataTable.AutoCompute = value;
			}
		}

		/// <summary>
		/// Enkapsulacja pola TylkoWymagalne
		/// </summary>
		/// <remarks>Ustawia widok z wiersze wymagalne lub nie.</remarks>
		public bool TylkoWymagalne
		{
			get
			{
				return (bool)Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne];
			}
			set
			{
			    if (value)
			    {
			        // Only the default view is filtered; the table itself still holds every row,
			        // so saving, export and recompute see rows that are not required as well.
			        _detailDataTable.DefaultView.RowFilter = NameFactory.uch_ProgDlWzorzecPozycja.Wymagane + "=true";
			    }
			    else
			    {
			        _detailDataTable.DefaultView.RowFilter = "";
			        {
			            // A recompute runs only when the flag really changes from true to false on
			            // an existing header and automatic recalculation is on; a DBNull header
			            // value, as on a new record, skips it.
			            if ((Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne] != DBNull.Value) &&
			                ((bool)Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne] != value) && AutoPrzelczanie)
			            {
			                _detailDataTable.SkipRecomputeSpecialRow = value;
                            _detailDataTable.Recompute();
			            }
			        }
			    }
                // Runs on both branches, so special rows are skipped during recompute exactly
                // while only required rows are shown.
                _detailDataTable.SkipRecomputeSpecialRow = value;

            
                Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne] = value;
            

			}
		}

		/// <summary>
		/// Enkapsulacja pola VisibleColumns
		/// </summary>
		/// <remarks>Pobiera string z kolumnami widocznymi, w zależności od roku budżetowego.</remarks>
		public string VisibleColumns
		{
			get
			{
			    string colString =
			        NameFactory.uch_ProgDlWzorzecPozycja.Pozycja + "," +
			         NameFactory.uch_ProgDlWzorzecPozycja.Wyszczegolnienie;
			    // Budgets before 2008 use the single formula column; from 2008 on, separate
			    // forecast and execution formulas are shown instead.
			    if (Dokument.RokBudzetowy < 2008)
				{
				    colString += "," + NameFactory.uch_ProgDlWzorzecPozycja.Formula;
				}
				else
				{
                    colString += "," + NameFactory.uch_ProgDlWzorzecPozycja.FormulaPrognozy + ","
				                   + NameFactory.uch_ProgDlWzorzecPozycja.FormulaWykonania;
				}
			    colString += "," + this.NumericColumns;
                
				return colString;

			}
		}

		/// <summary>
		/// Enkapsulacja pola NumericColumns
		/// </summary>
		/// <remarks>Pobiera string zawierający nazwy kolumn wyliczanych.</remarks>
		public string NumericColumns
		{
			get
			{
				string numColumns = String.Empty;
				//Tworzenie kolumn wykonań
			    for (int i = RokMinimum; i < RokBazowy; i++)
			    {
			        // Execution columns are numbered by how many years they lie before the base
			        // year. With base 2010 and minimum 2008 this gives pdl_Wykonanie02,
			        // pdl_Wykonanie01.
			        numColumns += ",pdl_" + WYKONANIE + (RokBazowy - i).ToString("00");
			    }

			    //Tworzenie kolumn prognoz
			    for (int i = RokBazowy; i <= RokMaksimum; i++)
			    {
			        // Forecast columns count from the base year itself, so the base year is
			        // Prognoza00. With base 2010 and maximum 2013 this gives pdl_Prognoza00 to
			        // pdl_Prognoza03.
			        numColumns += ",pdl_" + PROGNOZA + (i - RokBazowy).ToString("00");
			    }

                // Drops the leading comma. This relies on at least one column existing, which
                // holds while RokMaksimum is not below RokBazowy; if both loops add nothing,
                // Substring(1) on an empty string throws.
                return numColumns.Substring(1);
            }
		}

		/// <summary>
		/// Enkapsulacja pola _detailDataTable
		/// </summary>
		/// <remarks>Pobiera tabelę wyszczególnień.</remarks>
		public ComputableDataTable DetailDataTable
		{
			get
			{
				return _detailDataTable;
			}

		}

		/// <summary>
		/// Enkapsulacja pola RokBazowy
		/// </summary>
		public int RokBazowy
		{
			get
			{
				return (int)Row[NameFactory.uch_PrognozaDluguNaglowek.RokBazowy];
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.RokBazowy] = value;

			}
		}

		/// <summary>
		/// Enkapsulacja pola RokMaksimum
		/// </summary>
		public int RokMaksimum
		{
			get
			{
				return (int) Row[NameFactory.uch_PrognozaDluguNaglowek.RokMaksimum];
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.RokMaksimum] = value;
                // The set of computed columns depends on the year range, so it is rebuilt before
                // any recompute that uses the new range.
                _detailDataTable.ComputedColumns = NumericColumns;
				if (AutoPrzelczanie)
					_detailDataTable.Recompute();

			}
		}

		/// <summary>
		/// Enkapsulacja pola RokMinimum
		/// </summary>
		public int RokMinimum
		{
			get
			{
				return (int) Row[NameFactory.uch_PrognozaDluguNaglowek.RokMinimum];
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.RokMinimum] = value;
                // Same as for RokMaksimum: the execution columns depend on RokMinimum, so the list
                // is rebuilt before recomputing.
                _detailDataTable.ComputedColumns = NumericColumns;
				if (AutoPrzelczanie)
					_detailDataTable.Recompute();
			}
		}

		/// <summary>
		/// Enkapsulacja pola Opis
		/// </summary>
		public string Opis
		{
			get
			{
				return Utils.ConvertDBNullToStr( Row[NameFactory.uch_PrognozaDluguNaglowek.Opis]);
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.Opis] = value;
			}
		}

		/// <summary>
		/// Enkapsulacja pola pwd_ID
		/// </summary>
		public Guid WzorzecID
		{
			get
			{
				return (Guid) Row[NameFactory.uch_PrognozaDluguNaglowek.pwd_ID];
			}
			set
			{
				Row[NameFactory.uch_PrognozaDluguNaglowek.pwd_ID] = value;
			}
		}

		#region Konstruktor
		/// <summary>
		/// Inicjalizuje nową instancję obiektu PrognozaDlugu
		/// </summary>
		/// <param name="dokument"></param>
		public PrognozaDlugu(Dokument dokument) : base(dokument, dokument.ID, new DBPrognozaDluguNaglowek(), false)
		{
			// Builds the detail table first; the handler and AutoVerify below assume
			// _detailDataTable is already set.
			PobierzPozycje();
			dokument.PrognozaDlugu = this;
			_detailDataTable.RowChanged += _detailDataTable_RowChanged;
			_detailDataTable.AutoVerify = true; //ustawienie wifyfikacji na podstawie stanu właściwości AutoCompute
            _narastajaco = false;
		}
		#endregion

        protected override void UstawTyp()
		{
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(
                                               SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrognozaDlugu");
		}

		/// <summary>
		/// Anuluje każdy pojedyncza  zmiane w Dokumencie
		/// </summary>
		public override void OdrzucZmiany()
		{
			_sourceDataTable.RejectChanges();
			_detailDataTable.RejectChanges();
		}

		/// <summary>
		/// Kasuje dane w wyszczególnieniu prognozy zostawiając definicję wierszy.
		/// </summary>
		/// <remarks>Kasuje dane w wyszczególnieniu prognozy zostawiając definicję wierszy.</remarks>
		public override void KasujDane()
		{
			// Automatic recompute and verification are turned off first so zeroing each row does
			// not set off a recalculation or a verification per row.
			_detailDataTable.AutoCompute = false;
			_detailDataTable.AutoVerify = false;
			
			foreach (DataRow row in _detailDataTable.Rows)
			{
				row.BeginEdit();
				foreach (DataColumn column in _detailDataTable.Columns)
				{
					//Zerowanie wszystkich wykonań i prognoz
					if (column.ColumnName.IndexOf(WYKONANIE) != -1 ||
						column.ColumnName.IndexOf(PROGNOZA) != -1)
						row[column.ColumnName] = 0;
				}

				row.EndEdit();
			}

			// Resets the window to the same defaults as a new forecast: two years of execution
			// before the budget year and three forecast years after it.
			Row[NameFactory.uch_PrognozaDluguNaglowek.RokBazowy] = Dokument.RokBudzetowy;
			Row[NameFactory.uch_PrognozaDluguNaglowek.RokMinimum] = Dokument.RokBudzetowy - 2;
			Row[NameFactory.uch_PrognozaDluguNaglowek.RokMaksimum] = Dokument.RokBudzetowy + 3;
			AutoPrzelczanie = true;
			_detailDataTable.AutoVerify = true;
			Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne] = false;
			Row[NameFactory.uch_PrognozaDluguNaglowek.Opis] = "";
		}

		/// <summary>
		/// Metoda pobierająca pozycje prognozy.
		/// </summary>
		/// <remarks>Metoda pobierająca pozycje prognozy oraz przygotowująca tabele dla wyszczególnień.</remarks>
		public void PobierzPozycje()
		{
            // Replaces the table on every call, so a handler attached to the old table no longer
            // fires for the new one.
            _detailDataTable = new ComputableDataTable();
            _detailDataTable.AutoCompute = true;
		    if (IsNew)
			{
            //inicjujemy ustawienia prognozy

                Row[NameFactory.uch_PrognozaDluguNaglowek.RokBazowy] = Dokument.RokBudzetowy;
                Row[NameFactory.uch_PrognozaDluguNaglowek.RokMinimum] = Dokument.RokBudzetowy - 2;
                Row[NameFactory.uch_PrognozaDluguNaglowek.RokMaksimum] = Dokument.RokBudzetowy + 3;
                // The years above are written straight into the row instead of through the
                // setters, which would recompute a table that has no columns yet.
                AutoPrzelczanie = true;
                TylkoWymagalne = false;
                
                // When no template exists for the budget year, WzorzecID keeps whatever value the
                // row already holds.
                object wzorzecId =(new DBPrognozaDluguWzorzec()).PodajWzorzecNaRok(Dokument.RokBudzetowy);
                {
                    if (wzorzecId != null)
                    {
                        WzorzecID = (Guid)wzorzecId;
                    }
                
                }

			}
			//pobieramy i wypełniamy całą tabelę
			_detailDataTable.ComputedColumns = NumericColumns;
            _detailDataTable.FormulaColumn = NameFactory.uch_ProgDlWzorzecPozycja.Formula;
			_detailDataTable.VariableColumn = NameFactory.uch_ProgDlWzorzecPozycja.Pozycja;
			// Maps the key parts of column names to formula columns, so Wykonanie columns use the
			// execution formula and Prognoza columns the forecast formula.
			_detailDataTable.FormulaOtherColumns.Add(WYKONANIE, NameFactory.uch_ProgDlWzorzecPozycja.FormulaWykonania);
			_detailDataTable.FormulaOtherColumns.Add(PROGNOZA, NameFactory.uch_ProgDlWzorzecPozycja.FormulaPrognozy);
            
            //* Parametry dla obliczenia
			((DBPrognozaDluguNaglowek)dbWrapper).PodajTablePozycjiDlaNaglowka(ID,WzorzecID,_detailDataTable);

			//pobieramy przełącznik tylkoWymagalne
			TylkoWymagalne = (bool)Row[NameFactory.uch_PrognozaDluguNaglowek.TylkoWymagalne];

			_detailDataTable.IsRowComputedColumnName = NameFactory.uch_ProgDlWzorzecPozycja.Wyliczany;
            _detailDataTable.IsVerifiedColumnName = NameFactory.uch_ProgDlWzorzecPozycja.Weryfikowany;
            _detailDataTable.RowSpecialReadOnlyColumnName = NameFactory.uch_ProgDlWzorzecPozycja.TylkoOdczyt;
            _detailDataTable.RowSpecialRequireColumnName = NameFactory.uch_ProgDlWzorzecPozycja.Wymagane;
			//wywołujemy przeliczenie nowych wierszy
			if (AutoPrzelczanie)
			{
				// Events are suspended while the first recompute runs, so RowChanged handling and
				// online verification do not fire for every row as it is filled.
				_detailDataTable.SuspendEvents();
				_detailDataTable.AutoCompute = true; 
				_detailDataTable.Recompute();
				_detailDataTable.ResumeEvents();
			}
		}

        /// <summary>
		/// Przelicza całą prognozę
        /// </summary>
        public void Przelicz()
        {
            this._detailDataTable.Recompute();
        }

		/// <summary>
		/// Zapisuje dane nagłówka
		/// </summary>
		/// <returns></returns>
        public bool ZapiszDaneBase()
		{
			return base.ZapiszDane();
		}

		#region Methods - Public - ZapiszDane

		/// <summary>
		/// Zapisuje prognozę i jej wiersze
		/// </summary>
		/// <returns>true, jeśli zapis przebiegł pomyślnie, false jeśli nie.</returns>
		/// <remarks>
        /// <para>
	    /// Działanie metody zależy od tego, czy obiekt jest zapisywany w trybie projektowania,
        /// czy roboczym. Metoda wykona odpowiednie operacje zależnie od tego.
        ///  </para>
        /// </remarks>
		public override bool ZapiszDane()
		{
		    _detailDataTable.SuspendEvents();
			DBPrognozaDluguNaglowek dbp = new DBPrognozaDluguNaglowek();
			// A header that is Modified in memory but has no record in the database is stored
			// through a new object built for the same document.
			if (Row.RowState == DataRowState.Modified && !dbp.SprawdzCzyIstniejeDokument(ID))
			{
                //tworzymy nowy dokument
                PrognozaDlugu elem = new PrognozaDlugu(Dokument);
                // ItemArray returns a copy, so the values are assigned to elem.Row as a whole.
                elem.Row.ItemArray = Row.ItemArray;
                elem.ZapiszDaneBase();
                Dokument.PrognozaDlugu = this;

			}
			else
			{
				//zapisujemy obecny
				try
				{
					base.ZapiszDane();
				}
				catch ( Exception ex)
				{
					throw ex;
				}
			}

			//zapsujemy pozycje
			    DBPrognozaDluguPozycja dbPozycja = new DBPrognozaDluguPozycja();
                // Rows are saved on both branches, after the header, so the header record exists
                // before its rows are written.
                dbPozycja.UpdateTable(_detailDataTable);
			_detailDataTable.ResumeEvents();
			
			return true;
			
		}
		#endregion

		/// <summary>
		/// Nie przypisuje wartości domyślnych.
		/// </summary>
		protected override void UstawWartosciDomyslne()
		{
		}

		#region Event Handlers

		private void _detailDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
            // Detaches the handler while DBNull cells are set to 0, because those writes would
            // raise RowChanged again and recurse.
            _detailDataTable.RowChanged -= _detailDataTable_RowChanged;
			foreach (DataColumn col in e.Row.Table.Columns)
			{
				object value = e.Row[col.ColumnName];
				//jeżeli jest to komórka prognozy lub wykonania
				if (col.ColumnName.StartsWith("pdl_Prognoza") || col.ColumnName.StartsWith("pdl_Wykonanie"))
				{
					//jeżeli wartość jest DBNull
					if (value == DBNull.Value)
					{
						//ustaw ją na 0
						e.Row[col.ColumnName] = 0;
					}
				}
			}
            _detailDataTable.RowChanged += _detailDataTable_RowChanged;
			//wykonywana jest natychmiastowa weryfikacja online na wyszczególnieniu
			if (Dokument.WeryfikatorZaladowany && Dokument.Weryfikator.WeryfikacjaOnline && e.Action == DataRowAction.Change)
			{
                // Verification runs only for Change actions, so adding or deleting a row does not
                // start it.
                Dokument.Weryfikator.BeginWeryfikujDlaTabeli((DataTable)sender);
			}
		}

		#endregion

		#region Serializacja/Deserializacja xml’a
		/// <summary>
		/// Zapisuje obiekt do pliku xml
		/// </summary>
		/// <param name="xml">Plik XML</param>
		public override void PobierzXml(System.Xml.XmlWriter xml)
		{
            xml.WriteStartElement(SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Typ).Kod.ToString());
			xml.WriteElementString("AutoPrzeliczanie", AutoPrzelczanie.ToString());
			xml.WriteElementString("TylkoWymagalne", TylkoWymagalne.ToString());
            xml.WriteElementString("RokBazowy", RokBazowy.ToString());
            xml.WriteElementString("RokMaksimum", RokMaksimum.ToString());
            xml.WriteElementString("RokMinimum", RokMinimum.ToString());
            xml.WriteElementString("Opis", Opis.ToString());
            xml.WriteElementString("WzorzecID", WzorzecID.ToString());
            
			//serializujemy wierszy tabelki <pozycje>
			DataTableSerializer serializator = new DataTableSerializer(_detailDataTable);
			serializator.TagTableName = "Pozycje";
			
			//ignorujemy wszystkie kolumny nienumeryczne
			foreach (DataColumn col in _detailDataTable.Columns)
			{
				// VisibleColumns is searched as a plain substring, so a column name contained in
				// another visible name counts as visible.
				if (VisibleColumns.IndexOf(col.ColumnName) == -1)
				{
					if (col.ColumnName.IndexOf("Wykonanie") != -1 ||
						col.ColumnName.IndexOf("Prognoza") != -1)
						serializator.AddIgnoredColumn(col.ColumnName);
				}
			}

            // Leaves out the "New" column so it does not show up in the XML.
            serializator.AddIgnoredColumn("New");
            
            //Deklaracja wszystkich zmiennych używanych do serializacji/deserializacji
            string rok = string.Empty;
			int numerKolumny = 0;
			string nowaKolumna = string.Empty;
			
			//tworzymy mapę dla numerycznych kolumn
			foreach(string s in NumericColumns.Split(','))
			{
				//pobieramy numer kolumny
				numerKolumny = Int32.Parse(s.Substring(s.Length - 2, 2));
				//tworzymy dla niej nazwę. pi_Mierniki28: pi_Miernik1-> 28+1 = 29; pi_Miernik2 -> 28+2 = 30; pi_Miernik10 -> 28+10 = 38
				if (s.IndexOf("Wykonanie") == -1)
					nowaKolumna = s.Substring(0, s.Length - 2) + (numerKolumny + RokBazowy);
                //tworzymy dla wykonań pi_Wykonanie28: pi_Wykonanie1-> 28-1 = 27; pi_Wykonanie2 -> 28-2 = 26; pi_Wykonanie15 -> 28-15= 13
				else
					nowaKolumna = s.Substring(0, s.Length - 2) + (RokBazowy-numerKolumny);

                serializator.AddColumnNameMapping(s, nowaKolumna);
			}
			//serializujemy tabelę w trybie płaskim
			serializator.FlatSerialize(xml);
			
			xml.WriteEndElement();
		}
		#endregion

		#region Deserializacja xml’a
		/// <summary>
		/// Wczytuje obiekt z pliku xml.
		/// </summary>
		/// <param name="xml">Plik XML</param>
		public override void WczytajZXml(System.Xml.XmlReader xml)
		{
            // Only the row contents are cleared; the columns stay, and header values are replaced
            // only by the elements that appear in the XML.
            _detailDataTable.Clear();
			ID = Dokument.ID;
			while (xml.Read())
			{
                
                
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (xml.Name == "AutoPrzeliczanie")
                    {
                        AutoPrzelczanie = bool.Parse(xml.ReadString());
                    }
                    if (xml.Name == "TylkoWymagalne")
                    {
                        TylkoWymagalne = bool.Parse(xml.ReadString());
                    }
                    if (xml.Name == "RokBazowy")
                    {
                        // The year properties are set as their elements come, each setter
                        // rebuilding the computed columns; the mapping for Tabela below uses the
                        // years read so far, so the year elements have to come before it.
                        RokBazowy = int.Parse(xml.ReadString());
                    }
                    if (xml.Name == "RokMaksimum")
                    {
                        RokMaksimum = int.Parse(xml.ReadString());
                    }
                    if (xml.Name == "RokMinimum")
                    {
                        RokMinimum = int.Parse(xml.ReadString());
                    }
                    if (xml.Name == "Opis")
                    {
                        Opis = xml.ReadString();
                    }
                    if (xml.Name == "WzorzecID")
                    {
                        WzorzecID = new Guid(xml.ReadString());
                    }
                    //deserializujemy tabelę
                    if (xml.Name == "Tabela") 
					{
						//deserializujemy tabelę w trybie płaskim
						DataTableSerializer serializator = new DataTableSerializer();

						string nowaKolumna = String.Empty;
						int numerKolumny = 0;
						string rok = String.Empty;
						//tworzymy mapę dla numerycznych kolumn
						foreach(string s in NumericColumns.Split(','))
						{
							//pobieramy numer kolumny
							numerKolumny = Int32.Parse(s.Substring(s.Length - 2, 2));
							//tworzymy dla niej nazwę. pi_Mierniki28: pi_Miernik1-> 28+1 = 29; pi_Miernik2 -> 28+2 = 30; pi_Miernik10 -> 28+10 = 38
							if (s.IndexOf("Wykonanie") == -1)
								nowaKolumna = s.Substring(0, s.Length - 2) + (numerKolumny + RokBazowy);
                            //tworzymy dla wykonań pi_Wykonanie28: pi_Wykonanie1-> 28-1 = 27; pi_Wykonanie2 -> 28-2 = 26; pi_Wykonanie15 -> 28-15= 13
							else
								nowaKolumna = s.Substring(0, s.Length - 2) + (RokBazowy-numerKolumny);

							// Built the same way as in PobierzXml, so year-based names written
							// there map back to the current relative columns.
							serializator.AddColumnNameMapping(s, nowaKolumna);
						}
						_detailDataTable.SuspendEvents();
						serializator.FlatDeserialize(xml, _detailDataTable);
						_detailDataTable.ResumeEvents();
					}
                }
			}
		}
		#endregion

		#region Eksport/Import

		public override void Eksportuj(XmlWriter xml)
		{
			xml.WriteStartElement("PrognozaDlugu");
			xml.WriteAttributeString("RokOd", RokMinimum.ToString());
			xml.WriteAttributeString("RokDo", RokMaksimum.ToString());
			xml.WriteAttributeString("Opis", Opis);
			//Przeiterowanie po wierszach
			string nazwaKolumnyPozycji;
			foreach (DataRow row in _detailDataTable.Rows)
			{
				xml.WriteStartElement("Wyszczegolnienie");
				xml.WriteAttributeString("Kod", (string)row[NameFactory.uch_ProgDlWzorzecPozycja.Pozycja]);
				xml.WriteAttributeString("Nazwa", (string)row[NameFactory.uch_ProgDlWzorzecPozycja.Wyszczegolnienie]);
				//Wypełnianie pozycji tylko jeżeli jest to wiersz wykonania
				for (int i = RokMinimum; i < RokBazowy; i++)
				{
					nazwaKolumnyPozycji = "pdl_Wykonanie" + (RokBazowy - i).ToString("00");
					// Only cells with a value get a Pozycja element, so the inner DBNull check
					// below is always true at that point.
					if (row[nazwaKolumnyPozycji] != DBNull.Value)
					{
						xml.WriteStartElement("Pozycja");
						xml.WriteElementString("Rok", i.ToString());
						string wartosc = String.Empty;
                        if (row[nazwaKolumnyPozycji] != DBNull.Value)
                            wartosc = XmlConvert.ToString(Math.Round((decimal)row[nazwaKolumnyPozycji], 4));
                        
                        xml.WriteElementString("Wartosc", wartosc);
					    xml.WriteEndElement();
					}

				}
				
				//Wypełnianie pozycji tylko jeżeli jest to wiersz prognozy
				for (int i = RokBazowy; i <= RokMaksimum; i++)
				{
					nazwaKolumnyPozycji = "pdl_Prognoza" + (i - RokBazowy).ToString("00");
					if (row[nazwaKolumnyPozycji] != DBNull.Value)
					{
						xml.WriteStartElement("Pozycja");
						xml.WriteElementString("Rok", i.ToString());
						string wartosc = String.Empty;
                        if (row[nazwaKolumnyPozycji] != DBNull.Value)
                            wartosc = XmlConvert.ToString(Math.Round((decimal)row[nazwaKolumnyPozycji], 4));
                        
						xml.WriteElementString("Wartosc", wartosc);
						xml.WriteEndElement();
					}

				}
				xml.WriteEndElement();
				
			}
			
			xml.WriteEndElement();
		}
		public override void Importuj(XmlReader xml, Logger logger)
		{
			DataRow currentRow = null;
			string nazwaKolumnyPozycji = "";
			int rok = 0;
			//Tworzenie dataView dla szybkiego wyszukiwania
			DataView view = new DataView(_detailDataTable);
			view.Sort = NameFactory.uch_ProgDlWzorzecPozycja.Pozycja;
			// Automatic recompute stays off after import, so imported values are kept until a
			// recompute is called explicitly.
			_detailDataTable.AutoCompute = false;
			while (xml.Read())
			{
				if (xml.Name == "PrognozaDlugu" && xml.NodeType == XmlNodeType.Element)
				{
					// Setting the range rebuilds the computed columns; RokBazowy is not read from
					// the file, so the current base year is kept.
					RokMinimum = XmlConvert.ToInt32(xml.GetAttribute("RokOd"));
					RokMaksimum = XmlConvert.ToInt32(xml.GetAttribute("RokDo"));
					Opis = xml.GetAttribute("Opis");
				}
				
				//Wyszukujemy wiersz z danego wyszczególnienia prognozy
				if (xml.Name == "Wyszczegolnienie" && xml.NodeType == XmlNodeType.Element)
				{
					// Rows are matched on Pozycja through the sorted view; an unknown Kod sets
					// currentRow to null, and the values under it are ignored.
					DataRowView[] rowView = view.FindRows(xml.GetAttribute("Kod"));
					if (rowView.Length != 0)
						currentRow = rowView[0].Row;
					else
						currentRow = null;
				}

				//odczytujemy roki
				if (xml.Name == "Rok" && xml.NodeType == XmlNodeType.Element)
				{
					rok = XmlConvert.ToInt32(xml.ReadString());
					//tworzymy nazwę kolumy
					if (rok < RokBazowy)
						nazwaKolumnyPozycji = "pdl_Wykonanie" + (RokBazowy - rok).ToString("00");
					else
						nazwaKolumnyPozycji = "pdl_Prognoza" + (rok - RokBazowy).ToString("00");
				}
				//Wczytujemy wartość z pliku xml
				if (xml.Name == "Wartosc" && xml.NodeType == XmlNodeType.Element
					&& currentRow != null)
				{
					string sValue = xml.ReadString();
					// An empty Wartosc is stored as DBNull, matching the empty string export
					// writes when there is no value.
					if (sValue == String.Empty)
						currentRow[nazwaKolumnyPozycji] = DBNull.Value;
					else
						currentRow[nazwaKolumnyPozycji] = XmlConvert.ToDecimal(sValue);
				}

			}
		}
		
		#endregion
	}
}
