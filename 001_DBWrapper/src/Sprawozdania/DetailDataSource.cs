/*
 * Holds a detail table together with the wrapper that loaded it, a DataView over that table and a
 * fixed-rows flag; DetailDataSourceListClass keeps these holders in a typed list. Constructors
 * that take a parameter collection first load the table through the wrapper's GetExtendedTable,
 * then delegate to the constructors that take a table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Sprawozdania
{
	/// <summary>
	/// Opis danych detalu
	/// </summary>
	public class DetailDataSource
	{
		#region Zmienne
		private AbstractMSSQLWrapper _detailDbWrapper;
		private DataTable _detailDataTable;
		private bool _fixedRows;

		private DataView _detailDataView;
		#endregion

		#region Property
		public AbstractMSSQLWrapper DetailDbWrapper
		{
			get { return this._detailDbWrapper; }
			set { this._detailDbWrapper = value; }
		}

		public DataTable DetailDataTable
		{
			get
			{
				return this._detailDataTable;
			}
			set
			{
                // value must not be null, because its TableName is read next.
                this._detailDataTable = value;
                //jeżeli nazwa tabeli nie jest zdefiniowana, to ustawia się domyślną
                if (this._detailDataTable.TableName == "")
                {
                    this._detailDataTable.TableName = "detailDataTable";
                }
				// The view is created on the first assignment and reused afterwards, so
				// DetailDataView is null until a table is set and then always shows the latest
				// table.
				if (_detailDataView == null)
					_detailDataView = new DataView();
				_detailDataView.Table = value;
			}
		}

		public DataView DetailDataView
		{
			get { return this._detailDataView; }
		}

		/// <summary>
		/// Only stored here; it stays false unless a constructor is given the flag.
		/// </summary>
		public bool FixedRows
		{
			get
			{
				return this._fixedRows;
			}
			set
			{
				this._fixedRows = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The wrapper must be non-null, since GetExtendedTable runs on it before the constructor
		/// body.
		/// </summary>
		public DetailDataSource(AbstractMSSQLWrapper _detailDbWrapper, SimpleParameterCollection _spc)
            : this(_detailDbWrapper, _detailDbWrapper.GetExtendedTable(_spc))
		{
		}

		public DetailDataSource(AbstractMSSQLWrapper _detailDbWrapper, DataTable _detailDataTable)
		{
			this.DetailDbWrapper = _detailDbWrapper;
			this.DetailDataTable = _detailDataTable;
		}

        public DetailDataSource(AbstractMSSQLWrapper _detailDbWrapper, SimpleParameterCollection _spc, bool _fixedRows)
			: this(_detailDbWrapper,  _detailDbWrapper.GetExtendedTable(_spc), _fixedRows)
		{
		}

		public DetailDataSource(AbstractMSSQLWrapper _detailDbWrapper, DataTable _detailDataTable, bool _fixedRows)
		{
			this.DetailDbWrapper = _detailDbWrapper;
			this.DetailDataTable = _detailDataTable;
			this.FixedRows = _fixedRows;
		}
		#endregion
	}
	/// <summary>
	/// Struktura i metody kolekcji detali
	/// </summary>
	public class DetailDataSourceListClass :  System.Collections.CollectionBase
	{
		public DetailDataSource this[int index]
		{
			get
			{
				return ((DetailDataSource)List[index]);
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the index of the added holder; CollectionBase rejects null with
		/// ArgumentNullException.
		/// </summary>
		public int Add(DetailDataSource value)
		{
			return(List.Add(value));
		}

		public int IndexOf(DetailDataSource value) 
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, DetailDataSource value) 
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// CollectionBase throws ArgumentException when the holder is not in the list.
		/// </summary>
		public void Remove(DetailDataSource value) 
		{
			List.Remove(value);
		}

		public bool Contains(DetailDataSource value) 
		{
			return(List.Contains(value));
		}
	}
}
