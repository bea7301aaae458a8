// Replaces Janus.Windows.EditControls.UIProgressBar: a ProgressBar that can show its percentage.
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIProgressBar : ProgressBar
	{
		bool _showPercentage;

		public VisualStyle VisualStyle { get; set; }

		/// <summary>True paints the bar itself, with the percentage done written over it.</summary>
		public bool ShowPercentage
		{
			get { return _showPercentage; }
			set
			{
				_showPercentage = value;
				SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, value);
				Invalidate();
			}
		}

		public new int Value
		{
			get { return base.Value; }
			set
			{
				base.Value = value;
				if (_showPercentage)
					Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = ClientRectangle;
			g.FillRectangle(SystemBrushes.Control, bounds);
			int range = Maximum - Minimum;
			int percent = range > 0 ? (int)(100L * (base.Value - Minimum) / range) : 0;
			g.FillRectangle(SystemBrushes.Highlight, new Rectangle(bounds.X + 1, bounds.Y + 1, (bounds.Width - 2) * percent / 100, bounds.Height - 2));
			ControlPaint.DrawBorder(g, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			TextRenderer.DrawText(g, percent + "%", Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			base.OnPaint(e);
		}
	}
}
