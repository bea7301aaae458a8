// Replaces the background painting of Janus.Windows.Common: fills a rectangle with a colour or a two-colour gradient.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Janus.Windows.Common
{
	public static class GradientPainter
	{
		/// <summary>
		/// Fills <paramref name="bounds"/> with <paramref name="back"/>, or with a gradient from it to
		/// <paramref name="gradient"/> when that colour is set and a mode is given. Alpha (0-255) applies
		/// to both colours; an empty back colour paints nothing.
		/// </summary>
		public static void Fill(Graphics g, Rectangle bounds, Color back, Color gradient, LinearGradientMode? mode, bool reversed, int alpha)
		{
			if (back.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
				return;
			back = Color.FromArgb(alpha * back.A / 255, back);
			if (gradient.IsEmpty || mode == null)
			{
				using (SolidBrush brush = new SolidBrush(back))
					g.FillRectangle(brush, bounds);
				return;
			}
			gradient = Color.FromArgb(alpha * gradient.A / 255, gradient);
			using (LinearGradientBrush brush = reversed
				? new LinearGradientBrush(bounds, gradient, back, mode.Value)
				: new LinearGradientBrush(bounds, back, gradient, mode.Value))
				g.FillRectangle(brush, bounds);
		}
	}
}
