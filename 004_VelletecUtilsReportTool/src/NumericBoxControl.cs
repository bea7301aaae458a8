/*
 * Number filter control of the form model. The constructor sets its shown name and image index,
 * and DefaultValue, a string, is serialized as an XML attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Number filter control of the form model.
	/// </summary>
	public class NumericBoxControl : AbstractControl
	{
		public NumericBoxControl()
		{
			Name = "Pole liczbowe";
			_imageIndex = 3;
		}

		[DisplayName("Wartość początkowa")]
		[Category("Inne")]
		[Description("Wartość początkowa pola liczbowego.")]
		[XmlAttribute("DefaultValue")]
		public string DefaultValue { get; set; }
	}
}
