// Replaces Janus.Windows.GridEX.GridEXFormatStyle and GridEXControlStyle: the look of rows, cells and headers.
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Holds colours, tri-state font flags and alignments; Apply sets or clears a font flag only
	/// when its TriState is True or False and leaves Empty flags as the base style had them.
	/// </summary>
	public class GridEXFormatStyle
	{
		public GridEXFormatStyle() { }

		public GridEXFormatStyle(string key) { Key = key; }

		public string Key { get; set; }
		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Color BackColorGradient { get; set; } = Color.Empty;
		public TriState FontBold { get; set; }
		public TriState FontItalic { get; set; }
		public TriState FontStrikeout { get; set; }
		public TriState FontUnderline { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }

		public GridEXFormatStyle Clone()
		{
			return (GridEXFormatStyle)MemberwiseClone();
		}

		internal FontStyle Apply(FontStyle style)
		{
			style = Set(style, FontStyle.Bold, FontBold);
			style = Set(style, FontStyle.Italic, FontItalic);
			style = Set(style, FontStyle.Strikeout, FontStrikeout);
			return Set(style, FontStyle.Underline, FontUnderline);
		}

		static FontStyle Set(FontStyle style, FontStyle flag, TriState state)
		{
			if (state == TriState.True) return style | flag;
			if (state == TriState.False) return style & ~flag;
			return style;
		}
	}

	public enum TriState { Empty, True, False }

	/// <summary>The styles a grid keeps by key (GridEX.FormatStyles).</summary>
	public class GridEXFormatStyleCollection : List<GridEXFormatStyle>
	{
		public GridEXFormatStyle this[string key]
		{
			get { return Find(s => s.Key == key); }
		}
	}

	/// <summary>The look of the in-place editors (GridEX.EditorsControlStyle).</summary>
	public class GridEXControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
		public Color ButtonBackColor { get; set; } = Color.Empty;
	}
}
