using System.ComponentModel;
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.DbWrapper;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Multiple-choice list filter control of the form model: one item a row of its fill query.
	/// </summary>
	public class MultiListControl : AbstractControl
	{
		public MultiListControl()
		{
			Name = "Lista wielokrotnego wyboru";
			_imageIndex = 6;
			_filterSql = ((IFilterWrapper)WrapperFactory.Instance.GetWrapper("FilterWrapper")).MultiListFilter;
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
	}
}
