/*
 * Provides two fixed IReportLayout styles that both show menu links, give the report tree a
 * single-line border and supply no tree icons. They differ only in background color, and only
 * ReportBestiaLayout marks its members, all but BackColor, virtual for subclasses to override.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool {
	public class RaportBestyjkaLayout : IReportLayout {

		public bool ShowMenuLinks {
			get {
				return true;
			}
		}
	
		public BorderStyle ReportTreeBorderStyle {
			get {
				return BorderStyle.FixedSingle;
			}
		}

		public Color BackColor {
			get {
				return Color.White;
			}
		}

		public ImageList ReportTreeIcons {
			get {
				return null;
			}
		}
	}

	public class ReportBestiaLayout : IReportLayout {
		
		public virtual bool ShowMenuLinks {
			get {
				return true;
			}
		}

		public virtual BorderStyle ReportTreeBorderStyle {
			get { 
				return BorderStyle.FixedSingle;
			}
		}

		public Color BackColor {
			get {
				return Color.FromArgb(242, 244, 247);
			}
		}
		
		public virtual ImageList ReportTreeIcons {
			get {
				return null;
			}			
		}
	}

}
