/*
 * Abstract base for list objects that hold a DataTable loaded through dbWrapper with the list's
 * parameter collection, expose it through one read-only DataView, and track selection in two
 * independent ways: a list of highlighted row IDs (SelectedRowsGuid) and a boolean WybierzWiersz
 * checkbox column that exists only when RodzajListy is wyborJeden or wyborWielokrotny. Assigning
 * Tabela or refreshing adds that column through UstawSelectora; OdswiezDane removes it around the
 * refill and adds it back. DatabaseChanged keeps rows current from change notifications, and
 * UsunZaznaczoneElementy runs the confirm, temporary table, check, delete and drop sequence over
 * the highlighted IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;
using DBWrapper.ACL;
using System.Data;

namespace Model.Common
{
	/// <summary>
	/// Wszystkie listy w programie
	/// </summary>
	public abstract class Lista : AbstractDomainClass, IBindable
	{

		#region Protected Methods

		#region onRodzajListyChanged
		/// <summary>
		/// Fired by the RodzajListy setter after UstawSelectora, so handlers already see the
		/// checkbox column when a choice kind is set.
		/// </summary>
		protected void onRodzajListyChanged()
		{
			if (RodzajListyChanged != null)
				RodzajListyChanged(this, new EventArgs());
		}
		#endregion

		#region onNazwaListyChanged
		/// <summary>
		/// Raised on every NazwaListy assignment, even when the new name equals the old one.
		/// </summary>
		protected void onNazwaListyChanged()
		{
			if (NazwaListyChanged != null)
				NazwaListyChanged(this, new EventArgs());
		}
		#endregion

		#endregion

		#region Public Methods

		#region Dodaj
		public abstract Element Dodaj();
		#endregion

		#region Usun
		/// <summary>
		/// Called once per highlighted ID by UsunZaznaczoneElementyZBazy.
		/// </summary>
		public abstract void Usun(Guid ID);
		#endregion

		#region Edytuj
		/// <summary>
		/// Edytuj() forwards here only when exactly one row ID is selected.
		/// </summary>
		public abstract Element Edytuj(Guid ID);
		#endregion

		#region Count
		/// <summary>
		/// Reports 0 rather than failing while no table has been assigned.
		/// </summary>
		public int Count
		{
			get
			{
				if (Tabela != null)
					return Tabela.Rows.Count;
				return 0;
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Passed unchanged to GetExtendedTable, RefillExtendedTable and FillExtendedItem, so it
		/// determines which rows the list loads; the default constructor starts it as an empty
		/// collection.
		/// </summary>
		protected SimpleParameterCollection _parameters;
		public SimpleParameterCollection parameters
		{
			get
			{
				return _parameters;
			}
			set
			{
				_parameters = value;
			}
		}
		#endregion

		#region NazwaListy
		private string _nazwaListy = string.Empty;
		public string NazwaListy
		{
			get
			{
				return _nazwaListy;
			}
			set
			{
				_nazwaListy = value;
				onNazwaListyChanged();
			}
		}

		#endregion

		#region Tabela
		/// <summary>
		/// The setter dereferences value, so it must not be null. The DataView is built once, on
		/// the first assignment, with delete, edit and add all disallowed; later assignments only
		/// repoint that same view at the new table, so anything holding Widok keeps one view
		/// object.
		/// </summary>
		public DataTable Tabela
		{
			get
			{
				return _sourceDataTable;
			}
			set
			{
				_sourceDataTable = value;
				_sourceDataTable.TableName = "sourceDataTable";
				// Adds the checkbox column before the view is pointed at the table.
				UstawSelectora();

				if (_sourceDataView == null)
				{
					_sourceDataView = new DataView();
					_sourceDataView.AllowDelete = false;
					_sourceDataView.AllowEdit = false;
					_sourceDataView.AllowNew = false;
				}
				_sourceDataView.Table = value;
			}
		}

		#endregion

		#region Widok
		/// <summary>
		/// Null until Tabela has been assigned at least once.
		/// </summary>
		public DataView Widok
		{
			get
			{
				return _sourceDataView;
			}
		}
		#endregion

		#region UseCheckBoxAsSelector
		/// <summary>
		/// True by default; Select() then takes the choice from the checkbox column instead of
		/// SelectedRowGuid, and the single-tick rule in _sourceDataTable_RowChanged applies only
		/// while this is true.
		/// </summary>
		private bool _useCheckBoxAsSelector = true;
		public bool UseCheckBoxAsSelector
		{
			get 
			{
				return _useCheckBoxAsSelector; 
			}
			set 
			{ 
				_useCheckBoxAsSelector = value; 
			}
		}
		#endregion

		#region RodzajListy
		/// <summary>
		/// In edycja mode UstawSelectora adds no checkbox column.
		/// </summary>
		private RodzajListy _rodzajListy = RodzajListy.edycja;
		public RodzajListy RodzajListy
		{
			get
			{
				return _rodzajListy;
			}
			set
			{
				_rodzajListy = value;
				// For a choice kind this dereferences the table, so Tabela must already be set;
				// switching back to edycja leaves an existing column in place.
				UstawSelectora();
				onRodzajListyChanged();
			}
		}
		#endregion

		#region SelectedRow
		/// <summary>
		/// A row is returned only when exactly one ID is selected and the table has a primary key,
		/// which Rows.Find needs; two selected IDs give null, as does an ID with no matching row.
		/// </summary>
		public virtual DataRow SelectedRow
		{
			get
			{
				if (SelectedRowsGuid.Length == 1 && Tabela.PrimaryKey.Length > 0)
					return Tabela.Rows.Find(SelectedRowsGuid[0]);
				else
					return null;
			}
		}
		#endregion

		#region SelectedRows
		/// <summary>
		/// Gives null, not an empty array, when nothing is selected; each ID goes through
		/// Rows.Find, so an ID missing from the table yields a null entry.
		/// </summary>
		public DataRow[] SelectedRows
		{
			get
			{
				if (SelectedRowsGuid.Length == 0)
					return null;

				List<DataRow> rows = new List<DataRow>();
				foreach (Guid g in SelectedRowsGuid)
				{
					rows.Add(Tabela.Rows.Find(g));
				}

				return rows.ToArray();
			}
		}
		#endregion

		#region SelectedRowsGuid
		/// <summary>
		/// Never null; the getter hands out a copy, so the selection changes only through the
		/// setter, which raises the change events.
		/// </summary>
		private List<Guid> _selectedRowsGuid = new List<Guid>();
		public virtual Guid[] SelectedRowsGuid
		{
			get
			{
				return _selectedRowsGuid.ToArray();
			}
			set
			{
				// Replaces the whole selection; assigning null leaves it empty.
				_selectedRowsGuid.Clear();
				
				if (value != null)
				{
					_selectedRowsGuid.AddRange(value);
				}
				
				// Both notifications fire on every assignment, even with identical IDs: first
				// SelectedRowsGuidChanged, then WlasciwosciChanged carrying the SelectedRowsGuid
				// descriptor.
				OnSelectedRowsGuidChanged();
				OnWlasciwosciChanged(new WlasciwosciChangedEventArgs(BindowalneWlasciwosci_SelectedRowsGuid));
			
			}
		}
		#endregion

		#region SelectedRowGuid

		/// <summary>
		/// Reads the ID only for a single selection (null for zero or several); setting null clears
		/// the selection, a value makes it the only selected ID.
		/// </summary>
		public Guid? SelectedRowGuid
		{
			get
			{
				if (SelectedRowsGuid.Length == 1)
					return SelectedRowsGuid[0];
				else
					return null;
			}
			set
			{
				if (value.HasValue)
				{
					SelectedRowsGuid = new Guid[] { value.Value };
				}
				else
				{
					SelectedRowsGuid = null;
				}
			}
		}

		#endregion

		public event EventHandler SelectedRowsGuidChanged;

		public void OnSelectedRowsGuidChanged()
		{
			if (SelectedRowsGuidChanged != null)
				SelectedRowsGuidChanged(this, EventArgs.Empty);
		}

		#region ChosenRow
		/// <summary>
		/// Returns the first ticked row in the view's order; the filter names the checkbox column,
		/// so this works only once UstawSelectora has added it.
		/// </summary>
		public DataRow ChosenRow
		{
			get
			{
				using (DataView view = new DataView(_sourceDataTable))
				{
					view.RowFilter = "WybierzWiersz=true";
					if (view.Count > 0)
						return view[0].Row;
					else
						return null;
				}
			}
		}
		#endregion

		#region ChosenRows
		public object ChosenRows
		{
			get
			{
				return _sourceDataTable.Select("WybierzWiersz=true");
			}
		}
		#endregion

		#region ChosenRowsGuid
		/// <summary>
		/// Collects the first primary key column's value from each ticked row, so the table needs a
		/// primary key.
		/// </summary>
		public object ChosenRowsGuid
		{
			get
			{
				DataRow[] rows = _sourceDataTable.Select("WybierzWiersz=true");
				ArrayList ids = new ArrayList();
				foreach (DataRow row in rows)
					ids.Add(row[_sourceDataTable.PrimaryKey[0].ColumnName]);
				return ids;
			}
		}
		#endregion

		#region ChosenRowGuid
		/// <summary>
		/// Gives DBNull.Value rather than null when nothing is ticked; Select() tests for exactly
		/// that.
		/// </summary>
		public object ChosenRowGuid
		{
			get
			{
				using (DataView view = new DataView(_sourceDataTable))
				{
					view.RowFilter = "WybierzWiersz=true";
					if (view.Count > 0)
						return view[0].Row[_sourceDataTable.PrimaryKey[0].ColumnName];
					else
						return DBNull.Value;
				}
			}
		}
		#endregion

		#region SelectedTable
		/// <summary>
		/// Zwraca tabelę dla której utworzono tę listę
		/// </summary>
		public DataTable SelectedTable
		{
			// Null unless SelectedRow finds a single selected row.
			get
			{
				if (SelectedRow != null && SelectedRow.Table != null)
					return SelectedRow.Table;
				else
					return null;
			}
		}
		#endregion

		#region EnableEditing
		/// <summary>
		/// Default true; subclasses override to turn editing off.
		/// </summary>
		public virtual bool EnableEditing
		{
			get { return true; }
		}

		#endregion

		#region EnableDeleting
		public virtual bool EnableDeleting
		{
			get { return true; }
		}
		#endregion

		#region Konstruktory

		/// <summary>
		/// The other two constructors chain here first, so the parameter collection and binding
		/// descriptor exist before they store their ACL values.
		/// </summary>
		public Lista()
		{
			_parameters = new SimpleParameterCollection();
			InicjujBindowalneWlasciwosci();
		}

		public Lista(AclDomain aclDomain) : this()
		{
			PrawaDomain = aclDomain;
		}

		public Lista(AclVerb dodawanieVerb, AclVerb czytanieVerb, AclVerb edytowanieVerb, AclVerb usuwanieVerb)
			: this()
		{
			DodawanieVerb = dodawanieVerb;
			CzytanieVerb = czytanieVerb;
			EdytowanieVerb = edytowanieVerb;
			UsuwanieVerb = usuwanieVerb;
		}

		#endregion

		#region PobierzDane
		/// <summary>
		/// Goes through the Tabela setter, so the new table gets the checkbox column and the view
		/// is repointed.
		/// </summary>
		public virtual void PobierzDane()
		{
			try
			{
				Tabela = dbWrapper.GetExtendedTable(_parameters);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		#endregion

		#region PobierzDane(object param)
		public virtual void PobierzDane(object param)
		{
			if (param != null) return;
			Tabela = dbWrapper.GetExtendedTable(_parameters);
		}
		#endregion

		#region OdswiezDane
		public override void OdswiezDane()
		{
			// The refill happens only when RozpocznijOdswiezanieDanych returns true.
			if (RozpocznijOdswiezanieDanych())
			{
				// Removing the column before the refill and adding it back afterwards resets every
				// tick to false and raises SelectorHasBeenRefreshed, so ticks do not survive a
				// refresh.
				UsunSelectora();
				dbWrapper.RefillExtendedTable(_parameters, _sourceDataTable);
				UstawSelectora();
			}
		}
		#endregion

		#region DatabaseChanged
		/// <summary>
		/// Obsługa zdarzenia, informującego o tym, że coś się zmieniło w bierzącej wersji bazy.
		/// Dzięki temu zdarzeniu można utrzymywać dane w obiektach aktualnych, bez odpytywania bazy.
		/// </summary>		
		public virtual void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
		{
			if (e.Type == DomainObjectChangedEventArgs.ActionType.deleted)
			{
				DataRow row = _sourceDataTable.Rows.Find(e.ID);
				if (row != null)
				{
					// Delete detaches a newly added row at once; for any other row it only marks
					// it deleted, and AcceptChanges then drops it from the table.
					row.Delete();
					if (row.RowState != DataRowState.Detached)
						row.AcceptChanges();
					Model.Administracja.EventLog.Instance.LogEvent("Usunięto element z listy: " + this.ToString());
				}
			}
			else
			{
				// For other actions the wrapper loads that one item into the table; if it is
				// present it becomes the sole selection, which raises both selection events.
				dbWrapper.FillExtendedItem(_parameters, e.ID, _sourceDataTable);
				if (_sourceDataTable.Rows.Find(e.ID) != null)
					this.SelectedRowsGuid = new Guid[] { e.ID };
			}
		}
		#endregion
		#endregion

		#region Select

		#region Select()
		/// <summary>
		/// Metoda, która przekazuje zaznaczoną w liście pozycję w tradycyjnych oknach WF.
		/// Metoda generuje zdarzenie AfterSelected.
		/// </summary>
		public bool Select()
		{
			// Example: three highlighted rows with checkboxes off give a null SelectedRowGuid, so
			// the dialog is shown and false returned.
			if (UseCheckBoxAsSelector)
			{
				if (ChosenRowGuid != null && ChosenRowGuid != DBNull.Value)
				{
					if (AfterSelected != null)
						AfterSelected(this, new EventArgs());
					return true;
				}
				else
				{
					onDomainDialog("Musisz wybrać wiersze", DomainDialog.MessageType.information);
					return false;
				}
			}
			else
			{
				if (SelectedRowGuid != null)
				{
					if (AfterSelected != null)
						AfterSelected(this, new EventArgs());
					return true;
				}
				else
				{
					onDomainDialog("Musisz wybrać wiersze", DomainDialog.MessageType.information);
					return false;
				}
			}
		}

		public event EventHandler AfterSelected;



		#endregion
		#endregion
		#region UsunZaznaczoneElementy
		/// <summary>
		/// Returns false when the user answers No, the check refuses or the deletion reports
		/// failure; true otherwise.
		/// </summary>
		public virtual bool UsunZaznaczoneElementy()
		{
			if (_selectedRowsGuid == null)
				return true;
    
                DomainDialogEventArgs e = new DomainDialogEventArgs();
                e.DomainDialog.Caption = "Potwierdzenie operacji";
                e.DomainDialog.DialogInput = DomainDialog.PossibleInput.YesNo;
                // Yes is preset, so a dialog handler that leaves the result unchanged lets the
                // deletion proceed.
                e.DomainDialog.DialogResult = DomainDialog.Result.Yes;
                e.DomainDialog.Message = " Czy na pewno chcesz usunąć wybrane elementy?";
                onDomainDialog(this, e);
                
			bool usunieto = true;
			
			if (e.DomainDialog.DialogResult == DomainDialog.Result.Yes)				
			{
				// Created before the check and deletion and dropped in finally, so it exists for
				// both steps, including when they throw.
				PobierzZaznaczoneElementyDoTabeliTymczasowej();
				
				try
				{
					
					if (CzyMoznaUsunacZaznaczoneElementy() == false)
					{
						onDomainDialog("Usunięcie wybranych elementów nie powiodło się", DomainDialog.MessageType.information);
						usunieto = false;
					}
					else if (UsunZaznaczoneElementyZBazy())
					{
						onDomainDialog("Usunięcie wybranych elementów zakończylo sie powodzeniem", DomainDialog.MessageType.information);
					}
					else
					{
						usunieto = false;
					}
				}
				catch (Exception exc)
				{
					throw exc;
				}
				finally
				{
					UsunTabeleTymaczasowa();
				}
			}
			else
				return false;
			return usunieto;
		}
		/// <summary>
		/// Usuwa zaznaczone elementy, każdy metodą Usun listy.
		/// </summary>
		protected virtual bool UsunZaznaczoneElementyZBazy()
		{
			// Loops over a copied array, so Usun may change the selection without disturbing the
			// loop; this base version always reports success.
			foreach (Guid id in SelectedRowsGuid)
				Usun(id);
			return true;
		}

		/// <summary>
		/// Usuwa z bazy wiersze obiektu o podanym ID (GetItem, UpdateTable wrappera listy).
		/// </summary>
		protected void UsunWierszeZBazy(Guid id)
		{
			// Loads every row stored for the ID, marks each deleted, and writes them back in one
			// UpdateTable call.
			DataTable tabela = dbWrapper.GetItem(id);
			foreach (DataRow row in tabela.Rows)
				row.Delete();
			dbWrapper.UpdateTable(tabela);
		}

		private void PobierzZaznaczoneElementyDoTabeliTymczasowej()
		{
			// Creates the table and saves one row per highlighted ID in its ID column.
			DBTemporaryTable tt = new DBTemporaryTable();
			tt.CreateTable();
			DataTable tabela = tt.GetEmptyTable();
			if (_selectedRowsGuid != null)
			{
				foreach (Guid id in _selectedRowsGuid)
				{
					DataRow row = tabela.NewRow();
					row["ID"] = id;
					tabela.Rows.Add(row);
				}
			}
			tt.UpdateTable(tabela);
		}


		private void UsunTabeleTymaczasowa()
		{
			DBTemporaryTable tt = new DBTemporaryTable();
			tt.DropTable();
		}

		/// <summary>
		/// Default allows every deletion; override to refuse, which makes UsunZaznaczoneElementy
		/// show a failure message and return false.
		/// </summary>
		protected virtual bool CzyMoznaUsunacZaznaczoneElementy()
		{
			return true;
		}
		#endregion

		#region Edytuj
		public virtual Element Edytuj()
		{
			if (SelectedRowGuid.HasValue)
			{
				return Edytuj(SelectedRowGuid.Value);
			}
			return null;
		}
		#endregion

		#region Dispose

		public virtual void Dispose()
		{ }
		#endregion

		#region OznaczWszystkie

		/// <summary>
		/// Lifts the view's edit ban only for the loop and restores the previous flag; only rows
		/// visible through Widok's current filter are changed, and the checkbox column must exist.
		/// </summary>
		public void OznaczWszystkie(bool zaznacz)
		{
			bool edit = _sourceDataView.AllowEdit; 
			_sourceDataView.AllowEdit = true;
			foreach (DataRowView row in _sourceDataView)
			{
				row["WybierzWiersz"] = zaznacz;
			}
			_sourceDataView.AllowEdit = edit;
		}
		#endregion

		#region Private Methods

		#region UstawSelectora
		protected void UstawSelectora()
		{
			// Acts only for choice kinds and only when the column is missing, so repeated calls
			// never add a second column or a second RowChanged handler.
			if (_rodzajListy == RodzajListy.wyborJeden || _rodzajListy == RodzajListy.wyborWielokrotny)
			{
				if (_sourceDataTable.Columns.Contains("WybierzWiersz") == false)
				{
					_sourceDataTable.Columns.Add("WybierzWiersz", typeof(bool));
					_sourceDataTable.RowChanged += new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
					// Starts every row of this table unticked (false, not DBNull); the view may still
					// show the previous table, or none yet.
					foreach (DataRow wiersz in _sourceDataTable.Select())
						wiersz["WybierzWiersz"] = false;
					onSelectorHasBeenRefreshed();
				}
			}
		}
		#endregion

		#region UsunSelectora
		/// <summary>
		/// No-op when the column is absent; the handler is unhooked together with the column.
		/// </summary>
		protected void UsunSelectora()
		{
			if (_sourceDataTable.Columns.Contains("WybierzWiersz"))
			{
				_sourceDataTable.Columns.Remove("WybierzWiersz");
				_sourceDataTable.RowChanged -= new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
			}
		}
		#endregion

		#endregion

		#region SelectorHasBeenRefreshed

		public event EventHandler SelectorHasBeenRefreshed;

		protected void onSelectorHasBeenRefreshed()
		{

			if (SelectorHasBeenRefreshed != null)
				SelectorHasBeenRefreshed(this, new EventArgs());
		}

		/// <summary>
		/// Last ticked row in single-choice checkbox mode, remembered so the handler can untick it
		/// when another row is ticked.
		/// </summary>
		private DataRow _lastSelectedRow;

		/// <summary>
		/// Keeps at most one tick: tick A and _lastSelectedRow becomes A; tick B and A is set back
		/// to false, then _lastSelectedRow becomes B.
		/// </summary>
		void _sourceDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (UseCheckBoxAsSelector && RodzajListy == RodzajListy.wyborJeden)
				if (e.Row["WybierzWiersz"] != DBNull.Value && (bool)e.Row["WybierzWiersz"])
				{
					// Skips the same row and rows already deleted or detached.
					if (_lastSelectedRow != null && _lastSelectedRow != e.Row && _lastSelectedRow.RowState != DataRowState.Deleted &&
						_lastSelectedRow.RowState != DataRowState.Detached)
					{
						// The handler unhooks itself while unticking the old row so that edit does
						// not re-enter it.
						_sourceDataTable.RowChanged -= new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
						_lastSelectedRow.BeginEdit();
						_lastSelectedRow["WybierzWiersz"] = false;
						_lastSelectedRow.EndEdit();
						_sourceDataTable.RowChanged += new DataRowChangeEventHandler(_sourceDataTable_RowChanged);
					}
					_lastSelectedRow = e.Row;
				}
		}

		public event EventHandler RodzajListyChanged;
		public event EventHandler NazwaListyChanged;

		#endregion

		#region Logger

		/// <summary>
		/// Hands the new logger to OnObiektWystrzelony before returning it to the caller.
		/// </summary>
		public Logger UruchomLoggera()
		{
			Logger logger = new Logger();
			OnObiektWystrzelony(logger);
			return logger;
		}

		#endregion

		#region bindowanie
		public event WlasciwosciChangedEventHandler WlasciwosciChanged;

		protected virtual void OnWlasciwosciChanged(WlasciwosciChangedEventArgs args)
		{
			if (WlasciwosciChanged != null)
				WlasciwosciChanged(this, args);
		}
		/// <summary>
		/// Descriptor for SelectedRowsGuid, created by InicjujBindowalneWlasciwosci from the
		/// constructor; PobierzWlasciwosc and UstawWlasciwosc match against it with Equals.
		/// </summary>
		public BindowalnaWlasciwosc BindowalneWlasciwosci_SelectedRowsGuid;

		public virtual void InicjujBindowalneWlasciwosci()
		{
			BindowalneWlasciwosci_SelectedRowsGuid = new BindowalnaWlasciwosc("SelectedRowsGuid");
		}

		/// <summary>
		/// Only this descriptor is known here; any other throws ArgumentOutOfRangeException naming
		/// the property, so subclasses override to add more.
		/// </summary>
		public virtual object PobierzWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc)
		{
			if (bindowalnaWlasciwosc.Equals(BindowalneWlasciwosci_SelectedRowsGuid))
			{
				return SelectedRowsGuid;
			}
			else
			{
				throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
			}
		}

		public virtual void UstawWlasciwosc(BindowalnaWlasciwosc bindowalnaWlasciwosc, object wartosc)
		{
			if (bindowalnaWlasciwosc.Equals(BindowalneWlasciwosci_SelectedRowsGuid))
			{
				// The value must be a Guid[] or null (null clears the selection); anything else
				// fails the cast.
				SelectedRowsGuid = (Guid[])wartosc;
			}
			else
			{
				throw new ArgumentOutOfRangeException(string.Format("Nie istnieje właściwość o nazwie '{0}'.", bindowalnaWlasciwosc.NazwaWlasciwosci));
			}
		}

		#endregion
	}
}
