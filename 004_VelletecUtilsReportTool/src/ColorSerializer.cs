using System.Drawing;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Writes a colour as text for XML (a colour name, or #AARRGGBB) and reads it back.
	/// </summary>
	public static class ColorSerializer
	{
		public static string SerializeColor(Color color)
		{
			if (color.IsEmpty)
				return "";
			return color.IsNamedColor ? color.Name : string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
		}

		public static Color DeserializeColor(string text)
		{
			if (string.IsNullOrEmpty(text))
				return Color.Empty;
			if (text.StartsWith("#") && text.Length == 9)
				return Color.FromArgb(int.Parse(text.Substring(1), System.Globalization.NumberStyles.HexNumber));
			return ColorTranslator.FromHtml(text);
		}
	}
}
