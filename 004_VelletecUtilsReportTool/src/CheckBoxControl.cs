/*
 * Describes a multiple-choice filter control. Its items come from a fill query with chosen display
 * and value columns, and it adds a limit on the item count, a grow flag and an optional
 * default-value query. The constructor swaps the inherited filter query for the check-box filter
 * text supplied by the filter wrapper. PolishBoolean and SqlString properties face the property
 * grid, while hidden string and bool twins over the same fields carry the XML attributes.
 */
using System.Drawing.Design;
using System.ComponentModel;
namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// CheckBox control
    /// </summary>
    public class CheckBoxControl : AbstractControl
    {
        #region Constructors

        public CheckBoxControl()
        {
            Name = "Pole wyboru wielokrotnego";
            _imageIndex = 2;
            // This runs after AbstractControl's field initializer has set _filterSql to the
            // generic filter, so this replacement wins. A FilterSql attribute loaded from XML
            // later overwrites it again. If the wrapper is not an IFilterWrapper, the as cast
            // gives null and the member access throws.
            _filterSql = (DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper") as DbWrapper.IFilterWrapper).CheckBoxFilter;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets grow method
        /// </summary>
        [DisplayName("Możliwe rozciągnięcie")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlIgnore]
        public PolishBoolean CanGrow
        {
            get
            {
                // Reads _canGrow, which is saved as the CanGrow attribute through
                // SerializedCanGrow.
                if (_canGrow)
                {
                    return PolishBoolean.Tak;
                }
                return PolishBoolean.Nie;
            }
            set
            {
                if (value == PolishBoolean.Tak)
                {
                    _canGrow = true;
                }
                else
                {
                    _canGrow = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets max items
        /// </summary>
        [DisplayName("Maksymalna liczba pozycji")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlAttribute]
        public int MaxItems
        {
            get => _maxItems;
            set
            {
                // Zero and negative values are ignored silently: setting 0 when the limit is 3
                // leaves 3. XmlSerializer also goes through this setter, so a non-positive
                // MaxItems attribute in a file leaves the previous value as well.
                if (value > 0)
                {
                    _maxItems = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets default value query
        /// </summary>
        [DisplayName("Wartość początkowa")]
        [Category("Inne")]
        [Description("Wartość początkowa pola.")]
        [System.Xml.Serialization.XmlIgnore]
        public SqlString SqlDefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }

        /// <summary>
        /// Gets serialized default value
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("DefaultValue")]
        public string DefaultValue
        {
            // Saved under the attribute name DefaultValue; the grid-facing SqlDefaultValue edits
            // the same _defaultValue field.
            get => _defaultValue.Value;
            set => _defaultValue = new SqlString(value);
        }

        /// <summary>
        /// Gets or sets fill query
        /// </summary>
        [DisplayName("Zapytanie wypełniające")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlIgnore]
        public SqlString FillSql
        {
            get => _fillSql;
            set => _fillSql = value;
        }

        /// <summary>
        /// Gets or sets fill displayed member
        /// </summary>
        [DisplayName("Pole wyświetlane")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlAttribute]
        public string FillDisplayMember
        {
            get => _displayMember;
            set => _displayMember = value;
        }

        /// <summary>
        /// Gets or sets fill value member
        /// </summary>
        [DisplayName("Pole wartości")]
        [Category("Dane wyświetlane")]
        [System.Xml.Serialization.XmlAttribute]
        public string FillValueMember
        {
            get => _valueMember;
            set => _valueMember = value;
        }

        /// <summary>
        /// Gets serialized fill query
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("FillSql")]
        public string SerializedFillSql
        {
            get => FillSql.Value;
            set => FillSql = new SqlString(value);
        }

        /// <summary>
        /// Gets or sets serialized can grow
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("CanGrow")]
        public bool SerializedCanGrow
        {
            get => _canGrow;
            set => _canGrow = value;
        }

        #endregion

        #region Fields

        /// <summary>
        /// These defaults apply to new controls and to XML files that lack the matching attribute:
        /// three items, empty queries and no growth.
        /// </summary>
        private int _maxItems = 3;
        private SqlString _fillSql = SqlString.Empty;
        private bool _canGrow = false;
        private SqlString _defaultValue = SqlString.Empty;
        /// <summary>
        /// The display and value member names stay null until set, and XmlSerializer writes no
        /// attribute for a null string.
        /// </summary>
        private string _displayMember;
        private string _valueMember;
        #endregion
    }
}
