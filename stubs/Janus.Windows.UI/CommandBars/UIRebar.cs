// Replaces Janus.Windows.UI.CommandBars.UIRebar: the docked strip that holds command bars in rows.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public class UIRebar : Panel, ISupportInitialize
	{
		bool _layingOut;

		public UICommandManager CommandManager { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			LayoutBars();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutBars();
		}

		/// <summary>Places the visible bars in rows by RowIndex, left to right; a menu bar takes the rest of its row. The rebar takes the bars' height.</summary>
		internal void LayoutBars()
		{
			if (_layingOut)
				return;
			_layingOut = true;
			try
			{
				List<UICommandBar> bars = Controls.OfType<UICommandBar>().Where(b => b.Visible)
					.OrderBy(b => b.RowIndex).ThenBy(b => b.Left).ToList();
				int y = 0, width = 0;
				foreach (IGrouping<int, UICommandBar> row in bars.GroupBy(b => b.RowIndex))
				{
					int x = 0, height = 0;
					foreach (UICommandBar bar in row)
					{
						int barWidth = bar.PreferredSize.Width;
						if (bar.CommandBarType == CommandBarType.Menu)
							barWidth = System.Math.Max(barWidth, ClientSize.Width - x);
						bar.SetBounds(x, y, barWidth, bar.PreferredSize.Height);
						x += barWidth;
						height = System.Math.Max(height, bar.Height);
					}
					width = System.Math.Max(width, x);
					y += height;
				}
				if (Dock == DockStyle.Left || Dock == DockStyle.Right)
					Width = width;
				else
					Height = y;
			}
			finally
			{
				_layingOut = false;
			}
		}
	}
}
