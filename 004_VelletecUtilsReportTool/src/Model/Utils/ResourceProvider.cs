/*
 * Loads an embedded icon by prefixing its name with the View.Common resource namespace; a missing
 * resource or unreadable data yields null instead of an exception.
 */
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;

namespace Velletec.Utils.ReportTool.Model.Utils {
	public class ResourceProvider {
		private ResourceProvider(){}
		public static Icon GetIcon(string iconName) {
			try {
				Assembly assembly = Assembly.GetAssembly(typeof(ResourceProvider));
				iconName = "Velletec.Utils.ReportTool.View.Common." + iconName;
				Stream fs = assembly.GetManifestResourceStream(iconName);
				Icon icon = new Icon(fs);
				return icon;
			} catch {
				return null;
			}
		}
	}
}
