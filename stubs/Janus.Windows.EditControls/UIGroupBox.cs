// Replaces Janus.Windows.EditControls.UIGroupBox: a GroupBox whose frame can take a colour or be left out.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.EditControls
{
	public class UIGroupBox : GroupBox, ISupportInitialize
	{
		Color _borderColor = Color.Empty;
		FrameStyle _frameStyle;

		public UIGroupBox()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }
		public FrameStyle FrameStyle { get { return _frameStyle; } set { _frameStyle = value; Invalidate(); } }
		public bool UseThemes { get; set; }
		public PanelVisualStyle VisualStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Draws the caption and the frame itself when the frame is left out or coloured; else the GroupBox does.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (_frameStyle != FrameStyle.None && _borderColor.IsEmpty)
			{
				base.OnPaint(e);
				return;
			}
			Graphics g = e.Graphics;
			Size textSize = Text.Length > 0 ? TextRenderer.MeasureText(g, Text, Font) : Size.Empty;
			if (_frameStyle != FrameStyle.None)
			{
				int top = textSize.Height / 2;
				using (Pen pen = new Pen(_borderColor))
				{
					g.DrawLine(pen, 0, top, 6, top);
					g.DrawLine(pen, 8 + textSize.Width, top, Width - 1, top);
					g.DrawLine(pen, 0, top, 0, Height - 1);
					g.DrawLine(pen, Width - 1, top, Width - 1, Height - 1);
					g.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
				}
			}
			if (Text.Length > 0)
				TextRenderer.DrawText(g, Text, Font, new Point(_frameStyle == FrameStyle.None ? 0 : 7, 0), Enabled ? ForeColor : SystemColors.GrayText);
		}
	}
}
