using System.IO;
using Model.Common.Altova;

namespace Model.Administracja.Xml.PaczkaSlownikowKlasyfikacjiBudzetowej
{
	/// <summary>
	/// Dokument paczki słowników klasyfikacji budżetowej; elementy bez przestrzeni nazw.
	/// </summary>
	public class XmlPaczkaSlownikowKlasyfikacjiBudzetowejDokument : Document
	{
		protected internal override void DeclareNamespaces(Node node)
		{
		}

		/// <summary>
		/// Wczytuje plik do dokumentu (do walidacji) i zwraca jego treść jako strumień.
		/// </summary>
		public new MemoryStream Load(string nazwaPliku)
		{
			MemoryStream strumien = new MemoryStream(File.ReadAllBytes(nazwaPliku));
			using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new MemoryStream(strumien.ToArray())))
			{
				base.Load(reader);
			}
			strumien.Position = 0;
			return strumien;
		}
	}
}
