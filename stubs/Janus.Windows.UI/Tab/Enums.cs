// Replaces the enums of Janus.Windows.UI.Tab: tab styles, page borders and where the tab strip stands.
namespace Janus.Windows.UI.Tab
{
	public enum TabVisualStyle
	{
		Office2003,
		VisualStudio2005
	}

	public enum PageBorder
	{
		None,
		Single
	}

	public enum TabStripAlignment
	{
		Top,
		Bottom
	}
}
