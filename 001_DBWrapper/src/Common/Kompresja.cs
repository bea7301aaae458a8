using System;
using System.IO;
using System.IO.Compression;

namespace DBWrapper.Common
{
	/// <summary>
	/// Packs the data of the packages exchanged with the distribution service (GZip).
	/// </summary>
	public class Kompresja
	{
		public MemoryStream sKompresuj(MemoryStream dane)
		{
			MemoryStream wynik = new MemoryStream();
			using (GZipStream gzip = new GZipStream(wynik, CompressionMode.Compress, true))
				dane.CopyTo(gzip);
			wynik.Position = 0;
			return wynik;
		}

		public MemoryStream sDekompresuj(byte[] dane)
		{
			MemoryStream wynik = new MemoryStream();
			using (GZipStream gzip = new GZipStream(new MemoryStream(dane), CompressionMode.Decompress))
				gzip.CopyTo(wynik);
			wynik.Position = 0;
			return wynik;
		}
	}
}
