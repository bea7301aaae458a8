// Replaces Janus.Windows.ExplorerBar.ExplorerBarLayout: a named layout of an ExplorerBar, kept as its layout XML.
namespace Janus.Windows.ExplorerBar
{
	public class ExplorerBarLayout
	{
		public string Key { get; set; }
		public bool IsCurrentLayout { get; set; }

		/// <summary>
		/// The layout XML: an ExplorerBar element with BlendColor, VisualStyle and format style elements
		/// (GroupsFormatStyle, ItemsFormatStyle, SpecialGroupsFormatStyle, BackgroundFormatStyle) holding
		/// BackColor, BackColorGradient and ForeColor as "R, G, B".
		/// </summary>
		public string LayoutString { get; set; }
	}
}
