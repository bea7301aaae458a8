/*
 * Holds the settings for a map of values per JST code, saves and loads them as XML, and turns
 * them, together with a bound DataTable, into named string parameters. XmlSerializer handles the
 * plain fields directly, while colors and ranges pass through string and array surrogate
 * properties. GetParameters checks the column bindings and sorts the table by the JST column. It
 * then makes one pass to collect codes, names, values and the min and max, and a second pass to
 * pick a color for each row. buildLegend and getGradientColor read that stored min and max, so
 * they only give meaningful results after GetParameters has run.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Drawing;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Data;

namespace Velletec.Utils.ReportTool {
	[XmlRoot("Map")]
	public class Map {
		private string _mapTitle = null;
		/// <summary>
		/// XmlSerializer writes only public members, so this attribute on private fields changes
		/// nothing. Colors reach XML as strings through the Xml* properties further down.
		/// </summary>
		[XmlIgnore]
		private ArrayList _ranges = new ArrayList();
		[XmlIgnore]
		private Color _colorBackground = Color.White;
		[XmlIgnore]
		private Color _colorWLine = Color.Black;
		[XmlIgnore]
		private Color _colorPLine = Color.Gray;
		[XmlIgnore]
		private Color _colorGLine =Color.Silver;
		private bool _show3D = false;
		private string _showJST = null;
		/// <summary>
		/// DetailGrid exposes this as its int value, so XML stores 0, 1 or 2. The cast back into
		/// the enum accepts any int without checking it.
		/// </summary>
		public enum GridType {
			Wojewodztwo,
			Powiat,
			Gmina
		}
		private GridType _detailGrid = GridType.Powiat;
		private bool _showColumns = true;
		[XmlIgnore]
		private Color _colorForeMinimum = Color.Red;
		[XmlIgnore]
		private Color _colorForeMaximum = Color.Blue;
		[XmlIgnore]
		private Color _colorMinimumRange = Color.White;
		[XmlIgnore]
		private DataTable _table = null;
		[XmlIgnore]
		private DataTable _legendTable = null;

		public event EventHandler JstMemberChanged;
		/// <summary>
		/// Raised with null event args, so handlers must not read e. Every *Changed event in this
		/// class follows the same pattern.
		/// </summary>
		private void onJstMemberChanged() {
			if(JstMemberChanged != null) {
				JstMemberChanged(this, null);
			}
		}
		private string _jstMember = null;		
		/// <summary>
		/// Reads as an empty string when unset, so bound editors never get null. The setter raises
		/// the event on every assignment, even when the value is unchanged.
		/// </summary>
		public string JstMember {
			get {
				if(_jstMember != null) {
					return _jstMember;
				} else {
					return string.Empty;
				}
			}
			set {
				_jstMember = value;
				onJstMemberChanged();
			}
		}

		public event EventHandler ValueMemberChanged;
		private void onValueMemberChanged() {
			if(ValueMemberChanged != null) {
				ValueMemberChanged(this, null);
			}
		}
		private string _valueMember = null;		
		public string ValueMember {
			get {
				if(_valueMember != null) {
					return _valueMember;
				} else {
					return string.Empty;
				}
			}
			set {
				_valueMember = value;
				onValueMemberChanged();
			}
		}

		public event EventHandler NameMemberChanged;
		private void onNameMemberChanged() {
			if(NameMemberChanged != null) {
				NameMemberChanged(this, null);
			}
		}
		private string _nameMember = null;		
		public string NameMember {
			get {
				if(_nameMember != null) {
					return _nameMember;
				} else {
					return string.Empty;
				}
			}
			set {
				_nameMember = value;
				onNameMemberChanged();
			}
		}

		public event EventHandler ColorMemberChanged;
		private void onColorMemberChanged() {
			if(ColorMemberChanged != null) {
				ColorMemberChanged(this, null);
			}
		}
		private string _colorMember = null;		
		public string ColorMember {
			get {
				if(_colorMember != null) {
					return _colorMember;
				} else {
					return string.Empty;
				}
			}
			set {
				_colorMember = value;
				onColorMemberChanged();
			}
		}

		private string _mapDataSource = null;
		private decimal _min = 0;
		private decimal _max = 0;
		private bool _showRanges = false;
		private bool _manualLegend = false;
		private string _legendDataSource = null;

		[XmlIgnore]
		public ArrayList Ranges {
			get {
				return _ranges;
			}
			set {
				_ranges = value;
			}
		}
		[XmlElement("Ranges")]
		public MapRange[] XmlRanges {
			get {
				MapRange[] ranges = new MapRange[_ranges.Count];
				for(int i = 0; i < _ranges.Count; i++) {
					ranges[i] = (MapRange)_ranges[i];
				}
				return ranges;
			}
			set {
				_ranges.Clear();
				if(value != null) {
					foreach(MapRange range in value) {
						_ranges.Add(range);
					}
				}
			}
		}
		
		/// <summary>
		/// ShowRanges and ShowGradient share one flag and are each other's negation while
		/// ManualLegend is off; ManualLegend on makes both read false. Setting either to true
		/// switches ManualLegend off, while ShowRanges = false gives ShowGradient true only if
		/// ManualLegend was already off.
		/// </summary>
		public bool ShowRanges {
			get {
				if(_manualLegend) {
					return false;
				} else {
					return _showRanges;
				}
			}
			set {
				_showRanges = value;
				if(value) {
					_manualLegend = false;
				}
			}
		}

		public bool ShowGradient {
			get {
				if(_manualLegend) {
					return false;
				} else {
					return !_showRanges;
				}
			}
			set {
				// Setting false selects ranges but, unlike setting true, leaves ManualLegend as it
				// is.
				_showRanges = !value;
				if(value) {
					_manualLegend = false;
				}
			}
		}

		public bool ManualLegend {
			get {
				return _manualLegend;
			}
			set {
				_manualLegend = value;
			}
		}

		public string LegendDataSource {
			get {
				if(_legendDataSource != null) {
					return _legendDataSource;
				} else {
					return "";
				}
			}
			set {
				_legendDataSource = value;
			}
		}

		public string MapTitle {
			get{
				if(_mapTitle == null) {
					return string.Empty;
				} else {
					return _mapTitle;
				}
			}
			set {
				_mapTitle = value;
			}
		}

		public string MapDataSourceName {
			get {
				if(_mapDataSource != null) {
					return _mapDataSource;
				} else {
					return "";
				}
			}
			set {
				_mapDataSource = value;
			}
		}

		[XmlIgnore]
		public Color ColorBackground {
			get {
				return _colorBackground;
			}
			set {
				_colorBackground = value;
			}
		}

		[XmlIgnore]
		public Color ColorWLine {
			get {
				return _colorWLine;
			}
			set {
				_colorWLine = value;
			}
		}

		[XmlIgnore]
		public Color ColorPLine {
			get {
				return _colorPLine;
			}
			set {
				_colorPLine = value;
			}
		}

		[XmlIgnore]
		public Color ColorGLine {
			get {
				return _colorGLine;
			}
			set {
				_colorGLine = value;
			}
		}

		public bool Show3D {
			get {
				return _show3D;
			}
			set {
				_show3D = value;
			}
		}

		/// <summary>
		/// Null and "0" are both stored as "0" and read back as an empty string. XML written from
		/// either therefore holds an empty element, which reloads as "", and GetParameters still
		/// sends that as "0".
		/// </summary>
		public string ShowJST {
			get {
				if(_showJST == "0") {
					return "";
				}
				if(_showJST == null) {
					return "";
				} 
				return _showJST;
			}
			set {
				if(value == null || value == "0") {
					_showJST = "0";
				} else {
					_showJST = value;
				}
			}
		}

		[XmlIgnore]
		public bool ShowJSTBool {
			get {
				if(_showJST == null || _showJST == "0" || _showJST == "") {
					return false;
				} else {
					return true;
				}
			}
			// Only switching off is handled here. Assigning true leaves the stored value
			// unchanged, so a non-zero value has to come through ShowJST.
			set {
				if(!value) {
					_showJST = "0";
				}
			}
		}

		public int DetailGrid {
			get {
				return (int)_detailGrid;
			}
			set {
				_detailGrid = (GridType)value;
			}
		}

		public bool ShowColumns {
			get {
				return _showColumns;
			}
			set {
				_showColumns = value;
			}
		}

		[XmlIgnore]
		public Color ColorForeMinimum {
			get {
				return _colorForeMinimum;
			}
			set {
				_colorForeMinimum = value;
			}
		}

		[XmlIgnore]
		public Color ColorForeMaximum {
			get {
				return _colorForeMaximum;
			}
			set {
				_colorForeMaximum = value;
			}
		}

		[XmlIgnore]
		public Color ColorMinimumRange {
			get {
				return _colorMinimumRange;
			}
			set {
				_colorMinimumRange = value;
			}
		}

		/// <summary>
		/// Each of these string surrogates stands in for the ignored Color property of the same
		/// name when saving and loading through ColorSerializer.
		/// </summary>
		[XmlElement("ColorBackground")]
		public string XmlColorBackground {
			get {
				return ColorSerializer.SerializeColor(_colorBackground);
			}
			set {
				_colorBackground = ColorSerializer.DeserializeColor(value);
			}
		}

		[XmlElement("ColorWLine")]
		public string XmlColorWLine {
			get {
				return ColorSerializer.SerializeColor(_colorWLine);
			}
			set {
				_colorWLine = ColorSerializer.DeserializeColor(value);
			}
		}

		[XmlElement("ColorPLine")]
		public string XmlColorPLine {
			get {
				return ColorSerializer.SerializeColor(_colorPLine);
			}
			set {
				_colorPLine = ColorSerializer.DeserializeColor(value);
			}
		}

		[XmlElement("ColorGLine")]
		public string XmlColorGLine {
			get {
				return ColorSerializer.SerializeColor(_colorGLine);
			}
			set {
				_colorGLine = ColorSerializer.DeserializeColor(value);
			}
		}

		[XmlElement("ColorForeMinimum")]
		public string XmlColorForeMinimum {
			get {
				return ColorSerializer.SerializeColor(_colorForeMinimum);
			}
			set {
				_colorForeMinimum = ColorSerializer.DeserializeColor(value);
			}
		}
		
		[XmlElement("ColorForeMaximum")]
		public string XmlColorForeMaximum {
			get {
				return ColorSerializer.SerializeColor(_colorForeMaximum);
			}
			set {
				_colorForeMaximum = ColorSerializer.DeserializeColor(value);
			}
		}

		[XmlElement("ColorMinimumRange")]
		public string XmlColorMinimumRange {
			get {
				return ColorSerializer.SerializeColor(_colorMinimumRange);
			}
			set {
				_colorMinimumRange = ColorSerializer.DeserializeColor(value);
			}
		}

		/// <summary>
		/// Must be set before GetParameters, which reads its columns and sorts its DefaultView in
		/// place.
		/// </summary>
		[XmlIgnore]
		public DataTable Table {
			get {
				return _table;
			}
			set {
				_table = value;
			}
		}		
		
		[XmlIgnore]
		public DataTable LegendTable {
			get {
				return _legendTable;
			}
			set {
				_legendTable = value;
			}
		}

		/// <summary>
		/// Throws ApplicationException when JstMember or ValueMember is empty or names a column
		/// missing from Table, and Table itself must not be null. Flags are sent as "1" or "0",
		/// colors as hex, and the per-row lists as comma-separated text.
		/// </summary>
		public ArrayList GetParameters() {
			if(_jstMember == null || _jstMember == string.Empty) {
				throw new ApplicationException("Nie określono kolumny JST");
			}
			if(!_table.Columns.Contains(_jstMember)) {
				throw new ApplicationException(string.Format("Dane nie zawierają kolumny JST o nazwie {0}", _jstMember));
			}
			if(_valueMember == null || _valueMember == string.Empty) {
				throw new ApplicationException("Nie określono kolumny wartości");
			}
			if(!_table.Columns.Contains(_valueMember)) {
				throw new ApplicationException(string.Format("Dane nie zawierają kolumny wartości o nazwie {0}", _valueMember));
			}
			// Sorting puts the codes in ascending order. Because both passes below walk this same
			// view, the nth code, value, color and name all belong to the same row.
			_table.DefaultView.Sort = _jstMember + " ASC";
			ArrayList parameters = new ArrayList();

			parameters.Add(new MapParameter("colorBackground", getHexFromColor(this._colorBackground)));
			parameters.Add(new MapParameter("colorWLine", getHexFromColor(this._colorWLine)));
			parameters.Add(new MapParameter("colorPLine", getHexFromColor(this._colorPLine)));
			parameters.Add(new MapParameter("colorGLine", getHexFromColor(this._colorGLine)));

			parameters.Add(new MapParameter("mapTitle", this._mapTitle));
			parameters.Add(new MapParameter("show3D", this._show3D ? "1" : "0"));
			parameters.Add(new MapParameter("showJST", this._showJST == null || this._showJST == string.Empty ? "0" : this._showJST));
			parameters.Add(new MapParameter("detailGrid", ((int)this._detailGrid).ToString()));
			parameters.Add(new MapParameter("showColumns", this._showColumns ? "1" : "0"));

			// With no rows, the four jst* parameters are left out entirely, but the legend is
			// still added.
			if(_table.Rows.Count > 0) {
				StringBuilder jstCodes = new StringBuilder();
				StringBuilder jstValues = new StringBuilder();
				StringBuilder jstColors = new StringBuilder();
				StringBuilder jstNames = new StringBuilder();
				// Start at the opposite extremes so the first non-null value sets both; if no row
				// has a value both are set to zero below.
				decimal min = Decimal.MaxValue, max = Decimal.MinValue;
				foreach(DataRowView r in _table.DefaultView) {
					// Rows with a null value are skipped in every list.
					if(r.Row[this._valueMember] != DBNull.Value) {
						if(jstCodes.Length > 0) {
							jstCodes.Append(",");
						}
						// The cell text is cut to its first six characters, so a code shorter than
						// six characters makes Substring throw ArgumentOutOfRangeException.
						jstCodes.Append(r.Row[this._jstMember].ToString().Substring(0, 6));
						if(_nameMember != null && _nameMember != "") {
							if(jstNames.Length > 0) {
								jstNames.Append(",");
							}
							// A null name cell appends empty text, which keeps the comma count in
							// step with the codes.
							jstNames.Append(r.Row[this._nameMember].ToString());
						}
						decimal currentValue = Convert.ToDecimal(r.Row[this._valueMember]);
						if(jstValues.Length > 0) {
							jstValues.Append(",");
						}
						// A culture-formatted decimal may use a comma, which would clash with the
						// list separator, so "12,5" is sent as "12.5".
						jstValues.Append(currentValue.ToString().Replace(",", "."));
						if(currentValue > max) {
							max = currentValue;
						}
						if(currentValue < min) {
							min = currentValue;
						}
					}
				}
				// If no row has a value, min stays at MaxValue and max at MinValue. Both then drop
				// to zero so the gradient and legend have a defined range.
				if(min > max) {
					min = 0;
					max = 0;
				}
				// Stored so that getGradientColor and buildLegend, both called after this,
				// interpolate over the range just found.
				this._min = min;
				this._max = max;
				// Kopiujemy tak by tablice JST odpowiadały tablicom wartości!!!
				foreach(DataRowView r in _table.DefaultView) {
					// Uses the same null test as the first pass, so the colors list has one entry
					// per code.
					if(r.Row[this._valueMember] != DBNull.Value) {
						decimal value = Convert.ToDecimal(r.Row[this._valueMember]);
						if(jstColors.Length > 0) {
							jstColors.Append(",");
						}
						// An explicit color column wins over ranges and the gradient, and its cell
						// text is passed through as is. A null cell falls back to the background
						// color in hex.
						if(_colorMember != null && _colorMember != string.Empty) {
							if(r.Row[this._colorMember] != DBNull.Value) {
								jstColors.Append(r.Row[this._colorMember].ToString());
							} else {
								jstColors.Append(getHexFromColor(_colorBackground));
							}
						} else if(_showRanges) {
							// Every range is tested, and the last one in list order whose Value is
							// at or below the row's value wins; minVal only marks that some range
							// matched. With ranges 0, 10 and 20 in that order, a value of 15 takes
							// the color of the 10 range. A value below every threshold gets
							// ColorMinimumRange.
							decimal minVal = Decimal.MaxValue;
							Color col = Color.Empty;
							foreach(MapRange range in _ranges) {
								if(value >= range.Value) {
									minVal = value;
									col = range.Color;
								}
							}
							if(minVal < Decimal.MaxValue) {
								jstColors.Append(getHexFromColor(col));
							} else {
								jstColors.Append(getHexFromColor(_colorMinimumRange));
							}
						} else {
							jstColors.Append(getGradientColor(value));
						}
					}
				}
				parameters.Add(new MapParameter("jstCodes", jstCodes.ToString()));
				parameters.Add(new MapParameter("jstValues", jstValues.ToString()));
				parameters.Add(new MapParameter("jstColors", jstColors.ToString()));
				parameters.Add(new MapParameter("jstNames", jstNames.ToString()));
			}
			// Added even when the table is empty. In that case min and max keep whatever an
			// earlier call left, which is zero on a fresh Map.
			parameters.Add(new MapParameter("mapLegend", buildLegend()));
			return parameters;
		}

		/// <summary>
		/// Returns entries joined by 'Ø', each in the form "color,label". A legend table with two
		/// or more columns takes precedence. Next, a color column gives an empty legend. Next,
		/// ranges list their hex color and name in list order. Otherwise, five evenly spaced
		/// gradient stops are built.
		/// </summary>
		private string buildLegend() {
			StringBuilder sb = new StringBuilder();
			if(_legendTable != null && _legendTable.Columns.Count > 1) {
				// Korzystamy z bazy
				foreach(DataRow row in _legendTable.Rows) {
					if(sb.Length > 0) {
						sb.Append('Ø');
					}
					sb.Append(row[0].ToString());
					sb.Append(",");
					sb.Append(row[1].ToString());
				}
			} else if(_colorMember != null && _colorMember != string.Empty) {
				// Nie podajemy legendy, bo każda JST ma indywidualny kolor
				sb.Append("");
			} else if(_showRanges) {
				foreach(MapRange range in _ranges) {
					if(sb.Length > 0) {
						sb.Append('Ø');
					}
					sb.Append(getHexFromColor(range.Color));
					sb.Append(",");
					sb.Append(range.Name);
				}
			} else {
				decimal min = _min;
				// Builds five stops from min to max in quarters. With min 0 and max 100 the step
				// is 25 and the labels are 0, 25, 50, 75 and 100. Equal min and max give five
				// identical stops colored ColorForeMaximum.
				decimal step = (_max - _min) / 4;
				for(int i = 0; i < 5; i++) {
					decimal value = min + i*step;
					if(sb.Length > 0) {
						sb.Append('Ø');
					}
					sb.Append(getGradientColor(value));
					sb.Append(",");
					// The last integer digit is '0', so a zero stop is labelled "0" rather than
					// left empty.
					sb.Append(value.ToString("#########0.##").Replace(",", "."));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Formats the color as "0x" plus two lowercase hex digits per channel and ignores alpha,
		/// so (255, 128, 0) gives "0xff8000". Color.Empty gives empty text.
		/// </summary>
		private string getHexFromColor(Color color) {
			if(color == Color.Empty) {
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("0x");
			sb.Append(Convert.ToString(color.R, 16).PadLeft(2, '0'));
			sb.Append(Convert.ToString(color.G, 16).PadLeft(2, '0'));
			sb.Append(Convert.ToString(color.B, 16).PadLeft(2, '0'));
			return sb.ToString();
		}

		/// <summary>
		/// Interpolates each channel linearly from ColorForeMinimum at min to ColorForeMaximum at
		/// max, and the byte cast truncates toward zero. With min 0, max 100 and red to blue, a
		/// value of 25 gives r = 255 - 0.25*255 = 191.25, which becomes 191, and b = 63.75, which
		/// becomes 63, so the result is "0xbf003f".
		/// </summary>
		private string getGradientColor(decimal value) {
			byte r, g, b;
			decimal diff = _max - _min;
			if(diff == decimal.Zero) {
				return getHexFromColor(_colorForeMaximum);
			}
			r = (byte)(((((value - _min) / (_max - _min)) * (decimal)(_colorForeMaximum.R - _colorForeMinimum.R)) + _colorForeMinimum.R));
			g = (byte)(((((value - _min) / (_max - _min)) * (decimal)(_colorForeMaximum.G - _colorForeMinimum.G)) + _colorForeMinimum.G));
			b = (byte)(((((value - _min) / (_max - _min)) * (decimal)(_colorForeMaximum.B - _colorForeMinimum.B)) + _colorForeMinimum.B));
			return getHexFromColor(Color.FromArgb((int)r, (int)g, (int)b));
		}

		/// <summary>
		/// Null input or any deserialization error yields a default Map, so malformed XML loses all
		/// saved settings without any error being reported.
		/// </summary>
		public static Map ReadXml(string xmlString) {
			try {
				if(xmlString == null) {
					return new Map();
				}
				XmlSerializer serializer = new XmlSerializer(typeof(Map));
				StringReader sr = new StringReader(xmlString);
				Map result = (Map)serializer.Deserialize(sr);
				sr.Close();
				return result;
			} catch(Exception) {
				return new Map();
			}
		}

		/// <summary>
		/// Serializes into a UTF-8 memory stream, rewinds it and reads it back as text. Any error
		/// returns an empty string, which ReadXml in turn maps to a default Map.
		/// </summary>
		public string WriteXml() {
			try {
				MemoryStream msStream = new MemoryStream();
				XmlTextWriter xmlTextWriter = new XmlTextWriter(msStream, Encoding.UTF8);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Map));
				xmlSerializer.Serialize(xmlTextWriter, this);
				msStream.Seek(0, SeekOrigin.Begin);
				StreamReader srStream = new StreamReader(msStream);
				string XmlizedString = srStream.ReadToEnd();
				xmlTextWriter.Close();
				srStream.Close();

				return XmlizedString;

			} catch(Exception) {
				return string.Empty;
			}
		}

		/// <summary>
		/// The range being edited through the Selected* properties. With none selected, their
		/// getters return empty text, zero or Color.Empty, and their setters do nothing.
		/// </summary>
		private MapRange _selectedRange = null;

		public event EventHandler SelectedRangeNameChanged;
		private void onSelectedRangeNameChanged() {
			if(SelectedRangeNameChanged != null) {
				SelectedRangeNameChanged(this, null);
			}
		}

		[XmlIgnore]
		public MapRange SelectedRange {
			get {
				return _selectedRange;
			}
			set {
				_selectedRange = value;
				onSelectedRangeNameChanged();
			}
		}

		[XmlIgnore]
		public string SelectedRangeName {
			get {
				if(_selectedRange != null) {
					return _selectedRange.Name;
				} else {
					return "";
				}
			}
			// Only name changes and re-selection raise SelectedRangeNameChanged; editing Value or
			// Color raises no event.
			set {
				if(_selectedRange != null) {
					_selectedRange.Name = value;
					onSelectedRangeNameChanged();
				}
			}
		}

		[XmlIgnore]
		public decimal SelectedRangeValue {
			get {
				if(_selectedRange != null) {
					return _selectedRange.Value;
				} else {
					return decimal.Zero;
				}
			}
			set {
				if(_selectedRange != null) {
					_selectedRange.Value = value;
				}
			}
		}

		[XmlIgnore]
		public Color SelectedRangeColor {
			get {
				if(_selectedRange != null) {
					return _selectedRange.Color;
				} else {
					return Color.Empty;
				}
			}
			set {
				if(_selectedRange != null) {
					_selectedRange.Color = value;
				}
			}
		}		

	
	}

	/// <summary>
	/// A name/value pair produced by GetParameters. The value can be null, as mapTitle is when no
	/// title was set.
	/// </summary>
	internal class MapParameter {
		private string _name;
		public string Name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}

		public MapParameter(string name, string value) {
			_name = name;
			_value = value;
		}

		private string _value;
		public string Value {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}
	}

	/// <summary>
	/// A threshold for range coloring: rows whose value is at or above Value can take Color, and
	/// Name labels the entry in the legend. ToString shows fixed placeholder text when no name is
	/// set.
	/// </summary>
	public class MapRange {

		private string _name;
		private decimal _value;
		
		[XmlIgnore]
		private Color _color;

		public override string ToString() {
			if(_name == null) {
				return "<brak>";
			}
			return _name.ToString();
		}

		public MapRange() {

		}

		public MapRange(string name, decimal value, Color color) {
			_name = name;
			_value = value;
			_color = color;
		}

		public string Name {
			get {
				if(_name == null) {
					return "";
				} else {
					return _name;
				}
			}
			set {
				_name = value;
			}
		}

		public decimal Value {
			get {
				return _value;
			}
			set {
				try {
					_value = value;
				} catch {
				}
			}
		}

		[XmlIgnore]
		public Color Color {
			get {
				return _color;
			}
			set {
				_color = value;
			}
		}

		/// <summary>
		/// Color is ignored by XML and saved instead as this ColorSerializer string.
		/// </summary>
		[XmlElement("Color")]
		public string XmlColor {
			get {
				return ColorSerializer.SerializeColor(_color);
			}
			set {
				_color = ColorSerializer.DeserializeColor(value);
			}
		}

	}

}
