using System.Drawing;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Look of the report list for one host program: the links menu, the tree border, colours and icons.
	/// </summary>
	public interface IReportLayout
	{
		bool ShowMenuLinks { get; }
		BorderStyle ReportTreeBorderStyle { get; }
		Color BackColor { get; }
		ImageList ReportTreeIcons { get; }
	}
}
