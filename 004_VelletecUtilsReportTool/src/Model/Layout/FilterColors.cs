/*
 * Two colour sets for the filter form's group headers implement IFilterColor. Property
 * initializers give each set its back, gradient and fore colours, and the setters let callers
 * replace any of them.
 */
using System.Drawing;

namespace Velletec.Utils.ReportTool.Model.Layout
{
	/// <summary>
	/// Colours of the group headers of the filter form.
	/// </summary>
	public interface IFilterColor
	{
		Color BackColor { get; set; }
		Color GradientColor { get; set; }
		Color ForeColor { get; set; }
	}

	public class BestiaFilterColor : IFilterColor
	{
		public Color BackColor { get; set; } = Color.FromArgb(198, 210, 229);
		public Color GradientColor { get; set; } = Color.FromArgb(242, 244, 247);
		public Color ForeColor { get; set; } = Color.FromArgb(31, 53, 86);
	}

	public class SoltenorBestiaFilterColor : IFilterColor
	{
		public Color BackColor { get; set; } = Color.FromArgb(201, 221, 196);
		public Color GradientColor { get; set; } = Color.FromArgb(244, 248, 242);
		public Color ForeColor { get; set; } = Color.FromArgb(40, 70, 35);
	}
}
