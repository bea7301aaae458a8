// Replaces the enumerations of Janus.Windows.GridEX.
namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }

	public enum TextAlignment { Empty, Near, Center, Far }

	public enum ImageHorizontalAlignment { Empty, Near, Center, Far, Right }

	public enum ImageVerticalAlignment { Empty, Top, Center, Bottom }

	public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005 }

	public enum BorderStyle { None, FixedSingle }

	public enum HideSelection { Highlight, HighlightInactive, WithoutFocus }

	public enum ButtonAppearance { Default, Regular, Flat, FlatBorderless, Standard }

	public enum ButtonStyle { NoButton, Ellipsis, TextBox }

	public enum CellButtonDisplayMode { Always, MouseOver, CursorInCell }

	public enum CellToolTip { None, DoubleLineValueDescriptorToolTip }

	public enum ColumnAutoSizeMode { AllCells, DataWidth }

	public enum ComboStyle { Combo, DropDown, DropDownList }

	public enum ConditionOperator
	{
		Equal, NotEqual, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo,
		Contains, NotContains, BeginsWith, EndsWith, Between, IsEmpty, NotIsEmpty, IsNull, NotIsNull
	}

	public enum LogicalOperator { And, Or }

	public enum EditType { TextBox, NoEdit, CheckBox, CalendarCombo, Combo, DropDownList, Custom }

	public enum ColumnType { Text, CheckBox }

	public enum FilterEditType { TextBox, Combo }

	public enum EnterKeyBehavior { None, MoveToNextCell, MoveToNewRecord }

	public enum FilterMode { None, Automatic, Manual, Excel2007 }

	public enum FocusCellDisplayMode { Default, UseSelectedFormatStyle }

	public enum FocusStyle { Default, Solid }

	public enum FormatMode { UseStringFormat, UseIFormattable }

	public enum GridArea { Nothing, Header, Cell, GroupByBox }

	public enum GridLineStyle { Solid }

	public enum GridLines { None, Horizontal, Vertical, Both }

	public enum GroupRowVisualStyle { Default, Office2003 }

	public enum GroupTotals { Never, Auto, Always, ExpandedGroup }

	public enum ImageSource { None, DefaultImage }

	public enum IncrementalSearchMode { None, OnTop }

	public enum NumericEditNullBehavior { AllowDBNull, EmptyString, MinValue, Value0 }

	public enum NumericEditValueType { Decimal, Int64 }

	public enum SelectionMode { SingleSelection, MultipleSelection }

	public enum SortOrder { Ascending, Descending }

	public enum UpdateMode { RowUpdate, Cell }

	public enum RowType { Record, GroupHeader, NewRecord, FilterRow, TotalRow }

	public enum GridEXBuiltInText { GroupByBoxInfo }
}

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Only None and Sum are defined here, whereas the library's AggregateFunction also offers
	/// others, such as Count and Average.
	/// </summary>
	public enum AggregateFunction { None, Sum }

	/// <summary>Number formats of NumericEditBox: General "G", Numeric "N", Currency "C", Percent "P".</summary>
	public enum NumericEditFormatMask { General, Numeric, Currency, Percent }
}
