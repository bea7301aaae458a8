/*
 * Holds the layout and filter settings shared by the report filter controls, and the rules that
 * guard them. Changes to position and span are checked against the owning GroupGrid when one is
 * attached. With no grid, any value is accepted, and that is how XML loading sets them. The filter
 * name is checked for forbidden characters and, through the grid, for clashes. Serialize writes a
 * control as XML rooted at its runtime class name, Deserialize reads that root name back to pick
 * the matching derived type, and AbstractControlFactory builds new controls from short type keys.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Velletec.Library.Grid;

namespace Velletec.Utils.ReportTool
{
    /// <summary>
    /// Standard delegate for events handling by inner objects
    /// </summary>
    public delegate void BackHandler();


    /// <summary>
    /// Class representation for control's data
    /// </summary>
    public class AbstractControl : DescriptedObject
    {
        #region Fields

        /// <summary>
        /// Set by derived constructors and exposed read-only through ImageIndex; the base class
        /// leaves it at 0.
        /// </summary>
        protected int _imageIndex;
        /// <summary>
        /// Top-left cell of the control, changed through the Column and Row setters.
        /// </summary>
        private int _column = 0;
        private int _row = 0;
        /// <summary>
        /// Spans in cells. The last occupied column is _column + _width - 1, so a control at column
        /// 2 with width 3 covers columns 2 to 4.
        /// </summary>
        private int _width = 1;
        private int _height = 1;
        /// <summary>
        /// Lower bound enforced by the Height setter; it stays 1 unless the int constructor sets
        /// another value.
        /// </summary>
        private int _minimalHeight = 1;
        /// <summary>
        /// Descriptor width exposed as ControlWidth, with no range check.
        /// </summary>
        private int _controlWidth = 100;

        /// <summary>
        /// Null until a caller attaches a grid. While it is null, canMove and canResize accept
        /// every value and FilterName skips the duplicate test. The Grid property is XmlIgnore, so
        /// a grid is never restored from a file.
        /// </summary>
        private GroupGrid _grid;
        private string _name = string.Empty;
        private string _filterName = string.Empty;
        private string _title = string.Empty;
        private bool _autocomplete = false;

        /// <summary>
        /// This field initializer runs for every instance, including those XmlSerializer creates,
        /// before any constructor body, so derived constructors can replace the value. It asks the
        /// wrapper factory for the filter wrapper on each construction; if the result is not an
        /// IFilterWrapper, construction throws.
        /// </summary>
        protected SqlString _filterSql = (DbWrapper.WrapperFactory.Instance.GetWrapper("FilterWrapper") as DbWrapper.IFilterWrapper).AbstractFilter;

        /// <summary>
        /// Defaults: shared descriptor width on, default value off, control active.
        /// </summary>
        private bool _defaultControlWidth = true;
        private bool _useDefaulttValue = false;
        private bool _controlactive = true;

        /// <summary>
        /// Enablement query tied to the connected control; it is saved as text through
        /// ConnectedControlEnablementQueryString.
        /// </summary>
        private SqlString _connectedControlEnablement = SqlString.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Init object
        /// </summary>
        /// <param name="minimalHeight">Miniaml height</param>
        public AbstractControl(int minimalHeight)
        {
            // Height starts at the minimum so that the Height setter's lower bound holds from the
            // start; width keeps its default of 1.
            _minimalHeight = minimalHeight;
            _height = minimalHeight;
        }

        /// <summary>
        /// Leaves the minimum height at 1; derived parameterless constructors chain to this one
        /// implicitly.
        /// </summary>
        public AbstractControl()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets object representing control which can be moved by grid
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public GroupGrid Grid
        {
            // Assigning a grid runs no checks. A control already outside a smaller grid stays
            // where it is until Column, Row, Width or Height is set again.
            get => _grid;
            set => _grid = value;
        }

        /// <summary>
        /// Get max column number
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public int MaxColumns => _column + _width - 1;

        /// <summary>
        /// Get max row number
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public int MaxRows => _row + _height - 1;

        /// <summary>
        /// Gets or sets name
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public string Name
        {
            // Derived constructors set a label here; the property is XmlIgnore, so the label is
            // not saved.
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets serialized flag of using default value
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("UseDefaultValue")]
        public bool SerializedUseDefaultValue
        {
            // Same flag as ShowDefaultValue; this bool is the form that reaches the XML.
            get => _useDefaulttValue;
            set => _useDefaulttValue = value;
        }

        /// <summary>
        /// Gets id of picture of control
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public int ImageIndex => _imageIndex;

        /// <summary>
        /// Gets or sets title of control
        /// </summary>
        [Category("Ogólne")]
        [DisplayName("Opis pola")]
        [Description("Ta właściwość określa opis znajdujący się po lewej stronie pola")]
        [System.Xml.Serialization.XmlAttribute]
        public string Title
        {
            get => _title;
            set => _title = value;
        }

        /// <summary>
        /// Gets or sets whether control should use default value
        /// </summary>
        [DisplayName("Czy pokazać wartość początkową")]
        [Category("Inne")]
        [Description("Ta właściwość określa czy kontrolka będzie używać wartości początkowej.")]
        [System.Xml.Serialization.XmlIgnore]
        public PolishBoolean ShowDefaultValue
        {
            get
            {
                if (!_useDefaulttValue)
                {
                    return PolishBoolean.Nie;
                }
                return PolishBoolean.Tak;
            }
            // Any value other than Tak turns the default value off.
            set => _useDefaulttValue = (value == PolishBoolean.Tak);
        }


        /// <summary>
        /// Gets or sets whether control is active
        /// </summary>
        [DisplayName("Kontrolka aktywna.")]
        [Category("Inne")]
        [Description("Ta właściwość określa czy kontrolka będzie ustawiona na aktywną.")]
        [System.Xml.Serialization.XmlAttribute]
        public PolishBoolean ControlActive
        {
            // Unlike ShowDefaultValue, this PolishBoolean is itself the XML attribute, so files
            // hold the enum member name rather than true or false. Autocomplete and
            // DefaultControlWidth are saved the same way.
            get
            {
                if (!_controlactive)
                {
                    return PolishBoolean.Nie;
                }
                return PolishBoolean.Tak;
            }
            set => _controlactive = (value == PolishBoolean.Tak);
        }

        /// <summary>
        /// Gets or sets whether to use autocomplete
        /// </summary>
        [DisplayName("Autouzupełnianie.")]
        [Category("Inne")]
        [Description("Ta właściwość określa czy w kontrolce ComboBox będzie dostępne autouzupełnianie.")]
        [System.Xml.Serialization.XmlAttribute]
        public PolishBoolean Autocomplete
        {
            get
            {
                if (!_autocomplete)
                {
                    return PolishBoolean.Nie;
                }
                else
                {
                    return PolishBoolean.Tak;
                }
            }
            set => _autocomplete = (value == PolishBoolean.Tak);
        }

        /// <summary>
        /// Gets or sets whether control descriptor should be align to rest of control including control title length
        /// </summary>
        [Category("Ogólne")]
        [DisplayName("Domyślna szerokość opisu.")]
        [Description("Ta właściwość określa czy opis powinien mieć szerokość zdefiniowaną dla całej sekcji.")]
        [System.Xml.Serialization.XmlAttribute]
        public PolishBoolean DefaultControlWidth
        {
            get
            {
                if (_defaultControlWidth)
                {
                    return PolishBoolean.Tak;
                }
                return PolishBoolean.Nie;
            }
            set
            {
                if (value == PolishBoolean.Tak)
                {
                    _defaultControlWidth = true;
                }
                else
                {
                    _defaultControlWidth = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets control descriptor length
        /// </summary>
        [Category("Ogólne")]
        [DisplayName("Szerokość opisu")]
        [Description("Ta właściwość określa szerokość opisu kontrolki i działa gdy Domyślna szerokość opisu jest wyłączona.")]
        [System.Xml.Serialization.XmlAttribute]
        public int ControlWidth
        {
            // Accepts any int, including zero or negative.
            get => _controlWidth;
            set => _controlWidth = value;
        }

        /// <summary>
        /// Gets or sets control column position in grid
        /// </summary>
        [Category("Położenie")]
        [DisplayName("Numer kolumny")]
        [Description("Ta właściwość określa w której kolumnie znajduje się kontrolka")]
        [System.Xml.Serialization.XmlAttribute]
        public int Column
        {
            get => this._column;
            set
            {
                // A rejected move is ignored without an error and the column keeps its old value.
                // With a 4-column grid and width 2, column 3 ends at 3 + 2 - 1 = 4 and is
                // accepted, while column 4 ends at 5 and is refused.
                if (!this.canMove(this._row, value))
                {
                    return;
                }
                this._column = value;
            }
        }

        /// <summary>
        /// Gets or sets control row position in grid
        /// </summary>
        [Category("Położenie")]
        [DisplayName("Wiersz")]
        [Description("Ta właściwość określa w którym wierszu znajduje się kontrolka")]
        [System.Xml.Serialization.XmlAttribute]
        public int Row
        {
            get => this._row;

            set
            {
                // Rows follow the same rule with the current height: in a 5-row grid, a control of
                // height 2 may start at row 4 at most.
                if (!this.canMove(value, this._column))
                {
                    return;
                }
                this._row = value;
            }
        }
        /// <summary>
        /// Gets or sets control width
        /// </summary>
        [Category("Wielkość")]
        [DisplayName("Szerokość")]
        [Description("Ta właściwość określa ile kolumn zajmuje kontrolka")]
        [System.Xml.Serialization.XmlAttribute("ColumnSpan")]
        public int Width
        {
            get => this._width;
            set
            {
                // Checks the new width together with the current height. Both the grid bounds and
                // the grid's own resize test must pass; otherwise the width stays as it was.
                if (!this.canResize(value, this._height))
                {
                    return;
                }
                this._width = value;
            }

        }

        /// <summary>
        /// Gets or sets control height
        /// </summary>
        [Category("Wielkość")]
        [DisplayName("Wysokość")]
        [Description("Ta właściwość określa ile wierszy zajmuje kontrolka")]
        [System.Xml.Serialization.XmlAttribute("RowSpan")]
        public int Height
        {
            get => this._height;
            set
            {
                // Values below the minimal height are dropped before the grid is consulted, even
                // when no grid is attached.
                if (value < _minimalHeight)
                {
                    return;
                }
                if (!this.canResize(this._width, value))
                {
                    return;
                }
                this._height = value;
            }

        }

        /// <summary>
        /// Gets or sets control filtr name
        /// </summary>
        [Category("Filtr")]
        [DisplayName("Nazwa filtru")]
        [Description("Ta właściwość określa nazwę filtru")]
        [System.Xml.Serialization.XmlAttribute]
        public string FilterName
        {
            get => _filterName;
            set
            {
                // testName throws ApplicationException for a bad name, and TestExistence runs
                // before the assignment, so an exception from either call leaves the old name in
                // place.
                testName(value);
                if (_grid != null)
                {
                    _grid.TestExistence(value, this);
                }
                _filterName = value;
            }
        }

        /// <summary>
        /// Gets or sets control filtr select query
        /// </summary>
        [Category("Filtr")]
        [DisplayName("Zapytanie definiujące filtr")]
        [Description("Ta właściwość określa zapytanie SQL tworzące filtr")]
        [System.Xml.Serialization.XmlIgnore]
        public SqlString FilterSql
        {
            get => _filterSql;
            set => _filterSql = value;
        }

        /// <summary>
        /// Gets or sets parent's control name
        /// </summary>
        [Category("Filtr nadrzędny")]
        [DisplayName("Nazwa filtru nadrzędnego")]
        [Description("Ta właściwość określa nazwę filtru nadrzędnego")]
        [System.Xml.Serialization.XmlAttribute("ConnectedControlName")]
        public string ConnectedControlName
        {
            // A plain string with no validation, unlike FilterName.
            get; set;
        }

        /// <summary>
        /// Parent's control [Enable] property
        /// </summary>
        [Category("Filtr nadrzędny")]
        [DisplayName("Enable")]
        [Description("Ta właściwość określa właściwość Enable kontrolki w zależności od wartości kontrolki nadrzędnej")]
        [System.Xml.Serialization.XmlIgnore]
        public SqlString ConnectedControlEnablementQuery
        {
            get => _connectedControlEnablement;
            set => _connectedControlEnablement = value;
        }

        /// <summary>
        /// Parent's control [Enable] property
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("ConnectedControlEnablementQueryString")]
        public string ConnectedControlEnablementQueryString
        {
            // Serialized text of the enablement query; loading wraps the string in a new
            // SqlString.
            get => _connectedControlEnablement.Value;
            set => _connectedControlEnablement = new SqlString(value);
        }

        /// <summary>
        /// Serialized Sql query
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlAttribute("FilterSql")]
        public string SerializedFilterSql
        {
            // The setter writes the field directly, so XML loading replaces any filter text a
            // constructor installed.
            get => FilterSql.Value;
            set => _filterSql = new SqlString(value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks if control can resize
        /// </summary>
        /// <param name="width">New width</param>
        /// <param name="height">New height</param>
        /// <returns>True if can resize</returns>
        private bool canResize(int width, int height)
        {
            bool flag = false;
            // With no grid, every size is allowed.
            if (_grid != null)
            {
                // Bounds come first: a control at column 2 and row 1 with width 3 and height 2
                // needs at least 4 grid columns and 2 grid rows. A bounds failure returns false
                // without calling the grid.
                if (((_column + width) - 1) <= _grid.Columns && ((_row + height) - 1) <= _grid.Rows)
                {
                    flag = true;
                }
                else
                {
                    return false;
                }
                // Once within bounds, the grid's answer alone sets the result and overwrites the
                // flag set above.
                if (_grid.TestControlResize(this, width, height))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Checks if control can move
        /// </summary>
        /// <param name="row">New row number</param>
        /// <param name="column">New column number</param>
        /// <returns>True if can move</returns>
        private bool canMove(int row, int column)
        {
            bool flag = false;
            if (_grid != null)
            {
                // Moves check the grid bounds with the current width and height only; the grid's
                // TestControlResize is not called here.
                if (((column + _width) - 1) <= _grid.Columns && ((row + _height) - 1) <= _grid.Rows)
                {
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Tests control name
        /// </summary>
        /// <param name="name">Name to test</param>
        private void testName(string name)
        {
            bool flag = false;
            // An empty name sets the flag and is rejected below. A null name instead reaches
            // IndexOfAny and raises NullReferenceException there.
            if (name == null || name.Length == 0)
            {
                flag = true;
            }
            // Rejects brackets, asterisk, minus, plus, equals, hash, at, dot, question mark, space
            // and parentheses. For example, Region_A passes, while Region A and Region.A throw.
            if (name.IndexOfAny(new char[]
                {
                    '[',
                    ']',
                    '*',
                    '-',
                    '+',
                    '=',
                    '#',
                    '@',
                    '.',
                    '?',
                    ' ',
                    '(',
                    ')'
                }) >= 0)
            {
                flag = true;
            }
            if (flag)
            {
                throw new ApplicationException("Nazwa filtru nie może zawiera niepoprawne znaki");
            }
        }


        /// <summary>
        /// Serializes control to xml
        /// </summary>
        /// <param name="path">Path with file name to write</param>
        public void Serialize(string path)
        {
            System.Xml.XmlTextWriter xmlWriter = null;
            try
            {
                // XmlTextWriter creates the file or truncates an existing one, and writes UTF-8.
                xmlWriter = new System.Xml.XmlTextWriter(path, System.Text.Encoding.UTF8);

                // Serializing by runtime type includes the derived class's attributes and names
                // the root element after that class, which Deserialize relies on.
                Type myType = this.GetType();
                var serializer = new System.Xml.Serialization.XmlSerializer(myType);
                serializer.Serialize(xmlWriter, this);
            }
            finally
            {
                // Closing in finally releases the file even when serialization throws.
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
        }

        /// <summary>
        /// Create's proper type of control, deserialize it from xml file and returnes abstract control
        /// </summary>
        /// <param name="path">Path  to file with file name to read</param>
        /// <returns>Deserialized control</returns>
        public static AbstractControl Deserialize(string path)
        {
            // First pass: open the file only to learn the root element's name, then close it. A
            // missing file throws here before anything is read.
            var fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open);
            string typeName;
            try
            {

                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(fileStream);
                xmlReader.Read();
                var document = new System.Xml.XmlDocument();
                document.Load(xmlReader);

                // For a file written by Serialize, this is the control's class name, for example
                // CalendarControl.
                typeName = document.DocumentElement.Name;
            }
            finally
            {
                fileStream.Close();
            }

            // Second pass: reopen the file from the start, since the first stream is closed, and
            // deserialize with a serializer for the named type.
            var myFileStream = new System.IO.FileStream(path, System.IO.FileMode.Open);
            AbstractControl result = null;
            try
            {

                System.Xml.XmlReader myXmlReader = System.Xml.XmlReader.Create(myFileStream);

                System.Xml.Serialization.XmlSerializer serializer = null;


                // A root name outside these seven cases leaves result null, and that null is
                // returned without error.
                switch (typeName)
                {
                    case "MultiListControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(MultiListControl));

                        result = (serializer.Deserialize(myXmlReader) as MultiListControl);
                        break;
                    case "RadioButtonControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(RadioButtonControl));

                        result = (serializer.Deserialize(myXmlReader) as RadioButtonControl);
                        break;
                    case "CalendarControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(CalendarControl));

                        result = (serializer.Deserialize(myXmlReader) as CalendarControl);
                        break;
                    case "CheckBoxControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(CheckBoxControl));

                        result = (serializer.Deserialize(myXmlReader) as CheckBoxControl);
                        break;
                    case "TextBoxControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(TextBoxControl));

                        result = (serializer.Deserialize(myXmlReader) as TextBoxControl);
                        break;
                    case "ComboBoxControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(ComboBoxControl));

                        result = (serializer.Deserialize(myXmlReader) as ComboBoxControl);
                        break;
                    case "NumericBoxControl":
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(NumericBoxControl));

                        result = (serializer.Deserialize(myXmlReader) as NumericBoxControl);
                        break;
                }

            }
            finally
            {
                myFileStream.Close();
            }
            return result;
        }

        #endregion

    }

    /// <summary>
    /// Class containing methods creating certain control objects
    /// </summary>
    public class AbstractControlFactory
    {
        #region Constructors

        /// <summary>
        /// The private constructor stops instances being created from outside; the class is used
        /// through its static methods.
        /// </summary>
        private AbstractControlFactory()
        {
        }

        #endregion

        #region Methods



        /// <summary>
        /// Create and returns abstract control object by certain name
        /// </summary>
        /// <param name="name">Name of control type</param>
        /// <returns>Abstract control</returns>
        public static AbstractControl GetAbstractControl(string name)
        {
            AbstractControl abstractControl = null;

            // Matching ignores case through ToLower, so ComboBox and COMBOBOX both give a
            // ComboBoxControl. An unknown key returns null, and a null key throws. These keys
            // differ from the class names that Deserialize matches.
            switch (name.ToLower())
            {
                case "textbox":
                    abstractControl = new TextBoxControl();
                    break;
                case "numericbox":
                    abstractControl = new NumericBoxControl();
                    break;
                case "combobox":
                    abstractControl = new ComboBoxControl();
                    break;
                case "checkbox":
                    abstractControl = new CheckBoxControl();
                    break;
                case "radiobutton":
                    abstractControl = new RadioButtonControl();
                    break;
                case "multilist":
                    abstractControl = new MultiListControl();
                    break;
                case "calendar":
                    abstractControl = new CalendarControl();
                    break;
            }

            return abstractControl;
        }

        /// <summary>
        /// Builds a button bar item for dragging a control. Only a TextBoxControl gets a key,
        /// TextBox; any other control type gets an item with no key assigned.
        /// </summary>
        public static Janus.Windows.ButtonBar.ButtonBarItem GetDragData(AbstractControl control)
        {
            Janus.Windows.ButtonBar.ButtonBarItem buttonBarItem = new Janus.Windows.ButtonBar.ButtonBarItem();

            if (control is TextBoxControl)
            {
                buttonBarItem.Key = "TextBox";
            }

            return buttonBarItem;
        }
        #endregion

    }
}
