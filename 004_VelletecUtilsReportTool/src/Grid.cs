/*
 * Keeps the designer's model of a report grid's columns and options, with the ordered GridColumn
 * list as the source of truth and a two-column DataTable (Name, Caption) rebuilt from it for
 * binding. Columns come from a data source query's structure or from a Janus GridEX layout XML,
 * and WriteXml turns the model back into such XML. One column at a time is selected, and the
 * SelectedColumn* and option setters change the model and raise a matching change event so
 * listeners can refresh. Errors are absorbed: bad layout XML is ignored, writing returns an empty
 * string, and a failing query shows a message box.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace Velletec.Utils.ReportTool
{
	public class Grid
	{
		
		private string _dataSourceQuery;
		
		private string _xml;
		
		#region properties

		private ArrayList _columns=new ArrayList();
		
		/// <summary>
		/// Starts as a detached column, so Selected* edits made before SelectColumn touch no column
		/// in the list.
		/// </summary>
		private GridColumn _selectedColumn=new GridColumn();
		
		private DataTable _columnsTable;
		
		private bool _groupByBoxVisible=true;
		
		private bool _recordNavigator;
		
		private bool _sumColumns;

		#endregion
		
		/// <summary>
		/// Its member names are used as the DataTable column names.
		/// </summary>
		internal enum columns{Name,Caption};

		public Grid()
		{
			DataTable columnsTable=new DataTable();
			columnsTable.Columns.Add(columns.Name.ToString(),typeof(String));
			columnsTable.Columns.Add(columns.Caption.ToString(),typeof(String));

			_columnsTable=columnsTable;
			rebuildTable();
		}

        public DataTable Table
        {
            get
            {
                return _columnsTable;
            }
        }

		#region column methods

		/// <summary>
		/// Swaps the column with its predecessor and returns its new index, or -1 when the key is
		/// unknown or the column is already first; for [A,B,C], MovePrevious("B") gives [B,A,C] and
		/// returns 0.
		/// </summary>
		public int MovePrevious(string key)
		{
			GridColumn column=getColumn(key);
			if(column!=null)
			{
				int index=_columns.IndexOf(column);
				if(index>0)
				{
					_columns.Remove(column);
					_columns.Insert(index-1,column);
					rebuildTable();
					return index-1;
				}
			}
			return -1;
		}

		/// <summary>
		/// Mirror of MovePrevious: returns the new index, or -1 for an unknown key or a column that
		/// is already last.
		/// </summary>
		public int MoveNext(string key)
		{
			GridColumn column=getColumn(key);
			if(column!=null)
			{
				int index=_columns.IndexOf(column);
				if(index<_columns.Count-1)
				{
					_columns.Remove(column);
					_columns.Insert(index+1,column);
					rebuildTable();
					return index+1;
				}
			}
			return -1;
		}

		#endregion

		#region read/write Xml

		/// <summary>
		/// Loads the layout into a throwaway Library.Grid.Grid and copies its settings and columns
		/// into this model; any exception is discarded.
		/// </summary>
		private void readXml(string xmlString)
		{
            try
            {
                this._xml = xmlString;
                Library.Grid.Grid tempGrid = new Library.Grid.Grid();

                Janus.Windows.GridEX.GridEXLayout dum = Janus.Windows.GridEX.GridEXLayout.FromXMLString(xmlString);
                tempGrid.LoadLayout(dum);
                parseGrid(tempGrid);
                rebuildTable();
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Builds a fresh grid from the model with fixed settings (column drag on, editing and
		/// deleting off) and one root-table column per GridColumn in list order, using the column
		/// name as both key and data member. The total row is enabled only when SumColumns is set,
		/// and each column's total uses that column's own format string.
		/// </summary>
		public string WriteXml()
		{
			try
			{
				Library.Grid.Grid tempGrid=new Library.Grid.Grid();
				tempGrid.AllowColumnDrag=true;
				tempGrid.RecordNavigator=_recordNavigator;
				tempGrid.GroupByBoxVisible=_groupByBoxVisible;
				tempGrid.GroupRowVisualStyle=Janus.Windows.GridEX.GroupRowVisualStyle.Office2003;
				tempGrid.AllowEdit=Janus.Windows.GridEX.InheritableBoolean.False;
				tempGrid.AllowDelete=Janus.Windows.GridEX.InheritableBoolean.False;
				
				tempGrid.RootTable=new Janus.Windows.GridEX.GridEXTable();
				if(_sumColumns)
					tempGrid.RootTable.TotalRow=Janus.Windows.GridEX.InheritableBoolean.True;

				foreach (GridColumn column in _columns)
				{
					tempGrid.RootTable.Columns.Add(column.Name);
					tempGrid.RootTable.Columns[column.Name].Caption=column.Caption;
					tempGrid.RootTable.Columns[column.Name].Width=column.Width;
					tempGrid.RootTable.Columns[column.Name].Visible=column.Visible;
					tempGrid.RootTable.Columns[column.Name].DataMember=column.Name;
					tempGrid.RootTable.Columns[column.Name].FormatString=column.FormatString;
					tempGrid.RootTable.Columns[column.Name].TotalFormatMode=Janus.Windows.GridEX.FormatMode.UseIFormattable;
                    tempGrid.RootTable.Columns[column.Name].TotalFormatString = tempGrid.RootTable.Columns[column.Name].FormatString;
					// Align is stored as the integer value of the Janus TextAlignment enum, cast
					// both ways here and in parseGrid.
					tempGrid.RootTable.Columns[column.Name].TextAlignment=(Janus.Windows.GridEX.TextAlignment)column.Align;
					tempGrid.RootTable.Columns[column.Name].AggregateFunction=column.Summable?Janus.Windows.GridEX.AggregateFunction.Sum:Janus.Windows.GridEX.AggregateFunction.None;
				}

                return tempGrid.GetLayout().GetXmlString();
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Replaces the whole column list with the layout's root-table columns, keyed by column
		/// Key; without a root table the list stays empty and SumColumns keeps its previous value.
		/// </summary>
		private void parseGrid(Library.Grid.Grid grid)
		{
			_groupByBoxVisible=grid.GroupByBoxVisible;
			_recordNavigator=grid.RecordNavigator;
			_columns.Clear();
			if(grid.RootTable!=null)
			{
				if(grid.RootTable.TotalRow==Janus.Windows.GridEX.InheritableBoolean.True)
					this._sumColumns=true;
				else
					this._sumColumns=false;
				foreach(Janus.Windows.GridEX.GridEXColumn tempColumn in grid.RootTable.Columns)
				{
					GridColumn column=new GridColumn(tempColumn.Width,tempColumn.Visible,tempColumn.Key,tempColumn.Caption,tempColumn.FormatString,(int)tempColumn.TextAlignment,tempColumn.AggregateFunction==Janus.Windows.GridEX.AggregateFunction.Sum);
					_columns.Add(column);
				}
			}

		}

		/// <summary>
		/// Changes only the caption of matching rows in the table, so a caption edit need not
		/// rebuild it.
		/// </summary>
		private void rebuitRow(string key,string newCaption)
		{
			foreach (DataRow row in _columnsTable.Rows)
			{
				if(row[columns.Name.ToString()].ToString()==key)
				{
					row[columns.Caption.ToString()]=newCaption;
				}
			}
		}
		/// <summary>
		/// Empties the table and refills it from the column list, one row per column in list order;
		/// call it after any change to list membership or order.
		/// </summary>
		private void rebuildTable()
		{
			_columnsTable.Clear();
			foreach (GridColumn tempColumn in _columns)
			{
				DataRow row=_columnsTable.NewRow();
				row[columns.Name.ToString()]=tempColumn.Name;
				row[columns.Caption.ToString()]=tempColumn.Caption;
				
				_columnsTable.Rows.Add(row);
			}
		}
		#endregion

		#region misc methods
		private bool containsColumn(string name)
		{
			bool ret=false;
			foreach(GridColumn tempColumn in _columns)
			{
				if(tempColumn.Name==name)
				{
					ret=true;
					break;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Makes the named column the selected one, so later Selected* edits change that list
		/// entry; only the caption event is raised, and an unknown key leaves the selection
		/// unchanged.
		/// </summary>
		public void SelectColumn(string key)
		{
			GridColumn column=getColumn(key);
			if(column!=null)
			{
				this.SelectedColumn=column;
				onSelectedColumnCaptionChanged();
			}
		}
		private GridColumn getColumn(string key)
		{
			foreach (GridColumn column in _columns)
			{
				if(column.Name==key)
				{
					return column;
				}
			}
			return null;

		}
		#endregion

		#region public methods
		/// <summary>
		/// Adds a default GridColumn (width 50, visible, caption equal to name) for each result
		/// column not yet in the list, and removes list columns the result no longer has, keeping
		/// the settings of existing columns. Removal walks backwards so RemoveAt does not shift
		/// entries not yet visited.
		/// </summary>
		public void RefreshFromDataSource(string dataSourceQuery)
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				bool rebuild=false;
				_dataSourceQuery=dataSourceQuery;
				System.Data.DataColumnCollection temoCollumn= ((Velletec.Utils.ReportTool.DbWrapper.IDynamicWrapper)Velletec.Utils.ReportTool.DbWrapper.WrapperFactory.Instance.GetWrapper("DynamicWrapper", _dataSourceQuery)).RetrieveStructure();
				foreach (DataColumn column in temoCollumn)
				{
					if(!containsColumn(column.ColumnName))
					{
						rebuild=true;
						GridColumn gridColumn=new GridColumn(column.ColumnName);
						_columns.Add(gridColumn);
					}
				}

				if(_columns.Count>0)
				{
					for(int i=_columns.Count-1;i>=0;i--)
					{
						if(!temoCollumn.Contains(((GridColumn)_columns[i]).Name))
						{
							rebuild=true;
							_columns.RemoveAt(i);
						}
					}
				}
				
				// Rebuilds only when columns were added or removed.
				if(rebuild)
					rebuildTable();
				Cursor.Current=Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor.Current=Cursors.Default;
				string cap="Nie można pobrać listy kolumn ze źródła danych.\nNiepoprawnie zdefiniowano zapytanie źródła danych.\n\n"+e.Message;
				MessageBox.Show(cap,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Both this and readXml store the raw string in _xml before parsing, so it keeps the text
		/// even when parsing fails.
		/// </summary>
		public void ReadXml(string xml)
		{
			_xml=xml;
			readXml(xml);
			
		}
		#endregion
		
		#region events
		public event EventHandler SelectedColumnWidthChanged;
		private void onSelectedColumnWidthChanged()
		{
			if(SelectedColumnWidthChanged != null)
				this.SelectedColumnWidthChanged(this,null);
		}
		public event EventHandler SelectedColumnVisibleChanged;
		private void onSelectedColumnVisibleChanged()
		{
			if(SelectedColumnVisibleChanged != null)
				this.SelectedColumnVisibleChanged(this,null);
		}
		public event EventHandler SelectedColumnNameChanged;
		private void onSelectedColumnNameChanged()
		{
			if(SelectedColumnNameChanged != null)
				this.SelectedColumnNameChanged(this,null);
		}
		public event EventHandler SelectedColumnAlignChanged;
		private void onSelectedColumnAlignChanged()
		{
			if(SelectedColumnAlignChanged != null)
				this.SelectedColumnAlignChanged(this,null);
		}
		public event EventHandler SelectedColumnSummableChanged;
		private void onSelectedColumnSummableChanged()
		{
			if(SelectedColumnSummableChanged != null)
				this.SelectedColumnSummableChanged(this,null);
		}
		public event EventHandler SelectedColumnFormatStringChanged;
		private void onSelectedColumnFormatStringChanged()
		{
			if(SelectedColumnFormatStringChanged != null)
				this.SelectedColumnFormatStringChanged(this,null);
		}
		public event EventHandler SelectedColumnCaptionChanged;
		private void onSelectedColumnCaptionChanged()
		{
			if(SelectedColumnCaptionChanged != null)
				this.SelectedColumnCaptionChanged(this,null);
		}
		public event EventHandler GroupByBoxVisibleChanged;
		private void onGroupByBoxVisibleChanged()
		{
			if(GroupByBoxVisibleChanged != null)
				this.GroupByBoxVisibleChanged(this,null);
		}
		public event EventHandler RecordNavigatorChanged;
		private void onRecordNavigatorChanged()
		{
			if(RecordNavigatorChanged != null)
				this.RecordNavigatorChanged(this,null);
		}
		public event EventHandler SumColumnsChanged;
		private void onSumColumnsChanged()
		{
			if(SumColumnsChanged != null)
				this.SumColumnsChanged(this,null);
		}
		
		internal event EventHandler DataSourceRequested;
		#endregion
		#region public properties
		
		/// <summary>
		/// Setting this directly raises no event, unlike SelectColumn.
		/// </summary>
		public GridColumn SelectedColumn
		{
			get{return _selectedColumn;}
			set{_selectedColumn=value;}
		}
		
		public int SelectedColumnWidth
		{
			get
			{
				return _selectedColumn.Width;
			}
			set
			{
				_selectedColumn.Width=value;
				onSelectedColumnWidthChanged();
			}
		}
		public bool SelectedColumnVisible
		{
			get
			{
				return _selectedColumn.Visible;
			}
			set
			{
				_selectedColumn.Visible=value;
				onSelectedColumnVisibleChanged();
			}
		}
		
		public string SelectedColumnName
		{
			get
			{
				if(_selectedColumn.Name==null)
					return string.Empty;
				return _selectedColumn.Name;
			}
			set
			{
				_selectedColumn.Name=value;
				onSelectedColumnNameChanged();
			}
		}
		public int SelectedColumnAlign
		{
			get
			{
				return _selectedColumn.Align;
			}
			set
			{
				_selectedColumn.Align=value;
				onSelectedColumnAlignChanged();
			}
		}
		public bool SelectedColumnSummable
		{
			get
			{
				return _selectedColumn.Summable;
			}
			set
			{
				_selectedColumn.Summable=value;
				onSelectedColumnSummableChanged();
			}
		}
		public string SelectedColumnFormatString
		{
			get
			{
				if(_selectedColumn.FormatString==null)
					return string.Empty;
				return _selectedColumn.FormatString;
			}
			set
			{
				_selectedColumn.FormatString=value;
				onSelectedColumnFormatStringChanged();
			}
		}
		public string SelectedColumnCaption
		{
			get
			{
				if(_selectedColumn.Caption==null)
					return string.Empty;
				return _selectedColumn.Caption;
			}
			set
			{
				_selectedColumn.Caption=value;
				onSelectedColumnCaptionChanged();
				// Also writes the new caption into the table row that matches the selected
				// column's name.
				rebuitRow(_selectedColumn.Name,value.ToString());
			}
		}
		public bool GroupByBoxVisible
		{
			get{return _groupByBoxVisible;}
			set
			{
				_groupByBoxVisible=value;
				onGroupByBoxVisibleChanged();
			}
		}
		public bool RecordNavigator
		{
			get{return _recordNavigator;}
			set
			{
				_recordNavigator=value;
				onRecordNavigatorChanged();
			}
		}

		public bool SumColumns
		{
			get{return _sumColumns;}
			set
			{
				_sumColumns=value;
				onSumColumnsChanged();
			}
		}
		
		/// <summary>
		/// Only raises DataSourceRequested, which is internal, so only handlers inside this
		/// assembly can answer it.
		/// </summary>
		public void RequestDataSource()
		{
			if(DataSourceRequested!=null)
				DataSourceRequested(this,null);
		}
		#endregion
	}
}
