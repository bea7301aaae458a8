using System;

namespace Model.Administracja
{
	/// <summary>
	/// Dane licencji jednostki macierzystej przenoszone w pliku jednostki (XML) i wpisywane do bazy
	/// przez Licencja.
	/// </summary>
	public class LicencjaContainer
	{
		public Guid ConstId { get; set; }
		public byte[] Hash { get; set; }
		public byte[] Klucz { get; set; }
		public string Nazwa { get; set; }
		public int Typ { get; set; }
	}
}
