/*
 * Loads icons and images that are embedded in this assembly as manifest resources named with the
 * prefix "Resources.Icons." followed by a file name. Each public method opens the resource through
 * OtworzZasob, builds its result from the stream and disposes the stream before returning. An
 * unknown name throws ArgumentException.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Resources
{
	/// <summary>
	/// Ikony i obrazy programu, wbudowane w zestaw jako zasoby Resources.Icons.[nazwa pliku].
	/// </summary>
	public class IconManager
	{
		private const string Prefiks = "Resources.Icons.";

		private IconManager()
		{
		}

		public static Icon GetIcon(string nazwa)
		{
			using (Stream strumien = OtworzZasob(nazwa))
				return new Icon(strumien);
		}

		public static Icon GetIcon(string nazwa, int szerokosc, int wysokosc)
		{
			using (Stream strumien = OtworzZasob(nazwa))
				return new Icon(strumien, szerokosc, wysokosc);
		}

		public static Image GetImage(string nazwa)
		{
			using (Stream strumien = OtworzZasob(nazwa))
			{
				// Names ending in ".ico", in any case, are decoded as an Icon and converted to a
				// bitmap. All other files go to Image.FromStream.
				if (nazwa.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
					return new Icon(strumien).ToBitmap();
				// Bitmap z kopii w pamięci: obraz nie trzyma otwartego strumienia zasobu.
				MemoryStream kopia = new MemoryStream();
				strumien.CopyTo(kopia);
				// After CopyTo the copy is positioned at its end, so it must be rewound or
				// FromStream would find no data.
				kopia.Position = 0;
				return Image.FromStream(kopia);
			}
		}

		private static Stream OtworzZasob(string nazwa)
		{
			Assembly zestaw = typeof(IconManager).Assembly;
			// The scan compares names without regard to case, so "Zapisz.PNG" finds a resource
			// stored as "Resources.Icons.zapisz.png".
			foreach (string zasob in zestaw.GetManifestResourceNames())
				if (string.Equals(zasob, Prefiks + nazwa, StringComparison.OrdinalIgnoreCase))
					return zestaw.GetManifestResourceStream(zasob);
			throw new ArgumentException(string.Format("Brak ikony lub obrazu '{0}'.", nazwa), "nazwa");
		}
	}
}
