// Replaces Janus.Windows.UI format styles: colours and gradient of a control part, one style per state (normal, hot, pressed, selected, disabled).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Janus.Windows.Common;

namespace Janus.Windows.UI
{
	public class UIFormatStyle
	{
		Color _backColor = Color.Empty, _backColorGradient = Color.Empty, _foreColor = Color.Empty;
		BackgroundGradientMode _gradientMode;
		int _alpha;

		public event EventHandler Changed;

		public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
		public Color BackColorGradient { get { return _backColorGradient; } set { _backColorGradient = value; OnChanged(); } }
		public BackgroundGradientMode BackgroundGradientMode { get { return _gradientMode; } set { _gradientMode = value; OnChanged(); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }

		/// <summary>Opacity of the background, 1-255; 0 leaves it opaque.</summary>
		public int Alpha { get { return _alpha; } set { _alpha = value; OnChanged(); } }

		void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Paints the background of <paramref name="bounds"/> with this style; where this style sets no
		/// back colour, <paramref name="baseStyle"/> is used, then <paramref name="defaultBack"/>.
		/// </summary>
		public void PaintBackground(Graphics g, Rectangle bounds, UIFormatStyle baseStyle, Color defaultBack)
		{
			UIFormatStyle style = !_backColor.IsEmpty || baseStyle == null ? this : baseStyle;
			Color back = style._backColor.IsEmpty ? defaultBack : style._backColor;
			int alpha = style._alpha > 0 ? Math.Min(style._alpha, 255) : 255;
			LinearGradientMode mode;
			bool reversed;
			bool hasMode = ToGradient(style._gradientMode, out mode, out reversed);
			GradientPainter.Fill(g, bounds, back, style._backColorGradient, hasMode ? mode : (LinearGradientMode?)null, reversed, alpha);
		}

		/// <summary>The fore colour of this style, else of <paramref name="baseStyle"/>, else <paramref name="defaultFore"/>.</summary>
		public Color GetForeColor(UIFormatStyle baseStyle, Color defaultFore)
		{
			if (!_foreColor.IsEmpty)
				return _foreColor;
			if (baseStyle != null && !baseStyle._foreColor.IsEmpty)
				return baseStyle._foreColor;
			return defaultFore;
		}

		static bool ToGradient(BackgroundGradientMode mode, out LinearGradientMode result, out bool reversed)
		{
			reversed = false;
			result = LinearGradientMode.Vertical;
			switch (mode)
			{
				case BackgroundGradientMode.Horizontal: result = LinearGradientMode.Horizontal; return true;
				case BackgroundGradientMode.Diagonal: result = LinearGradientMode.BackwardDiagonal; return true;
				case BackgroundGradientMode.ForwardDiagonal: result = LinearGradientMode.ForwardDiagonal; return true;
				case BackgroundGradientMode.Upward: reversed = true; return true;
				case BackgroundGradientMode.Vertical:
				case BackgroundGradientMode.WindowsXP:
				case BackgroundGradientMode.WindowsVista: return true;
				default: return false;
			}
		}
	}

	/// <summary>The format styles of a control for each of its states.</summary>
	public class UIStateStyles
	{
		readonly UIFormatStyle _format = new UIFormatStyle(), _hot = new UIFormatStyle(), _pressed = new UIFormatStyle(),
			_selected = new UIFormatStyle(), _disabled = new UIFormatStyle();

		public event EventHandler Changed;

		public UIStateStyles()
		{
			foreach (UIFormatStyle style in new[] { _format, _hot, _pressed, _selected, _disabled })
				style.Changed += delegate { if (Changed != null) Changed(this, EventArgs.Empty); };
		}

		public UIFormatStyle FormatStyle { get { return _format; } }
		public UIFormatStyle HotFormatStyle { get { return _hot; } }
		public UIFormatStyle PressedFormatStyle { get { return _pressed; } }
		public UIFormatStyle SelectedFormatStyle { get { return _selected; } }
		public UIFormatStyle DisabledFormatStyle { get { return _disabled; } }
	}
}
