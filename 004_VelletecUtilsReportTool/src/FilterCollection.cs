/*
 * Works on the filters a ReportForm returns, matched by name, through the filter wrapper from
 * WrapperFactory. It creates every filter, loads values into them from a SimpleParameterCollection
 * or clears them, counts report filters absent from that collection, and builds a query selecting
 * from all filters together. A parameter whose name matches no filter, or a filter that has no
 * Sql, stops FillFilters and ClearFilters with an exception.
 */
using System;
using System.Linq;
using System.Text;

using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model;

using Velletec.Library.DbWrapper;
using System.Data.SqlClient;


namespace Velletec.Utils.ReportTool
{
	public class FilterCollection
	{

		private Filter[] _filters;
		public FilterCollection(ReportForm report)
		{
			_filters = report.GetAllFilters();
		}
		
		/// <summary>
		/// Returns the Sql of the first filter with this exact, case-sensitive name, or null when
		/// none matches or the match was built without Sql.
		/// </summary>
		private SqlString getFilter(string name)
		{
			foreach (Filter tempFilter in this._filters)
			{
				if(tempFilter.Name == name)
				{
					return tempFilter.Sql;
				}
			}
			return null;
		}

		public void CreateAllReportFilters()
		{
			DbWrapper.IFilterWrapper dw=(DbWrapper.IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
			// A failure on one filter is ignored so the remaining filters are still created.
			foreach (Filter tempFilter in this._filters)
			{
                try
                {
                    dw.CreateFilter(tempFilter.Name, tempFilter.Sql.Value);
                }
                catch { }
			}
		}

		/// <summary>
		/// Joins the filter names as comma-separated, #-prefixed bracketed identifiers after SELECT
		/// * FROM; for filters A and B the result is "SELECT * \nFROM [#A],\n\t[#B]", which
		/// cross-joins them. With no filters the result is an empty string.
		/// </summary>
		public string CreateFilterBasedDataSource()
		{
			System.Text.StringBuilder viewQueryString=new System.Text.StringBuilder();
			if(this._filters.Length!=0)
			{
				foreach (Filter tempFilter in this._filters)
				{
					if(viewQueryString.Length>0)
						viewQueryString.Append(",\n\t");
					viewQueryString.Append("[#");
					viewQueryString.Append(tempFilter.Name);
					viewQueryString.Append("]");
				}
				viewQueryString.Insert(0,"SELECT * \nFROM ");
			}
			return viewQueryString.ToString();
		}

        public void FillFilters(SimpleParameterCollection spc)
        {
            this.FillFilters(spc, true);
		}

        /// <summary>
        /// When addIfNull is false, parameters whose value is DBNull are skipped and their filters
        /// get no value. A held error is rethrown through ExceptionDispatchInfo, so its original
        /// stack trace is kept, but only the first one; an unknown name still throws at once.
        /// </summary>
        public void FillFilters(SimpleParameterCollection spc, bool addIfNull)
        {
            if (spc != null)
            {
                DbWrapper.IFilterWrapper dw = (DbWrapper.IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");
                Exception fillError = null;

                foreach (SimpleParameter s in spc)
                {
                    SqlString sqlFilterDefinition = this.getFilter(s.Name);
                    if (sqlFilterDefinition == null)
                    {
                        throw new Exception($"W raporcie nie określono filtru o nazwie {s.Name}, który został dostarczony przez SPC.");
                    }
                    else 
                    {
                        if (addIfNull || (s.Value != DBNull.Value))
                        {
                            // Errors while adding a value are held until the end, so one failed parameter
                            // does not stop the rest.
                            try
                            {
                                string selectClause = sqlFilterDefinition.Value;
                                dw.AddValueToFilter(s.Name, selectClause, s.Value);
                            }
                            catch (Exception ex)
                            {
                                if (fillError == null)
                                    fillError = ex;
                            }
                        }
                    }
                }
                if (fillError != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fillError).Throw();
            }

        }

        public void ClearFilters(SimpleParameterCollection spc)
        {
            if (spc != null)
            {
                DbWrapper.IFilterWrapper dw = (DbWrapper.IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper");

                foreach (SimpleParameter s in spc)
                {
                    SqlString sqlFilterDefinition = this.getFilter(s.Name);
                    if (sqlFilterDefinition == null)
                    {
                        throw new Exception($"W raporcie nie określono filtru o nazwie {s.Name}, który został dostarczony przez SPC.");
                    }
                    else
                    {
                        string selectClause = sqlFilterDefinition.Value;
                        dw.ClearFilter(s.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Counts report filters whose name appears in no parameter of spc. With a null spc every
        /// filter counts; with filters [A,B,C] and parameters [B] the result is 2.
        /// </summary>
        public int CountEmptyFilters(SimpleParameterCollection spc)
        {
            int emptyFilters = 0;
            if (spc == null)
            {
                return this._filters.Length;
            }

            if ((this._filters == null) || (this._filters.Length == 0))
            {
                return 0;
            }


            foreach (Filter filter in this._filters)
            {
                bool isEmptyFilter = true;
                // Sprawdzenie, czy filtr jest w SPC
                foreach (SimpleParameter s in spc)
                {
                    if (filter.Name == s.Name)
                    {
                        isEmptyFilter = false;
                        break;
                    }
                }

                if (isEmptyFilter)
                {
                    emptyFilters++;
                }
            }

            return emptyFilters;

        }
    }
}
