/*
 * Keeps the dictionary statuses recorded for one object in a DataTable and enforces which of them
 * may be checked or unchecked. Row edits made while the table's RowChanged handler is attached go
 * through validation against a parallel mirror table of lock flags, access rights and the
 * CechaChanging event. A refused edit is reverted; an accepted one stamps user and date,
 * recomputes the locks and raises CechaChanged, and also AktualnaCechaChanged when the highest
 * checked status moves. A forcing flag lets the automatic and attribute-driven setters bypass the
 * refusal step. Callers edit rows through Cechy or the Ustaw/Zaznacz/Odznacz methods, persist with
 * ZapiszCechy, and query attribute bits through the Sprawdz methods.
 */
using System;
using System.Data;
using DBWrapper;
using DBWrapper.ACL;
using DBWrapper.Administracja;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{

	public class CechaManager
	{
		DBCechaManager _dbCechaManager;
		DataTable _cechyDT;
        /// <summary>
        /// Dictionary date passed to the DB manager and to SlownikHelper lookups; the setter only
        /// updates this field, so the DB manager and the already-loaded rows keep the date given at
        /// construction.
        /// </summary>
        DateTime _dataSlownika;
		Guid _metaSlownik;
		Guid _obiektID;

		string _uzytkownik;
		Guid _userID;

		public event EventHandler AktualnaCechaChanged;
		public event ZmianaCechyRejectedEventHandler ZmianaCechyRejected;
		public event CechaChangingEventHandler CechaChanging;
		public event CechaChangedEventHandler CechaChanged;

		/// <summary>
		/// Date of construction, used as the default setting date stamped on rows that get checked.
		/// </summary>
		DateTime _aktualnaData;
		/// <summary>
		/// Mirror with one row per status row loaded at construction, keyed by ID: the last
		/// accepted Zaznacz and Uwaga (used to revert refused edits), the computed lock flag with
		/// its reason, and whether an edit was ever accepted for the row.
		/// </summary>
		DataTable _readOnlyRowsDT;
		/// <summary>
		/// Sorted by ID so FindRows can locate a mirror row; every lookup takes element [0], so
		/// each status row needs a mirror row with the same ID.
		/// </summary>
		DataView _readOnlyRowsDV;
		/// <summary>
		/// Last known current status, compared after each handled change to decide whether
		/// AktualnaCechaChanged fires.
		/// </summary>
		Guid _aktualnaCecha;
		/// <summary>
		/// View sorted by Kolejnosc and exposed through Cechy; edits made through it raise
		/// RowChanged on the underlying table.
		/// </summary>
		DataView _cechyDV;
		Model.Common.Element _element;
		/// <summary>
		/// While true, synchRows accepts an edit even if the row is locked, the user lacks the
		/// right, or a CechaChanging subscriber cancelled.
		/// </summary>
		bool _wymusUstawienie = false;
        /// <summary>
        /// Uses today's date as the dictionary date.
        /// </summary>
        public CechaManager(Guid objektID, SlownikHelper.Kod kodSlownika)
            : this(objektID, kodSlownika, DateTime.Today)
		{
		}

        /// <summary>
        /// The dictionary date comes from the element; Element is assigned only after the chained
        /// constructor finishes, so changes made during construction do not notify the element.
        /// </summary>
        public CechaManager(Model.Common.Element element, SlownikHelper.Kod kodSlownika)
            : this(element.ID, kodSlownika, element.StanSlownikaNaDzien)
		{
			Element = element;
		}

        public CechaManager(Guid obiektID, SlownikHelper.Kod kodSlownika, DateTime dataSlownika)
		{
			// The logged-in ACL user is cast to AclDbElement; its name and id are stamped on each
			// row that gets checked.
			_uzytkownik = ((AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Name;
			_userID = ((AclDbElement)DBWrapper.ACL.Manager.Acl.LoggedUser).Id;
			_aktualnaData = DateTime.Today;
			_obiektID = obiektID;
            _dataSlownika = dataSlownika;
            _dbCechaManager = new DBCechaManager(_dataSlownika);
			_metaSlownik = SlownikHelper.GetInstance().PodajGiudDlaMetaslownika(kodSlownika);
			_cechyDT = _dbCechaManager.PodajCechyDlaObiektu(_obiektID, _metaSlownik);
			_cechyDV = new DataView(_cechyDT);
			_cechyDV.Sort = NameFactory.ad_Slownik.Kolejnosc;
			// Subscribed before ustawPierwszy so that automatic first-status checks pass through
			// the handler and receive user and date stamps.
			_cechyDT.RowChanged += _cechyDT_RowChanged;
			_obiektID = obiektID;
			// The mirror must exist before ustawPierwszy and ustawReadOnly, because the handler
			// and the lock computation look rows up in it.
			_readOnlyRowsDT = _makeReadOnlyRowsDT();
			_readOnlyRowsDV = new DataView(_readOnlyRowsDT);
			_readOnlyRowsDV.Sort = NameFactory.ad_BitowaCechaRealizacja.ID;
			// Cached before ustawPierwszy, so if that call checks a higher status,
			// AktualnaCechaChanged is raised while still constructing, before any outside
			// subscriber can attach.
			_aktualnaCecha = AktualnyCecha;
			ustawPierwszy();
			// When ustawPierwszy changed a row the handler already recomputed locks; when nothing
			// changed, this is the only computation.
			ustawReadOnly();
		}

		public DataView Cechy
		{
			get
			{
				return _cechyDV;
			}
		}
        public DateTime DataSlownika
        {
            get
            {
                return _dataSlownika;
            }
            set
            {
                _dataSlownika = value;
            }
        }
		/// <summary>
		/// Returns 0 when no status is checked, otherwise the Atrybut of the current status read
		/// from the dictionary at DataSlownika.
		/// </summary>
		public long AtrybutAktualnejCechy
		{
			get
			{
				Guid cecha = AktualnyCecha;
				if (cecha == Guid.Empty)
					return 0;
                return SlownikHelper.GetInstance(DataSlownika).PodajAtrybutPozycjiSlownika(cecha);
			}
		}
		/// <summary>
		/// The current status is the checked row with the highest Kolejnosc: with rows at Kolejnosc
		/// 1, 2 and 3 where 1 and 2 are checked, it is the status of row 2. Returns Guid.Empty when
		/// nothing is checked or the Cecha_slo_ID cell cannot be cast to Guid.
		/// </summary>
		public Guid AktualnyCecha
		{
			get 
			{
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = "Zaznacz = true";
				dv.Sort = NameFactory.ad_Slownik.Kolejnosc + " DESC";
				if (dv.Count > 0)
                {
                    try
                    {
                        return (Guid)dv[0][NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID];
                    }
                    catch (Exception)
                    {
                        return Guid.Empty;
                    }
                }

				return Guid.Empty;
			}
		}
		/// <summary>
		/// Same ordering as AktualnyCecha but skips rows carrying the current status, so with rows
		/// 1 and 2 checked it returns the status of row 1; Guid.Empty when no other checked status
		/// exists.
		/// </summary>
		public Guid PoprzedniaCecha
		{
			get
			{
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = "Zaznacz = true AND " + NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID + "<> '" + AktualnyCecha + "'";
				dv.Sort = NameFactory.ad_Slownik.Kolejnosc + " DESC";
				if (dv.Count > 0)
                {
                    try
                    {
                        return (Guid)dv[0][NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID];
                    }
                    catch (Exception)
                    {
                        return Guid.Empty;
                    }
                }

				return Guid.Empty;
			}
		}

		public Model.Common.Element Element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}

		/// <summary>
		/// Errors from the database write are written to the console and passed on to the caller.
		/// </summary>
		public void ZapiszCechy()
		{
			try
			{
                _dbCechaManager.UpdateTable(_cechyDT);
			}
			catch (Exception e)
			{
				Console.Write(e);
				throw;
			}
		}

		/// <summary>
		/// These three raisers notify event subscribers first and then the owning element, if any;
		/// the element is notified even when no one subscribes.
		/// </summary>
		private void onZmianaCechyRejected(string reason)
		{
			if (ZmianaCechyRejected != null)
				ZmianaCechyRejected(this, new ZmianaCechyRejectedEventArgs(reason));
			if (_element != null)
				_element.onPropertyChanged();
		}
		private void onAktualnaCechaChanged()
		{
			if (AktualnaCechaChanged != null)
				AktualnaCechaChanged(this, new EventArgs());
			if (_element != null)
				_element.onPropertyChanged();
		}
		/// <summary>
		/// Returns the args so the handler can read back RejectChange and RejectionReason set by
		/// subscribers.
		/// </summary>
		private CechaChangedEventArgs onCechaChanged(bool zaznaczanie, Guid cechaUstawiana)
		{
			CechaChangedEventArgs e = new CechaChangedEventArgs(zaznaczanie, cechaUstawiana);

			if (CechaChanged != null)
				CechaChanged(this, e);
			if (_element != null)
				_element.onPropertyChanged();
			return e;
		}

		/// <summary>
		/// Copies ID, Uwaga and Zaznacz of each loaded row, starting every row unlocked and
		/// unchanged, with ID as primary key.
		/// </summary>
		private DataTable _makeReadOnlyRowsDT()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("readOnly", Type.GetType("System.Boolean"));
			dt.Columns.Add("changed", Type.GetType("System.Boolean"));
			dt.Columns.Add("Zaznacz", Type.GetType("System.Boolean"));
			dt.Columns.Add(NameFactory.ad_BitowaCechaRealizacja.ID, Type.GetType("System.Guid"));
			dt.Columns.Add(NameFactory.ad_BitowaCechaRealizacja.Uwaga, Type.GetType("System.String"));
			dt.Columns.Add("reason", Type.GetType("System.String"));
			foreach (DataRow dr in _cechyDT.Rows)
			{
				DataRow ndr = dt.NewRow();
				ndr[NameFactory.ad_BitowaCechaRealizacja.ID] = dr[NameFactory.ad_BitowaCechaRealizacja.ID];
				ndr[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = dr[NameFactory.ad_BitowaCechaRealizacja.Uwaga];
				ndr["Zaznacz"] = dr["Zaznacz"];
				ndr["readOnly"] = false;
				ndr["changed"] = false;
				dt.Rows.Add(ndr);
			}
			dt.PrimaryKey = new DataColumn[] { dt.Columns[NameFactory.ad_BitowaCechaRealizacja.ID] };
			return dt;
		}

		/// <summary>
		/// Decides whether an edit just made to dr stands. Unless forcing is on, it restores dr
		/// from its mirror and returns false when the row is locked, the user lacks the Nadawanie
		/// right for the status, or a subscriber set Cancel. Otherwise it copies the new Zaznacz
		/// and Uwaga into the mirror, marks it changed and returns true.
		/// </summary>
		private bool synchRows(DataRow dr)
		{
			bool _cancel = false;

			DataRow _dr = _readOnlyRowsDV.FindRows(dr[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
            bool hasAccess = DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Status.Nadawanie, (Guid)dr[NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID]);
			// Raised only for unlocked statuses the user may set; Irrevocable is true when the
			// row's Atrybut2 has the Nieodwracalna or Ostatni bit, and the third argument is the
			// new checked state.
			if (CechaChanging != null && !(bool)_dr["readOnly"] & hasAccess)
			{
                CechaChangingEventArgs cce = new CechaChangingEventArgs((((long)dr[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Nieodwracalna) > 0 || ((long)dr[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Ostatni) > 0), false, (bool)dr["zaznacz"], (Guid)dr[NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID]);
				CechaChanging(this, cce);
				_cancel = cce.Cancel;
			}

			if (_cancel || !hasAccess || (bool)_dr["readOnly"])
			{
				// With forcing on, the refusal is skipped and the edit is accepted below,
				// including one a subscriber cancelled.
				if (_wymusUstawienie == false)
				{
					// Detached so writing the old values back does not re-enter validation.
					_cechyDT.RowChanged -= _cechyDT_RowChanged;
					dr["Zaznacz"] = _dr["Zaznacz"];
					dr[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = _dr[NameFactory.ad_BitowaCechaRealizacja.Uwaga];
					if (!(bool)_dr["changed"])
						_dr.AcceptChanges();

					// A subscriber can only cancel an unlocked, permitted row, so a cancel raises
					// no ZmianaCechyRejected; otherwise the access message and the lock reason are
					// joined on separate lines.
					string s = string.Empty;
					if (!hasAccess)
						s = "Brak uprawnień do ustawienia tego statusu";
					if ((bool)_dr["readOnly"])
						s += (s.Length > 0 ? Environment.NewLine : "") + _dr["reason"].ToString();
					if (!_cancel)
						onZmianaCechyRejected(s);
					_cechyDT.RowChanged += _cechyDT_RowChanged;
					return false;
				}
			}
			_dr["Zaznacz"] = dr["Zaznacz"];
			_dr[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = dr[NameFactory.ad_BitowaCechaRealizacja.Uwaga];
			_dr["changed"] = true;
			return true;

		}

		/// <summary>
		/// Under forcing, checks every unchecked status flagged Pierwszy in Atrybut2 whose row has
		/// nowy set; each edit still runs through the handler, which stamps user and date. The
		/// finally clears forcing even if the handler throws.
		/// </summary>
		private void ustawPierwszy()
		{
			DataView dv = new DataView(_cechyDT);
			dv.RowFilter = "Zaznacz = false";
			_wymusUstawienie = true;
            try
            {
                if (dv.Count > 0)
                {
                    foreach (DataRowView drw in dv)
                    {
                        if (((long)drw.Row[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Pierwszy) > 0 && (bool)drw.Row["nowy"])
                        {
                            drw.Row["Zaznacz"] = true;
                        }
                    }
                }
            }
            finally
            {
                _wymusUstawienie = false;
            }
		}

		/// <summary>
		/// Recomputes every lock from scratch: clears all flags, then walks rows by ascending
		/// Kolejnosc and only ever sets flags, so a lock from any rule stays; when several rules
		/// hit one row, the reason written last wins.
		/// </summary>
		private void ustawReadOnly()
		{
			foreach (DataRow dr in _readOnlyRowsDT.Rows)
				dr["readOnly"] = false;
			DataView dv = new DataView(_cechyDT);
			dv.Sort = NameFactory.ad_Slownik.Kolejnosc;
			foreach (DataRowView drw in dv)
			{
				// A checked Ostatni status locks every row, itself included, and skips the
				// ordering rules for that row.
				if (((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Ostatni) > 0 && (bool)drw["Zaznacz"])
				{
					foreach (DataRowView drw1 in new DataView(_cechyDT))
					{
						DataRow _dr = _readOnlyRowsDV.FindRows(drw1[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
						_dr["readOnly"] = true;
						_dr["reason"] = "status '" + drw[NameFactory.ad_Slownik.Nazwa].ToString() + "' ustawił wszystkie pozostałe statusy na tylko do odczytu";
					}
				}
				else
				{
					// A checked irrevocable status locks only itself.
					if (((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Nieodwracalna) > 0 && (bool)drw["Zaznacz"])
					{
						DataRow _dr = _readOnlyRowsDV.FindRows(drw[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
						_dr["readOnly"] = true;
						_dr["reason"] = "status '" + drw[NameFactory.ad_Slownik.Nazwa].ToString() + "' jest nieodwracalny";
					}
					// A checked Obliczenie or Wykonawcza status locks all rows with lower
					// Kolejnosc: checked at 5, rows 1 to 4 are locked.
					if ((((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Obliczenie) > 0 || ((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Wykonawcza) > 0) && (bool)drw["Zaznacz"])
					{
						DataView dv2 = new DataView(_cechyDT);
						dv2.RowFilter = NameFactory.ad_Slownik.Kolejnosc + "<" + drw[NameFactory.ad_Slownik.Kolejnosc].ToString();
						foreach (DataRowView drw1 in dv2)
						{
							DataRow _dr = _readOnlyRowsDV.FindRows(drw1[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
							_dr["readOnly"] = true;
							_dr["reason"] = "status '" + drw[NameFactory.ad_Slownik.Nazwa].ToString() + "' ustawił ten status na tylko do odczytu";
						}
					}
					else if ((((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Dzienna) > 0 | ((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Odwracalna) > 0) && (bool)drw["Zaznacz"])
					{
						// Otherwise a checked Dzienna or Odwracalna status locks only the nearest
						// lower row: checked at 5 with rows 2 and 4 below, only row 4 is locked.
						DataView dv2 = new DataView(_cechyDT);
						dv2.RowFilter = NameFactory.ad_Slownik.Kolejnosc + "<" + drw[NameFactory.ad_Slownik.Kolejnosc].ToString();
						dv2.Sort = NameFactory.ad_Slownik.Kolejnosc + " DESC";
						if (dv2.Count > 0)
						{
							DataRow _dr = _readOnlyRowsDV.FindRows(dv2[0][NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
							_dr["readOnly"] = true;
							_dr["reason"] = "status '" + drw[NameFactory.ad_Slownik.Nazwa].ToString() + "' ustawił ten status na tylko do odczytu";
						}
					}
					// An unchecked Wykonawcza status stays locked while any lower row is still
					// unchecked.
					if (((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Wykonawcza) > 0 && ! (bool)drw["Zaznacz"])
					{
						DataView dv3 = new DataView(drw.Row.Table);
						dv3.RowFilter = "Zaznacz=false AND " + NameFactory.ad_Slownik.Kolejnosc + " < " + drw[NameFactory.ad_Slownik.Kolejnosc].ToString();
						if (dv3.Count > 0)
						{
							DataRow _dr = _readOnlyRowsDV.FindRows(drw[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
							_dr["readOnly"] = true;
							_dr["reason"] = "Wszystkie poprzednie statusy muszą być zaznaczone.";
						}
					}
					else if (((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Odwracalna) > 0 && ! (bool)drw["Zaznacz"])
					{
						// An unchecked Odwracalna status is locked only when the nearest lower row
						// is unchecked, and the reason names that row.
						DataView dv3 = new DataView(drw.Row.Table);
						dv3.RowFilter = NameFactory.ad_Slownik.Kolejnosc + " < " + drw[NameFactory.ad_Slownik.Kolejnosc].ToString();
						dv3.Sort = NameFactory.ad_Slownik.Kolejnosc + " DESC";
						if (dv3.Count > 0 && !(bool)dv3[0]["Zaznacz"])
						{
							DataRow _dr = _readOnlyRowsDV.FindRows(drw[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
							_dr["readOnly"] = true;
							_dr["reason"] = "status '" + dv3[0][NameFactory.ad_Slownik.Nazwa].ToString() + "' musi być zaznaczony.";
						}

					}
				}
				// A Reczny status is locked whether checked or not, so only forcing setters change
				// it.
				if (((long)drw[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Reczny) > 0)
				{
					DataRow _dr = _readOnlyRowsDV.FindRows(drw[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
					_dr["readOnly"] = true;
					_dr["reason"] = "status '" + drw[NameFactory.ad_Slownik.Nazwa].ToString() + "' nie może być ustawiony ręcznie.";
				}
			}
		}


		/// <summary>
		/// Handles only Change actions; additions, deletions and commits pass through. After
		/// synchRows accepts, it unlocks the audit columns, stamps or clears them with itself
		/// detached, recomputes locks and raises CechaChanged.
		/// </summary>
		void _cechyDT_RowChanged(object sender, DataRowChangeEventArgs e)
		{
            try
            {
                if (e.Action != DataRowAction.Change)
                    return;
                if (!synchRows(e.Row))
                    return;
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.Uzytkownik].ReadOnly = false;
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.User_ID].ReadOnly = false;
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = false;
                // Checking stamps user name and id; an existing setting date is kept, otherwise
                // the construction date is used.
                if ((bool)e.Row["Zaznacz"])
                {
                    _cechyDT.RowChanged -= _cechyDT_RowChanged;
                    try
                    {
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.Uzytkownik] = _uzytkownik;
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.User_ID] = _userID;
                        if (e.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] == DBNull.Value)
                        {
                            e.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = _aktualnaData;
                        }
                        ustawReadOnly();
                    }
                    finally
                    {
                        _cechyDT.RowChanged += _cechyDT_RowChanged;
                    }
                }
                else
                {
                    // Unchecking clears user, id, date and note.
                    _cechyDT.RowChanged -= _cechyDT_RowChanged;
                    try
                    {
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.Uzytkownik] = DBNull.Value;
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.User_ID] = DBNull.Value;
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = DBNull.Value;
                        e.Row[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = DBNull.Value;
                        ustawReadOnly();
                    }
                    finally
                    {
                        _cechyDT.RowChanged += _cechyDT_RowChanged;
                    }
                }
                CechaChangedEventArgs fk = onCechaChanged((bool)e.Row["Zaznacz"], (Guid)e.Row[NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID]);
                // A subscriber veto leaves the row unchecked whichever way the edit went, updates
                // the mirror by hand because the handler is detached, clears the audit fields, and
                // reports RejectionReason.
                if (fk.RejectChange)
                {
                    _cechyDT.RowChanged -= _cechyDT_RowChanged;
                    e.Row["zaznacz"] = false;
                    DataRow _drMirror = _readOnlyRowsDV.FindRows(e.Row[NameFactory.ad_BitowaCechaRealizacja.ID])[0].Row;
                    _drMirror["Zaznacz"] = false;
                    _drMirror[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = DBNull.Value;
                    e.Row[NameFactory.ad_BitowaCechaRealizacja.Uzytkownik] = DBNull.Value;
                    e.Row[NameFactory.ad_BitowaCechaRealizacja.User_ID] = DBNull.Value;
                    e.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = DBNull.Value;
                    e.Row[NameFactory.ad_BitowaCechaRealizacja.Uwaga] = DBNull.Value;
                    ustawReadOnly();
                    _cechyDT.RowChanged += _cechyDT_RowChanged;
                    onZmianaCechyRejected(fk.RejectionReason);
                }
                // Relocked so that direct writes by callers to user, id or date throw
                // ReadOnlyException.
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.Uzytkownik].ReadOnly = true;
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.User_ID].ReadOnly = true;
                _cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = true;
                if (_aktualnaCecha != AktualnyCecha)
                {
                    _aktualnaCecha = AktualnyCecha;
                    onAktualnaCechaChanged();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

		/// <summary>
		/// Runs with forcing off, so normal rules apply to unchecked rows whose Kod equals
		/// kodSlownika. The handler may have reverted the edit, so Zaznacz is re-read; only when it
		/// stayed checked is DataUstawienia overwritten with dataUstawienia, with the column
		/// unlocked and the handler detached briefly.
		/// </summary>
		public void UstawODanymKodzie(string kodSlownika, bool zaznacz, DateTime dataUstawienia)
		{
            
            try
			{
				_wymusUstawienie = false;
				SlownikHelper sl = SlownikHelper.GetInstance(_dataSlownika);
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = "Zaznacz = false";
				if (dv.Count > 0)
				{
					foreach (DataRowView drw in dv)
					{
						if ((string)drw.Row[NameFactory.ad_Slownik.Kod] == kodSlownika)
						{
							drw.Row["Zaznacz"] = zaznacz;
							if (zaznacz && (bool)drw.Row["Zaznacz"])
							{
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = false;
								_cechyDT.RowChanged -= _cechyDT_RowChanged;
								try
								{
									drw.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = dataUstawienia;
								}
								finally
								{
									_cechyDT.RowChanged += _cechyDT_RowChanged;
								}
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Forcing is cleared on both the failing and the normal exit.
				_wymusUstawienie = false;
				throw e;
			}
			_wymusUstawienie = false;
		}

		/// <summary>
		/// Counterpart for checked rows: unchecks those whose Kod matches under normal rules and,
		/// when the uncheck stood, clears DataUstawienia.
		/// </summary>
		public void UstawODanymKodzieWycofaj(string kodSlownika, bool zaznacz, DateTime dataUstawienia)
		{
			try
			{
				_wymusUstawienie = false;
				SlownikHelper sl = SlownikHelper.GetInstance(_dataSlownika);
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = "Zaznacz = true";
				if (dv.Count > 0)
				{
					foreach (DataRowView drw in dv)
					{
						if ((string)drw.Row[NameFactory.ad_Slownik.Kod] == kodSlownika)
						{
							drw.Row["Zaznacz"] = zaznacz;
							if (!zaznacz && !(bool)drw.Row["Zaznacz"])
							{
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = false;
								_cechyDT.RowChanged -= _cechyDT_RowChanged;
								try
								{
									drw.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = DBNull.Value;
								}
								finally
								{
									_cechyDT.RowChanged += _cechyDT_RowChanged;
								}
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				_wymusUstawienie = false;
				throw e;
			}
			_wymusUstawienie = false;
		}

        public void UstawODanymKodzie(string kodSlownika)
        {
            // Aligns the shared SlownikHelper instance with this manager's dictionary date, then
            // stamps the construction date.
            SlownikHelper.GetInstance().DataSlownika = _dataSlownika;
            UstawODanymKodzie(kodSlownika, true, _aktualnaData);
        }

        public void UstawODanymKodzieWycofaj(string kodSlownika)
        {
            SlownikHelper.GetInstance().DataSlownika = _dataSlownika;
            UstawODanymKodzieWycofaj(kodSlownika, false, _aktualnaData);
        }

        public bool SprawdzCecheDanymKodzie(string kodSlownika)
        {
            DataView dv = new DataView(_cechyDT);
            // True when any checked row has slo_Kod equal to the code; quotes are doubled for the
            // filter literal and null is treated as empty.
            dv.RowFilter = "Zaznacz = true and slo_Kod= '" + (kodSlownika ?? string.Empty).Replace("'", "''") + "'";
            return dv.Count > 0;
        }

		/// <summary>
		/// Acts on every row not yet in the requested state whose Atrybut shares a bit with the attribute's bit value,
		/// and bypasses the lock rules.
		/// </summary>
		public void UstawODanymAtrybucie(Guid atrybut, bool zaznacz, DateTime dataUstawienia)
		{
			try
			{
				// Forcing is on, so locks, access rights and CechaChanging cancellation are
				// bypassed. The attribute's bit value masks each row's Atrybut: with value 4, a
				// row with Atrybut 6 matches (6 & 4 = 4) and one with Atrybut 3 does not. Checked
				// rows also receive dataUstawienia as setting date; unchecking clears it through
				// the handler.
				_wymusUstawienie = true;
                long atrybutLong = SlownikHelper.GetInstance(_dataSlownika).PodajWartoscBitowaPozycjiSlownika(atrybut);
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = zaznacz ? "Zaznacz = false" : "Zaznacz = true";
				if (dv.Count > 0)
				{
					foreach (DataRowView drw in dv)
					{
						if (((long)drw.Row[NameFactory.ad_Slownik.Atrybut] & atrybutLong) > 0)
						{
							drw.Row["Zaznacz"] = zaznacz;
							if (zaznacz)
							{
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = false;
								_cechyDT.RowChanged -= _cechyDT_RowChanged;
								try
								{
									drw.Row[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia] = dataUstawienia;
								}
								finally
								{
									_cechyDT.RowChanged += _cechyDT_RowChanged;
								}
								_cechyDT.Columns[NameFactory.ad_BitowaCechaRealizacja.DataUstawienia].ReadOnly = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				_wymusUstawienie = false;
				throw e;
			}
			_wymusUstawienie = false;
		}

		/// <summary>
		/// Resolves the code in the attribute dictionary of this metaslownik, with the shared
		/// SlownikHelper instance set to dataUstawienia rather than DataSlownika, then force-checks
		/// matching rows with that date.
		/// </summary>
		public void ZaznaczODanymAtrybucie(string kodAtrybutu, DateTime dataUstawienia)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
			sl.DataSlownika = dataUstawienia;
			UstawODanymAtrybucie(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutowSlownika(_metaSlownik), kodAtrybutu), true, dataUstawienia);
		}

		/// <summary>
		/// Same resolution at DataSlownika, force-checking with the construction date.
		/// </summary>
		public void ZaznaczODanymAtrybucie(string kodAtrybutu)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
			UstawODanymAtrybucie(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutowSlownika(_metaSlownik), kodAtrybutu), true, _aktualnaData);
		}
		/// <summary>
		/// Same resolution, force-unchecking matching rows.
		/// </summary>
		public void OdznaczODanymAtrybucie(string kodAtrybutu)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
			UstawODanymAtrybucie(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutowSlownika(_metaSlownik), kodAtrybutu), false, _aktualnaData);
		}

		/// <summary>
		/// Force-unchecks every checked Pierwszy status, reversing the automatic check done at
		/// construction; the handler clears their audit fields.
		/// </summary>
		public void OdznaczPierwszyDomyslnyStatus()
		{
			try
			{
				_wymusUstawienie = true;
				DataView dv = new DataView(_cechyDT);
				dv.RowFilter = "Zaznacz = true";
				if (dv.Count > 0)
				{
					foreach (DataRowView drw in dv)
					{
						if (((long)drw.Row[NameFactory.ad_Slownik.Atrybut2] & (long)SlownikHelper.At2.Pierwszy) > 0)
						{
							drw.Row["Zaznacz"] = false;
						}
					}
				}
			}
			catch (Exception e)
			{
				_wymusUstawienie = false;
				throw e;
			}
			_wymusUstawienie = false;
		}

        public bool SprawdzAtrybut(string kodAtrybutu)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
			// Tests the attribute against the current status.
			return SprawdzAtrybut(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutowSlownika(_metaSlownik), kodAtrybutu));
		}

        public bool SprawdzAtrybut(string kodAtrybutu, Guid cecha)
        {
            SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
            return SprawdzAtrybut(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutowSlownika(_metaSlownik), kodAtrybutu), cecha);
        }

		public bool SprawdzAtrybut(Guid atrybut)
		{
			return SprawdzAtrybut(atrybut, AktualnyCecha);
		}

		/// <summary>
		/// True when the status's Atrybut shares a bit with the attribute's bit value, both read at
		/// DataSlownika: Atrybut 6 with bit value 2 gives true, with 8 gives false.
		/// </summary>
		public bool SprawdzAtrybut(Guid atrybut, Guid cecha)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
			long atybutCechy = sl.PodajAtrybutPozycjiSlownika(cecha);
            long atr = sl.PodajWartoscBitowaPozycjiSlownika(atrybut);
			return (atybutCechy & atr) > 0;
		}

		public bool SprawdzAtrybut2(Guid atrybut)
		{
            return SprawdzAtrybut2(atrybut,AktualnyCecha);
		}

		public bool SprawdzAtrybut2(string kodAtrybutu)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
            // Codes for Atrybut2 are resolved in the metaslownik's second attribute dictionary.
            return SprawdzAtrybut2(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutow2Slownika(_metaSlownik), kodAtrybutu));
		}

        public bool SprawdzAtrybut2(string kodAtrybutu,Guid cecha)
        {
            SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
            return SprawdzAtrybut2(sl.PodajGuidPozycjiSlownika(sl.PodajSlownikAtrybutow2Slownika(_metaSlownik), kodAtrybutu),cecha);
        }

		/// <summary>
		/// Same bit test as SprawdzAtrybut, on the status's Atrybut2.
		/// </summary>
		public bool SprawdzAtrybut2(Guid atrybut,Guid cecha)
		{
			SlownikHelper sl = SlownikHelper.GetInstance();
            sl.DataSlownika = _dataSlownika;
			long atybutCechy = sl.PodajAtrybut2PozycjiSlownika(cecha);
            long atr = sl.PodajWartoscBitowaPozycjiSlownika(atrybut);
			return (atybutCechy & atr) > 0;
		}
	}

	/// <summary>
	/// Carries the rejection text, which may span several lines.
	/// </summary>
	public class ZmianaCechyRejectedEventArgs : EventArgs
	{
		private string _reason;
		public string Reason
		{
			get
			{
				return _reason;
			}
			set
			{
				_reason = value;
			}
		}
		public ZmianaCechyRejectedEventArgs(string reason)
		{
			_reason = reason;
		}
	}

	/// <summary>
	/// synchRows reads back only Cancel; Zaznaczanie is the new checked state and cannot be changed
	/// by subscribers.
	/// </summary>
	public class CechaChangingEventArgs : EventArgs
	{
		private bool _irrevocable;
		private bool _cancel;
		private bool _zaznaczanie;
		private Guid _cechaUstawiana;

		public bool Zaznaczanie
		{
			get
			{
				return _zaznaczanie;
			}
		}

		public bool Irrevocable
		{
			get
			{
				return _irrevocable;
			}
			set
			{
				_irrevocable = value;
			}
		}

		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		public Guid CechaUstawiana
		{
			get
			{
				return _cechaUstawiana;
			}
			set
			{
				_cechaUstawiana = value;
			}
		}

		public CechaChangingEventArgs(bool irrevocable, bool cancel, bool zaznaczenie, Guid cechaUstawiana)
		{
			_zaznaczanie = zaznaczenie;
			_irrevocable = irrevocable;
			_cancel = cancel;
			_cechaUstawiana = cechaUstawiana;
		}
	}
}
