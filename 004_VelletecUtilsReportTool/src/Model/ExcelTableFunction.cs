using System;
using System.Collections;
using System.Text;
using System.Data;

using Excel = Microsoft.Office.Interop.Excel;
using Velletec.Utils.ReportTool.Model.ExcelReader;

namespace Velletec.Utils.ReportTool.Model
{
    /// <summary>
    /// Funckja tworz¹ca tabelê - wstawic funkcje implements excel section {struct}
    /// </summary>
    public class ExcelTableFunction: ExcelFunction
	{
        /// <summary>
		/// Nazwa dodatku do funkcji
		/// Dodajê do niej sufix, poniewa¿ z Exela nie da siê utworzyæ funkcji
		/// xll która by³aby w³asn¹ funkcj¹ arkusza. Mo¿na jedynie taka funkcjê
		/// wywo³aæ. Jednak dziêki temu, ¿e mam pewnoœæ i¿ Excel maj¹c otwart¹ ju¿
		/// funkcjê o danej nazwie, i nazwie taj¹cej sufix, unikni¹³em problemu otwierania
		/// tylko jednej takiej funkcji, w ci¹gu jednej sesji excela. Wszelkie inne pliki
		/// takiej funckji, bêd¹ otwierane jako wtyczki, co mo¿e zagrozi³æ stabilnoœci.
		/// Zawsze odcinaj nazwê funcki od sufixu, aby otworzyæ plik z kodem jej wykonania z bazy danych
		/// </summary>
		public static string TableFunctionNamePostfix = "WstawTabele";


        #region private members
        private DataTable _table = null;
        private string _columns;
        private string _sortByColumns = "";
        private string _groupByColumns = "";
        private string _sumColumns = "";
        private string _tableName;

        #endregion

        #region ExcelTableFunction Constructors
        /// <summary>
		/// Konstruktor, zbiera wszystkie skopiowane dane z arkusza
		/// </summary>
		public ExcelTableFunction(Excel.Range cell, //cel gdzie zaczyna siê funkcja
			string functionName,//nazwa funkcji
			string formula //treœæ funkcji
            ): base(cell,functionName,formula)
		{
		}
		public ExcelTableFunction()
		{
		}
        #endregion

        #region implements icelfunc

        [System.Xml.Serialization.XmlIgnore]
        public DataTable Table
		{
			get { return _table; }
			set { _table = value; }
		}
		public string Columns
		{
			get { return _columns; }
			set { _columns = value; }
		}
        public string SortByColumns
        {
            get { return _sortByColumns; }
            set { _sortByColumns = value; }
        }
        public string GroupByColumns
        {
            get { return _groupByColumns; }
            set { _groupByColumns = value; }
        }
        public string SumColumns
        {
            get { return _sumColumns; }
            set { _sumColumns = value; }
        }

        public override string Sql(string tablePrefix, string[] columnNames)
		{
			string sqlTableName = tablePrefix + TableName;
			StringBuilder b = new StringBuilder();
			b.Append("SELECT ");
			b.Append(this.getNonEmptyColumns());
			b.Append(" FROM ");
			b.Append("[");
			b.Append(sqlTableName);
			b.Append("] as Tabela");
			b.Append(" WHERE 1=1 ");
			if(_whereClause != null && _whereClause.Trim().Length >0 )
			{
				b.Append(" AND ");
			}
            string processedWhere = parseWhereClause(_whereClause);
			b.Append(processedWhere);
            //Je¿eli mamy podany argument por¹dokuj¹cy, to dodajemy odpowiedni¹ klauzul? ORDER BY
            if (_sortByColumns != "")
            {
                b.Append(" ORDER BY ");
                b.Append(_sortByColumns);
            }
            return b.ToString() ;
		}

		public override string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}
        /// <summary>
		/// Odczytuje argumenty z formu³y
		/// </summary>
		protected override void setFunctionArguments()
		{
			_tableName = this._functionName.Remove(0, "RT_".Length);
			_tableName = _tableName.Remove(_tableName.Length - (TableFunctionNamePostfix.Length + 1), TableFunctionNamePostfix.Length + 1);
			string functionFormula = this._function.Substring(this._function.IndexOf('(')+1);

			string argument = _setArgument(functionFormula);
			//Nazwa tabeli,
			//kolumny w tabeli oddzielone przecinkiem
			_columns = _calculateArgument(argument);

			int argTotalLength = argument.Length + 1;

            //nastepny argument, OrderBy
            setArgument(ref argTotalLength, ref _sortByColumns);

            //nastepny argument, grupowanie

            setArgument(ref argTotalLength, ref _groupByColumns);

            // nastepny argument, sumowanie
            setArgument(ref argTotalLength, ref _sumColumns);

            //Od tego miejsca , to juz klauzula WHERE reszty funkcji. Nie wiem ile argumentów opisuje klauzulê
            //Jednak w³aœciwoœc self._function musi byæ skrócona o okreœlon¹ czeœæ pocz¹tkow¹
			functionFormula = this._function.Substring(this._function.IndexOf('(') +1 + argTotalLength);
			if(functionFormula.Trim() != "")
			{
                _whereClause = _calculateArgument(_setArgument(functionFormula));
                if (_whereClause == "0")
                {
                    _whereClause = "";
                }
			}

		}
  		private void setArgument( ref int stringLength, ref string argument)
  		{
            string functionFormula = this._function.Substring(this._function.IndexOf('(') + 1 + stringLength);
            if (functionFormula.Trim() != "")
            {
                string orderbyString = _setArgument(functionFormula);
                argument = _calculateArgument(orderbyString);
                stringLength = stringLength + (orderbyString.Length + 1);
            }

  		}



		/// <summary>
		/// Zwraca kolumny, które należy usunąć (są to nie istniejące w tabeli, a skopiowane do raportu kolumny, dodane od możliwości deklarowania kolumn z lewej strony, jak komórek tabeli)
		/// </summary>
        /// <returns>tablica liczb reprezentujących numer kolumny w tabeli, bez sprecyzowanego typu</returns>
        public System.Collections.ArrayList GetEmptyColumns() //zwraca tablicę numerów kolumn, które należy usunąć
        {
            return _getColumnIndexes("[#kopiuj]", null);
        }
		/// <summary>
		/// Zwraca wszystkie kolumny do skopiowania w tabeli, music oddelemi przecinkiem
		/// </summary>
		public string getNonEmptyColumns()// zwraca kolumny które nie są kolumnami kopiowanymi (pustymi)
		{
			StringBuilder retString = new StringBuilder();
			if(_columns!= "")
			{
				string[] cols = _columns.ToLower().Split(',');
				for(int i = 1; i <= cols.Length; i++)
				{
					string strcol = cols[i-1].Trim();
					if(retString.Length>0)
					{
						retString.Append(",");
					}
					if(strcol=="[#kopiuj]")
					{
						retString.Append("'' as "); //kolumny puste
					}
					retString.Append(strcol);
				}
			}
			return retString.ToString();
		}
		private Hashtable __columnIndexes = null;
		private Hashtable _columnIndexes
		{
			get
			{
				if(__columnIndexes == null)
				{
					__columnIndexes = new Hashtable();
					if(this._columns != "")
					{
						string[] cols = _columns.ToLower().Split(',');
						for(int i = 1; i <= cols.Length; i++)
						{
							string strcol = cols[i-1].Trim();
							if(__columnIndexes.Contains(strcol) == false)
							{
								__columnIndexes.Add(strcol, i.ToString());
							}
							else 
							{
								__columnIndexes[strcol] = __columnIndexes[strcol] + "," + i.ToString();
							}
						}
					}
				}
				return __columnIndexes;
			}
		}

        /// <summary>
        /// Zwraca nr kolumn którymi trzeba posortować, które grupować, które sumować
        /// </summary>
        /// <param name="action">przekazujemy ciąg z listą kolumn kolejno rozdzielony przecinkiem</param>
        /// <returns>tablica liczb określająca która kolumna jakiego typu (bez typów)</returns>
        private ArrayList _getColumnIndexes(string columnNames, string action)
		{
			ArrayList retArray = new ArrayList();
			if(columnNames.Trim()!="")
			{
				//apply lower case
				string[] filterColumns = columnNames.ToLower().Split(','); //rozdzielamy ciąg znaków na tablicę kolumn - rozdzielone zostają przecinkiem
				foreach(string colName in filterColumns)
				{
					string colname = colName.Trim();
					//jeżeli tablica kolumn zawiera wyszukiwany wyraz
					if(_columnIndexes.Contains(colname))
					{
						string[] indexes = _columnIndexes[colname].ToString().Split(',');
						//dodajemy ten kod kolumny do tablicy wynikowej
						foreach(string index in indexes)
						{
							retArray.Add(int.Parse(index));
						}
					}
					else if(action != null)
					{
						throw new ApplicationException(string.Format("Nie można {1} po kolumnie {0}.", colname, action));
					}
				}
			}
			return retArray;
		}

        /// <summary>
        /// Zwraca tablicę intów
        /// </summary>
        /// <param name="action">przekazujemy ciąg z listą kolumn kolejno rozdzielony przecinkiem</param>
        /// <returns>tablica liczb określająca która kolumna jakiego typu</returns>
        private int[] getColumnIndexes(string columnNames, string action)
        {
            if (columnNames.Trim() != "")
            {
                return (int[])this._getColumnIndexes(columnNames, action).ToArray(typeof(int));
            }
            else
            {
                return new int[0];
            }
        }

        /// <summary>
        /// zwraca tablicę indeksów kolumn określające kolumny, które grupować
        /// </summary>
        /// <returns></returns>
        public int[] GetGroups()
        {
			try
			{
                return this.getColumnIndexes(this._groupByColumns, "grupować");
			}
			catch(ApplicationException)
			{
				throw;
			}
		    catch(Exception)
			{
				throw new ApplicationException("Nie można poprawnie utworzyć grup.");
			}
        }

        /// <summary>
        /// zwraca tablicę indeksów kolumn określające kolumny, które sumować
        /// </summary>
        /// <returns></returns>
        public int[] GetSums()
        {
            try
            {
                return this.getColumnIndexes(this._sumColumns, "sumować");
            }
            catch (ApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new ApplicationException("Nie można poprawnie sumować kolumn.");
            }

        }
        #endregion
    }
}
