/*
 * Holds the settings of one single-choice filter control of the form model. Each public property
 * is written as an XML attribute and shown in the property grid under its display name and
 * category. The constructor sets the default name, icon index and filter SQL, and MaxItems starts
 * at 3.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.DbWrapper;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Single-choice filter control of the form model: one option a row of its fill query.
	/// </summary>
	public class RadioButtonControl : AbstractControl
	{
		public RadioButtonControl()
		{
			Name = "Pole wyboru jednokrotnego";
			_imageIndex = 4;
			// The filter SQL is taken from the filter wrapper that the factory returns when the
			// control is constructed.
			_filterSql = ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper")).RadioButtonFilter;
		}

		[DisplayName("Zapytanie wypełniające")]
		[Category("Dane wyświetlane")]
		[XmlAttribute]
		public string FillSql { get; set; }

		[DisplayName("Kolumna wartości")]
		[Category("Dane wyświetlane")]
		[XmlAttribute]
		public string FillValueMember { get; set; }

		[DisplayName("Kolumna wyświetlana")]
		[Category("Dane wyświetlane")]
		[XmlAttribute]
		public string FillDisplayMember { get; set; }

		[DisplayName("Maksymalna liczba pozycji")]
		[Category("Dane wyświetlane")]
		[XmlAttribute]
		public int MaxItems { get; set; } = 3;

		[DisplayName("Możliwe rozciągnięcie")]
		[Category("Dane wyświetlane")]
		[XmlAttribute]
		public bool CanGrow { get; set; }

		[DisplayName("Wartość początkowa")]
		[Category("Inne")]
		[XmlAttribute]
		public int DefaultValue { get; set; }
	}
}
