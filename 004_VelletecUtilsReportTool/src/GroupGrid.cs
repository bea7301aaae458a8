using System;
using System.Collections;
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// A group of the filter form: a grid of Rows x Columns cells holding filter controls. Its XML
	/// attributes are those FormGenerator reads from a group element.
	/// </summary>
	public class GroupGrid
	{
		private ArrayList _containedControls = new ArrayList();

		[XmlAttribute]
		public string Text { get; set; } = "Grupa";

		[XmlAttribute]
		public int Columns { get; set; } = 1;

		[XmlAttribute]
		public int Rows { get; set; } = 1;

		[XmlAttribute]
		public bool Visible { get; set; } = true;

		[XmlAttribute]
		public bool Expanded { get; set; } = true;

		[XmlAttribute]
		public int ControlTitleWidth { get; set; } = 100;

		[XmlAttribute]
		public PolishBoolean IsMultiple { get; set; } = PolishBoolean.Nie;

		[XmlAttribute]
		public string MultipleGroupName { get; set; } = "Element";

		[XmlAttribute]
		public byte MinMultiple { get; set; } = 1;

		[XmlAttribute]
		public byte MaxMultiple { get; set; } = 5;

		[XmlAttribute]
		public string MultipleColumnName { get; set; } = "row";

		[XmlIgnore]
		public ReportForm ReportForm { get; set; }

		[XmlElement("textbox", typeof(TextBoxControl))]
		[XmlElement("numericbox", typeof(NumericBoxControl))]
		[XmlElement("combobox", typeof(ComboBoxControl))]
		[XmlElement("checkbox", typeof(CheckBoxControl))]
		[XmlElement("radiobutton", typeof(RadioButtonControl))]
		[XmlElement("multilist", typeof(MultiListControl))]
		[XmlElement("calendar", typeof(CalendarControl))]
		public ArrayList ContainedControls
		{
			get { return _containedControls; }
			set { _containedControls = value; }
		}

		/// <summary>
		/// A filter name may stand only once in the whole form.
		/// </summary>
		public void TestExistence(string filterName, AbstractControl control)
		{
			if (ReportForm == null)
				return;
			foreach (GroupGrid grid in ReportForm)
				foreach (AbstractControl other in grid.ContainedControls)
					if (other != control && other.FilterName == filterName)
						throw new ApplicationException(string.Format("Filtr o nazwie '{0}' już istnieje.", filterName));
		}

		/// <summary>
		/// Whether the control, grown to width x height cells from its place, overlaps no other control.
		/// </summary>
		public bool TestControlResize(AbstractControl control, int width, int height)
		{
			foreach (AbstractControl other in _containedControls)
			{
				if (other == control)
					continue;
				bool apart = control.Column + width - 1 < other.Column || other.MaxColumns < control.Column
					|| control.Row + height - 1 < other.Row || other.MaxRows < control.Row;
				if (!apart)
					return false;
			}
			return true;
		}
	}
}
