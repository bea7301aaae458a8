// Replaces the format styles of Janus.Windows.ExplorerBar: colours, gradient and underline of the background, group headers and group areas.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Janus.Windows.Common;

namespace Janus.Windows.ExplorerBar
{
	public class ExplorerBarFormatStyle
	{
		Color _backColor = Color.Empty, _backColorGradient = Color.Empty, _foreColor = Color.Empty;
		BackgroundGradientMode _gradientMode;

		internal event EventHandler Changed;

		public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
		public Color BackColorGradient { get { return _backColorGradient; } set { _backColorGradient = value; OnChanged(); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
		public BackgroundGradientMode BackgroundGradientMode { get { return _gradientMode; } set { _gradientMode = value; OnChanged(); } }
		public BackgroundThemeStyle BackgroundThemeStyle { get; set; }
		public TriState FontUnderline { get; set; }

		void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Paints <paramref name="bounds"/>: colours from the first of the two styles that sets a back
		/// colour, else the defaults; gradient direction from the first that sets one.
		/// </summary>
		internal static void Paint(Graphics g, Rectangle bounds, ExplorerBarFormatStyle first, ExplorerBarFormatStyle second, Color defaultBack, Color defaultGradient)
		{
			ExplorerBarFormatStyle colours = !first._backColor.IsEmpty ? first : !second._backColor.IsEmpty ? second : null;
			Color back = colours == null ? defaultBack : colours._backColor;
			Color gradient = colours == null ? defaultGradient : colours._backColorGradient;
			BackgroundGradientMode gradientMode = first._gradientMode != BackgroundGradientMode.Solid ? first._gradientMode : second._gradientMode;
			LinearGradientMode? mode = LinearGradientMode.Vertical;
			bool reversed = false;
			switch (gradientMode)
			{
				case BackgroundGradientMode.Solid: mode = colours == null ? LinearGradientMode.Vertical : (LinearGradientMode?)null; break;
				case BackgroundGradientMode.Horizontal:
				case BackgroundGradientMode.HorizontalBeveled:
				case BackgroundGradientMode.DoubleHorizontal:
				case BackgroundGradientMode.GradientWide: mode = LinearGradientMode.Horizontal; break;
				case BackgroundGradientMode.Diagonal:
				case BackgroundGradientMode.DiagonalCenter: mode = LinearGradientMode.BackwardDiagonal; break;
				case BackgroundGradientMode.Forward:
				case BackgroundGradientMode.ForwardDiagonal: mode = LinearGradientMode.ForwardDiagonal; break;
				case BackgroundGradientMode.Upward: reversed = true; break;
			}
			GradientPainter.Fill(g, bounds, back, gradient, mode, reversed, 255);
		}

		internal static Color GetForeColor(ExplorerBarFormatStyle first, ExplorerBarFormatStyle second, Color defaultFore)
		{
			return !first._foreColor.IsEmpty ? first._foreColor : !second._foreColor.IsEmpty ? second._foreColor : defaultFore;
		}
	}
	/// <summary>The format styles of a part of the bar in its normal and hot (under the mouse) states.</summary>
	public class ExplorerBarStateStyles
	{
		readonly ExplorerBarFormatStyle _format = new ExplorerBarFormatStyle(), _hot = new ExplorerBarFormatStyle();

		public ExplorerBarFormatStyle FormatStyle { get { return _format; } }
		public ExplorerBarFormatStyle HotFormatStyle { get { return _hot; } }
	}
}
