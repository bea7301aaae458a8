/*
 * Holds one record's fields as a serializable object with plain auto-properties and no logic of
 * its own. Only the eight properties ID, ConstID, NazwaSkr, Nazwa, Wersja, DataOd, Atrybut and
 * Aktywna have fixed types. All the others are typed object, so callers can store any value or
 * null there, and must cast values when they read them.
 */
using System;

namespace Model.Administracja
{
	/// <summary>
	/// Binary serialization of an instance succeeds only if every value held in the object-typed
	/// properties is itself of a serializable type at runtime.
	/// </summary>
	[Serializable]
	public class JednostkaContainer
	{
		/// <summary>
		/// Guid is a value type, so an unset ID or ConstID reads as Guid.Empty, not null.
		/// </summary>
		public Guid ID { get; set; }
		public Guid ConstID { get; set; }
		public string NazwaSkr { get; set; }
		public string Nazwa { get; set; }
		/// <summary>
		/// Typed object, so nothing checks the stored type at compile time, and a reader must cast
		/// it.
		/// </summary>
		public object WK { get; set; }
		public object PK { get; set; }
		public object GK { get; set; }
		public object GT { get; set; }
		public object PT { get; set; }
		public object TypID { get; set; }
		public object PodtypID { get; set; }
		public object KodGUS { get; set; }
		public object KodMSWiA { get; set; }
		public object Regon { get; set; }
		public object RegonUrzedu { get; set; }
		public object NIP { get; set; }
		/// <summary>
		/// Wersja, DataOd and Atrybut cannot be null, so when unset they read as 0,
		/// DateTime.MinValue and 0.
		/// </summary>
		public int Wersja { get; set; }
		public DateTime DataOd { get; set; }
		/// <summary>
		/// Unlike DataOd, DataDo is typed object, so it can be left null.
		/// </summary>
		public object DataDo { get; set; }
		public object DataLikwidacji { get; set; }
		public long Atrybut { get; set; }
		public object AdresNazwa { get; set; }
		public object AdresNazwaOdbiorca { get; set; }
		public object AdresMiejscowosc { get; set; }
		public object AdresKodPocztowy { get; set; }
		public object AdresUlica { get; set; }
		public object AdresNazwaUrzedu { get; set; }
		public object AdresMiejscowoscUrzedu { get; set; }
		public object AdresKodPocztowyUrzedu { get; set; }
		public object AdresUlicaUrzedu { get; set; }
		public object AdresTelefon { get; set; }
		public object AdresFax { get; set; }
		public object AdresEmail { get; set; }
		public object OsobaKontaktowa { get; set; }
		public object TelefonOsobyKontaktowej { get; set; }
		public object PrzewodniczacyRady { get; set; }
		public object PrzewodniczacyZarzadu { get; set; }
		public object Skarbnik { get; set; }
		public object Kierownik { get; set; }
		public object StareID { get; set; }
		public object PoprzedniaWersjaID { get; set; }
		public object DzialID { get; set; }
		public object RozdzialID { get; set; }
		public object TypOdbiorcyID { get; set; }
		public object JednostkaNadrzednaConstID { get; set; }
		public object NumerRachunku { get; set; }
		public object Bank { get; set; }
		public object NazwaRachunku { get; set; }
		public object CzescBudzetowa { get; set; }
		public object OrganWykonawczyID { get; set; }
		/// <summary>
		/// Aktywna reads false until it is set.
		/// </summary>
		public bool Aktywna { get; set; }
		public object API_Regon { get; set; }
		public object PodlegaLikwidacji { get; set; }
		public object ZamknietaSystemowo { get; set; }
	}
}
