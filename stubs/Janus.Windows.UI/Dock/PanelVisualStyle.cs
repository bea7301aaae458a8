// Replaces Janus.Windows.UI.Dock.PanelVisualStyle: the panel styles that UIGroupBox takes.
namespace Janus.Windows.UI.Dock
{
	public enum PanelVisualStyle
	{
		Standard,
		Office2003,
		Custom
	}
}
