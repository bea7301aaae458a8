// Replaces Velletec.Library.Grid.Grid (the switches of its context menu commands).
using System.ComponentModel;

namespace Velletec.Library.Grid
{
	public partial class Grid
	{
		[DefaultValue(false)]
		public bool AddRecordContextMenuEnable { get; set; }

		[DefaultValue(false)]
		public bool EditRecordContextMenuEnable { get; set; }

		[DefaultValue(false)]
		public bool DeleteRecordContextMenuEnable { get; set; }

		[DefaultValue(true)]
		public bool FindContextMenuEnable { get; set; } = true;

		[DefaultValue(true)]
		public bool ShowColumnsContextMenuEnable { get; set; } = true;

		[DefaultValue(true)]
		public bool QuickFilterContextMenuEnabled { get; set; } = true;

		[DefaultValue(true)]
		public bool PrintPreviewContextMenuEnabled { get; set; } = true;

		[DefaultValue(true)]
		public bool ExportToExcelContextMenuEnabled { get; set; } = true;
	}
}
