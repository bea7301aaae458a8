/*
 * A list screen that moves the grid it inherits (uiGrid) into the one fixed, non-expandable group
 * of an explorer bar, and lets the bar fill the screen. Both constructors build this layout after
 * the base constructor, so they rely on uiGrid already existing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Ekran listy, w którym siatka stoi w grupie panelu grup (explorerBar1).
	/// </summary>
	public class BestiaListContentUIExplorer : BestiaListContentUI
	{
		protected BestiaExplorerBar explorerBar1;
		protected ExplorerBarContainerControl explorerBarContainerControl1;

		public BestiaListContentUIExplorer()
		{
			InitializeComponent();
		}

		public BestiaListContentUIExplorer(Lista lista)
			: this(lista, null)
		{
		}

		public BestiaListContentUIExplorer(Lista lista, AbstractContent parent)
			: base(lista, parent)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The grid leaves the screen's own controls and fills the group's container. The bar is
		/// anchored on all four sides, so it resizes with the screen.
		/// </summary>
		private void InitializeComponent()
		{
			ExplorerBarGroup grupa = new ExplorerBarGroup();
			explorerBar1 = new BestiaExplorerBar();
			explorerBarContainerControl1 = new ExplorerBarContainerControl();
			((ISupportInitialize)explorerBar1).BeginInit();
			explorerBar1.SuspendLayout();
			explorerBarContainerControl1.SuspendLayout();
			SuspendLayout();

			Controls.Remove(uiGrid);
			uiGrid.Dock = DockStyle.Fill;
			explorerBarContainerControl1.Controls.Add(uiGrid);
			explorerBarContainerControl1.Location = new Point(4, 27);
			explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			explorerBarContainerControl1.Size = new Size(760, 499);

			grupa.Container = true;
			grupa.ContainerControl = explorerBarContainerControl1;
			grupa.ContainerHeight = 500;
			grupa.Expandable = false;
			grupa.Key = "Group1";
			grupa.Text = "Lista";
			explorerBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			explorerBar1.Controls.Add(explorerBarContainerControl1);
			explorerBar1.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			explorerBar1.Groups.AddRange(new ExplorerBarGroup[] { grupa });
			explorerBar1.GroupSeparation = 3;
			explorerBar1.LeftMargin = 1;
			explorerBar1.RightMargin = 1;
			explorerBar1.TopMargin = 1;
			explorerBar1.Location = new Point(0, 0);
			explorerBar1.Name = "explorerBar1";
			explorerBar1.Size = new Size(768, 528);
			explorerBar1.TabIndex = 0;
			Controls.Add(explorerBar1);

			explorerBarContainerControl1.ResumeLayout(false);
			((ISupportInitialize)explorerBar1).EndInit();
			explorerBar1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
