/*
 * Provides a borderless IReportLayout with a white background, no tree icons and no menu links.
 * Every member except BackColor is virtual, so subclasses can change them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Velletec.Utils.ReportTool {
	public class ReportProtonLayout : IReportLayout {

		public virtual BorderStyle ReportTreeBorderStyle {
			get {
				return BorderStyle.None;
			}
		}

		public Color BackColor {
			get {
				return Color.White;
			}
		}

		public virtual ImageList ReportTreeIcons {
			get {
				return null;
			}			
		}

		public virtual bool ShowMenuLinks {
			get {
				return false;
			}
		}
	}
}
