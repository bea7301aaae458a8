/*
 * Describes a date-field filter control: its calendar style, whether it starts empty, whether it
 * may be left without a value, and an optional SQL query for the start date. Each flag has two
 * faces over one backing field. One is a PolishBoolean or SqlString property shown in the property
 * grid and marked XmlIgnore. The other is a hidden bool or string property that XmlSerializer
 * writes as an attribute. Editing either face changes the same state, so grid edits and saved XML
 * stay in step.
 */
using System.Drawing.Design;
using System.ComponentModel;
namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Calendar control 
    /// </summary>
    public class CalendarControl : AbstractControl
    {

        private CalendarType _type;
        private bool _initialDateEmpty = false;
        private bool _allowNullValue = true;
        private SqlString _initialDate = new SqlString();

        public CalendarControl()
        {
            // Name holds the palette label for this control type, and _imageIndex picks its
            // picture through the inherited ImageIndex property.
            Name = "Pole daty";
            _imageIndex = 5;
        }
        /// <summary>
        /// Gets or sets whether initial date is empty
        /// </summary>
        [DisplayName("Data początkowa pusta")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlIgnore]
        public PolishBoolean CanGrow
        {
            get
            {
                // This property reads and writes _initialDateEmpty, the same flag that is saved as
                // the InitialDateEmpty attribute.
                if (_initialDateEmpty)
                {
                    return PolishBoolean.Tak;
                }
                return PolishBoolean.Nie;
            }
            set
            {
                // Any value other than Tak clears the flag.
                if (value == PolishBoolean.Tak)
                {
                    _initialDateEmpty = true;
                }
                else
                {
                    _initialDateEmpty = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether empty value is allowed
        /// </summary>
        [DisplayName("Możliwy brak wartości")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlIgnore]
        public PolishBoolean AllowNullValue
        {
            get
            {
                if (_allowNullValue)
                {
                    return PolishBoolean.Tak;
                }
                return PolishBoolean.Nie;
            }
            set
            {
                if (value == PolishBoolean.Tak)
                {
                    _allowNullValue = true;
                }
                else
                {
                    _allowNullValue = false;
                }
            }
        }
        /// <summary>
        /// Gets or sets calendar type
        /// </summary>
        [DisplayName("Typ pola daty")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlAttribute("CalendarStyle")]
        public CalendarType Type
        {
            get => _type;
            set => _type = value;
        }

        /// <summary>
        /// Gets or sets init date sql query
        /// </summary>
        [DisplayName("Data początkowa")]
        [Category("Dane wyświetlane")]
        [Description("Opcjonalne pole SQL zawierające zapytanie zwracające starową datę.")]
        [System.Xml.Serialization.XmlIgnore]
        public SqlString InitialDate
        {
            get => _initialDate;
            set => _initialDate = value;
        }

        /// <summary>
        /// Gets serialized query string
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("InitialDate")]
        public string SerializedInitialDate
        {
            // The query is saved as its Value text; loading wraps the attribute string in a new
            // SqlString and stores it through InitialDate.
            get => InitialDate.Value;
            set => InitialDate = new SqlString(value);
        }

        /// <summary>
        /// Gets or sets serialized allow null value
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("AllowNullValue")]
        public bool SerializedAllowNullValue
        {
            // Shares _allowNullValue with AllowNullValue. That field starts true, so a file
            // without this attribute loads with empty values allowed.
            get => _allowNullValue;
            set => _allowNullValue = value;
        }


        /// <summary>
        /// Gets or sets serialized init date empty
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("InitialDateEmpty")]
        public bool SerializedInitialDateEmpty
        {
            get => _initialDateEmpty;
            set => _initialDateEmpty = value;
        }

    }
}
