/*
 * Describes a designer combo-box control: the query that fills it, which result columns give
 * display text and value, whether an empty choice is offered and with what text, the selected
 * start position, and a query tying it to a parent control's filter. Properties meant for the
 * property grid carry display names and categories. Values whose types the XmlSerializer cannot
 * write directly (SqlString, PolishBoolean) are marked XmlIgnore and mirrored by hidden
 * Browsable(false) properties that hold plain strings or bools as XML attributes. Both members of
 * each pair read and write the same backing field, so a change made through one is seen through
 * the other.
 */
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.DbWrapper;
using System.ComponentModel;

namespace Velletec.Utils.ReportTool
{
	public class ComboBoxControl : AbstractControl, Model.IControlConnected
	{

		private string _displayMember;
		private string _valueMember;

		private SqlString _fillSql=SqlString.Empty;
		private bool _nullValue=true;
		private string _nullValueString="[brak]";
		private SqlString _connectedControlSqlQuery=new SqlString("");

		/// <summary>
		/// Sets the default display name and image index, and takes its filter SQL from the
		/// ComboBoxFilter of the wrapper that WrapperFactory returns for "FilterWrapper". That
		/// wrapper must therefore be reachable whenever a control is created, including when the
		/// XmlSerializer builds one through this parameterless constructor.
		/// </summary>
		public ComboBoxControl():base()
		{
			Name="Lista wyboru";
			_imageIndex=1;
			_filterSql=((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper")).ComboBoxFilter;
		}

        [DisplayName("Możliwy brak wartości")]
        [System.ComponentModel.Category("Dane wyświetlane")]
        [XmlIgnore]
        public PolishBoolean NullValue
        {
            get
            {
                return _nullValue ? PolishBoolean.Tak : PolishBoolean.Nie;
            }
            set
            {
                // Only Tak maps to true; any other PolishBoolean value clears the flag.
                _nullValue = value == PolishBoolean.Tak;
            }

        }

        [DisplayName("Treść braku wyboru")]
        [System.ComponentModel.Category("Dane wyświetlane")]
        [XmlAttribute]
        public string NullValueString
        {
            get
            {
                return _nullValueString;
            }
            set
            {
                _nullValueString = value;
            }
        }


        [DisplayName("Zapytanie wypełniające")]
        [System.ComponentModel.Category("Dane wyświetlane")]
        [XmlIgnore]
        public SqlString FillSql
        {
            get
            {
                return _fillSql;
            }
            set
            {
                _fillSql = value;
            }
        }

        [DisplayName("Pole wyświetlane")]
        [System.ComponentModel.Category("Dane wyświetlane")]
        [XmlAttribute]
        public string FillDisplayMember
        {
            get
            {
                return _displayMember;
            }
            set
            {
                _displayMember = value;
            }
        }

        [DisplayName("Pole wartości")]
        [System.ComponentModel.Category("Dane wyświetlane")]
        [XmlAttribute]
        public string FillValueMember
        {
            get
            {
                return _valueMember;
            }
            set
            {
                _valueMember = value;
            }
        }


        [DisplayName("Wybrana pozycja początkowa")]
        [System.ComponentModel.Category("Inne")]
        [System.ComponentModel.Description("Wartość początkowa pola tekstowego.")]
        [XmlAttribute("DefaultValue")]
        public int DefaultValue
        {
            get;
            set;
        }

		[System.ComponentModel.Browsable(false)]
		[XmlAttribute("FillSql")]
		public string SerializedFillSql
		{
			get
			{
				return FillSql.Value;
			}
			set
			{
				// Reading XML wraps the attribute text in a new SqlString, replacing whatever
				// FillSql held.
				FillSql = new SqlString(value);
			}

		}
		[System.ComponentModel.Browsable(false)]
		[XmlAttribute("NullValue")]
		public bool SerializedNullValue
		{
			get
			{
				return _nullValue;
			}
			set
			{
				_nullValue = value;
			}

		}

		[System.ComponentModel.Browsable(false)]
		[XmlAttribute("ConnectedControlSqlQueryString")]
		public string ConnectedControlSqlQueryString
		{
			get
			{
				return _connectedControlSqlQuery.Value;
			}
			set
			{
				_connectedControlSqlQuery = new SqlString(value);
			}

		}



		#region IControlConnected Members

		[System.ComponentModel.Category("Filtr nadrzędny")]
		[DisplayName("Zapytanie definiujące filtr")]
		[System.ComponentModel.Description("Ta właściwość określa zapytanie SQL tworzące filtr")]
		[XmlIgnore]
		public SqlString ConnectedControlSqlQuery
		{
			get
			{
				return _connectedControlSqlQuery;
			}
			set
			{
				_connectedControlSqlQuery = value;
			}
		}
		#endregion

	}

}
