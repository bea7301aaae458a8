/*
 * Holds a named report filter, defined either by the SQL that builds it or by a ready value; each
 * constructor leaves the other member null.
 */
namespace Velletec.Utils.ReportTool
{
	public class Filter
	{

		private string _name;
		private SqlString _sql;
		private object _value;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public SqlString Sql
		{
			get
			{
				return _sql;
			}
			set
			{
				_sql = value;
			}
		}

		public object Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		public Filter(string name,SqlString sql)
		{
            _name = name;
            _sql = sql;
		}

        public Filter(string name, object value)
        {
            _name = name;
            _value = value;
        }


	}
}
