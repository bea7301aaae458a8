// Replaces VelletecTemplateEditor2 (the maker's text-template editor): the editor's view modes.
namespace VelletecTemplateEditor2
{
	public class VelletecTemplateEditor
	{
		public enum ViewModes
		{
			ModeAdaptive,
			ModeDesigner,
			ModeViewer
		}
	}
}
