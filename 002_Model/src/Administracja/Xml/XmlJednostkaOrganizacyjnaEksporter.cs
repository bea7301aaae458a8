/*
 * Exports one organizational unit and its history to an XML file. It reads every version of the
 * unit by its constant ID, plus the unit's parent and the parent's recipients, builds a typed
 * document tree rooted at JednostkaOrganizacyjna, checks it against the schema through the base
 * class and only then saves it. Eksportuj is the entry point: it starts or reuses the shared
 * Logger, takes the lowest-version row to find the unit and its parent, checks the unit with
 * SprawdzJednostke and passes the tables to EksportujDane, which fills the sections in a fixed
 * order. Each version of the unit and of the parent is reloaded as a JednostkaOrganizacyjna,
 * copied into a JednostkaContainer and mapped by one shared routine, so both sections carry the
 * same fields. An XmlJednostkaOrganizacyjnaException becomes a false return with the logger
 * handled; other exceptions propagate to the caller.
 */
using System;
using System.Data;
using Model.Common;
using Model.Common.Altova;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Administracja.Xml.JednostkaOrganizacyjna;

namespace Model.Administracja.Xml
{
	/// <summary>
	/// Eksporter XML jednostki organizacyjnej
	/// </summary>
	public class XmlJednostkaOrganizacyjnaEksporter : XmlJednostkaOrganizacyjnaBase
	{
		/// <summary>
		/// Only forwards the list to the base class, which keeps it for reading unit versions and
		/// starting the logger.
		/// </summary>
		public XmlJednostkaOrganizacyjnaEksporter(ListaJednostekOrganizacyjnych listaJednostekOrganizacyjnych)
			: base(listaJednostekOrganizacyjnych)
		{
		}

		#region Metody publiczne
		/// <summary>
		/// Eksport jednostki organizacyjnej do pliku
		/// </summary>
		/// <param name="jednostkaOrganizacyjnaConstID">ID wersji jednostki organizacyjnej, która ma zostać wyeksportowana do pliku xml</param>
		/// <param name="nazwaPliku">Nazwa pliku, do którego ma nastąpić eksport</param>
		public bool Eksportuj(Guid jednostkaOrganizacyjnaConstID, string nazwaPliku)
		{
			// When OuterLogger is true, the caller must already have assigned Logger, because
			// every later step logs through it without a null check. Otherwise a new logger is
			// started here, and this method also finishes it on both exit paths that return a
			// value.
			if( !OuterLogger )
			{
				Logger = ListaJednostekOrganizacyjnych.UruchomLoggera();
			}

			// Turns on the success message that the base class's schema check logs after
			// validation passes; the setter is protected, so only derived classes can switch it.
			LogEvents = true;

            try
            {
                DataTable tabelaWszystkichWersjiJednostki = ListaJednostekOrganizacyjnych.PodajWszystkieWersjeJednostki(jednostkaOrganizacyjnaConstID);
                // The sort string gives no direction, so the view orders by version ascending; the
                // table's own Rows keep their stored order and are not affected.
                tabelaWszystkichWersjiJednostki.DefaultView.Sort = NameFactory.ad_Jednostka.Wersja;

				// Row 0 of the sorted view is the lowest version, e.g. versions 3, 1 and 2 give
				// the row with version 1. An empty table makes this index throw, so at least one
				// version must exist.
				Guid jstID = (Guid)tabelaWszystkichWersjiJednostki.DefaultView[0][NameFactory.ad_Jednostka.ID];
				// The Guid cast requires the lowest version to name a parent; a DBNull cell throws
				// InvalidCastException, which the catch below does not handle.
				Guid jstNadzrednaID = (Guid)tabelaWszystkichWersjiJednostki.DefaultView[0][NameFactory.ad_Jednostka.JednostkaNadrzedna_jst_ID];

				// Recipients are read for the parent unit, not for the exported one, and sorted by
				// their ID so the file lists them in that order.
				DataTable tabelaWszyscyOdbiorcyJednostki = new DBJednostkaOdbiorca().getWszyscyOdbiorcyJednostki(jstNadzrednaID);
				tabelaWszyscyOdbiorcyJednostki.DefaultView.Sort = NameFactory.ad_JednostkaOdbiorca.ID;

				// Quiet mode means a unit that fails the check throws InvalidOperationException
				// instead of showing a dialog, so the returned bool is never false here. That
				// exception is not caught in this method and reaches the caller.
				SprawdzJednostke(jstID, true);
                EksportujDane(tabelaWszystkichWersjiJednostki, tabelaWszyscyOdbiorcyJednostki, jstNadzrednaID, nazwaPliku);
            }
            catch (XmlJednostkaOrganizacyjnaException e)
            {
                // Only schema-validation failures reach this path.
                Logger.LogEvent( LogEventType.criticalError, e.Message );
                Logger.LogEvent( LogEventType.criticalError, "Operacja zakończyła się nieprawidłowo." );
                // Closed only when this method opened it, matching the setup at the top.
                if( !OuterLogger )
                {
                    Logger.FinishLogging();
                }
                // No file has been written on this path, because EksportujDane runs the schema
                // check before Save.
                return false;
            }

            // Reached only when no exception was thrown, so this success entry marks a file that
            // was validated and saved.
            Logger.LogEvent( LogEventType.success, "Operacja zakończyła się prawidłowo." );
			if( !OuterLogger )
			{ 
				Logger.FinishLogging();
			}

            return true;
		}
        #endregion

		#region Metody prywatne
		/// <summary>
		/// Sprawdza czy jednostka organizacyjna spełnia warunki pozwalające na eksport
		/// </summary>
		/// <param name="jednostkaOrganizacyjnaID">ID wersji jednostki organizacyjnej do sprawdzenia</param>
		/// <param name="cicho">Zadecyduje czy wyświetlać okno z komunikatem czy wyrzucić wyjątek</param>
		/// <returns>Informację o prawidłowości jednostki organizacyjnej do eksportu</returns>
		public bool SprawdzJednostke(Guid jednostkaOrganizacyjnaID, bool cicho)
		{
			// Loads the unit by the version ID passed in; its EdycjaJO flag decides whether the
			// unit may be exported.
			Model.Administracja.JednostkaOrganizacyjna jednostkaOrganizacyjna = new Model.Administracja.JednostkaOrganizacyjna( jednostkaOrganizacyjnaID );

			if( !jednostkaOrganizacyjna.EdycjaJO )
			{
				// cicho selects how failure is reported: true throws, false shows an error dialog
				// through onDomainDialog and returns false.
				if (cicho)
				{
					throw new InvalidOperationException("Eksportowi podlegają jedynie jednostki organizacyjne.");
				}
				onDomainDialog("Eksportowi podlegają jedynie jednostki organizacyjne.", DomainDialog.MessageType.error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Eksportuje dane do pliku XML
		/// </summary>
		/// <param name="wszystkieWersjeJednostki">Wszystkie wersje jednostki organizacyjnej, która jest eksportowana</param>
		/// <param name="wszyscyOdbiorcyJednostki">Wszyscy odbiorcy jednostki macierzystej</param>
		/// <param name="jednostkaNadrzednaConstID">ID jednostki nadrzędnej</param>
		/// <param name="nazwaPliku">Nazwa pliku do eksportu</param>
		private void EksportujDane(DataTable wszystkieWersjeJednostki, DataTable wszyscyOdbiorcyJednostki, Guid jednostkaNadrzednaConstID, string nazwaPliku)
		{
			XmlJednostkaOrganizacyjnaDokument xmlJednostkaOrganizacyjna = new XmlJednostkaOrganizacyjnaDokument();
			// The root element is named JednostkaOrganizacyjna. Each helper below creates a
			// detached child through this object, fills it and then attaches it with the matching
			// _Dodaj call.
			XmlJednostkaOrganizacyjna2 jednostkaOrganizacyjna = new XmlJednostkaOrganizacyjna2(xmlJednostkaOrganizacyjna, string.Empty, string.Empty, "JednostkaOrganizacyjna");
			
            // Dodanie atrybutów z wersją schematu
			EksportujAtrybuty(jednostkaOrganizacyjna);

			// Wypelnienie jednostki macierzystej
			EksportujDaneJednostkiMacierzystej( jednostkaNadrzednaConstID, jednostkaOrganizacyjna );

			// Wypelnienie wersji jednostki podleglej
			EksportujWersjeJednostkiPodleglej(wszystkieWersjeJednostki, jednostkaOrganizacyjna);

			// Wypelnienie danych odbiorcy
			EksportujOdbiorcow(wszyscyOdbiorcyJednostki, jednostkaOrganizacyjna);

			// Wypelnienie okresów rachunku
			EksportujOkresyRachunku(wszystkieWersjeJednostki, jednostkaOrganizacyjna);

			// Sprawdzenie zgodności z schemat
            SprawdzZgodnoscZeSchematem(xmlJednostkaOrganizacyjna);

			// Zapis pliku
			Logger.LogEvent(LogEventType.info, "Zapis do pliku eksportowanych danych.");
			// Reached only after validation passed, because the base class's check throws on any
			// Error-severity event; warnings do not stop the save.
			xmlJednostkaOrganizacyjna.Save(nazwaPliku, jednostkaOrganizacyjna);
		}

        /// <summary>
        /// Exportuje dane z atrybutem wersji schematu XML do pliku
        /// </summary>
        /// <param name="jednostkaOrganizacyjna">Jednostka organizacyjna import do XML</param>
        private void EksportujAtrybuty(XmlJednostkaOrganizacyjna2 jednostkaOrganizacyjna)
        {
            Logger.LogEvent( LogEventType.info, "Eksport wersji schematu." );
            // Writes the base class's schema version constant, 7, as the document's Wersja value.
            jednostkaOrganizacyjna.Wersja_Dodaj(new Common.Altova.SchemaInt(WersjaSchematu));
        }

		/// <summary>
		/// Eksportuje dane o jednostce macierzystej do pliku.
		/// </summary>
		/// <param name="jednostkaNadrzednaConstID">ID jednostki nadrzędnej</param>
		/// <param name="jednostkaOrganizacyjna">Wlasciciel elementu</param>
		private void EksportujDaneJednostkiMacierzystej(Guid jednostkaNadrzednaConstID, XmlJednostkaOrganizacyjna2 jednostkaOrganizacyjna)
		{
			Logger.LogEvent(LogEventType.info, "Eksport danych jednostki macierzystej.");

			// The parent element stays detached while the licence and all parent versions are
			// added, and is attached to the root only after the loop.
			XmlJednostkaMacierzysta jednostkaMacierzysta = jednostkaOrganizacyjna.JednostkaMacierzysta_StworzNowyObiekt();
			// Wypelnienie licencji
			EksportujDaneLicencjiJednostkiMacierzystej(jednostkaMacierzysta);

			// Wypelnienie danych podstawowych
			DataTable wszystkieWersjeJednostki = ListaJednostekOrganizacyjnych.PodajWszystkieWersjeJednostki( jednostkaNadrzednaConstID );
			// Parent versions are also ordered ascending by version, so the DanePodstawowe entries
			// follow version order.
			wszystkieWersjeJednostki.DefaultView.Sort = NameFactory.ad_Jednostka.Wersja;
			foreach( DataRowView rowView in wszystkieWersjeJednostki.DefaultView )
			{
				// Dane jednostki
				var jednostka = new Model.Administracja.JednostkaOrganizacyjna((Guid)rowView[NameFactory.ad_Jednostka.ID]);
				JednostkaContainer jstContainer = new JednostkaContainer();
				// Each row is reloaded as its own unit object, so each version costs a separate
				// load; the filled container gives the field mapper a flat set of values.
				jednostka.WypelnijJednostkaContainer( jstContainer );

				// Eksport danych podstawowych jednostki
				XmlDanePodstawoweJednostki xmlDanePodstawoweJednostki = jednostkaMacierzysta.DanePodstawowe_StworzNowyObiekt();
				EksportujDanePodstawoweJednostki(xmlDanePodstawoweJednostki, jstContainer);
				jednostkaMacierzysta.DanePodstawowe_Dodaj(xmlDanePodstawoweJednostki);
			}
			jednostkaOrganizacyjna.JednostkaMacierzysta_Dodaj( jednostkaMacierzysta );

			Logger.LogEvent( LogEventType.success, "Dane jednostki macierzystej wyeksportowane prawidłowo." );
		}

		/// <summary>
		/// Eksportuje dane o licencji jednostki macierzystej do pliku.
		/// </summary>
		/// <param name="wlasciciel">Wlasciciel elementu</param>
		private void EksportujDaneLicencjiJednostkiMacierzystej(XmlJednostkaMacierzysta wlasciciel)
		{
			var xmlLicencja = wlasciciel.Licencja_StworzNowyObiekt();
			var licencjaContainer = new LicencjaContainer();
			// Licence data comes from the Licencja singleton, not from the parent unit, so the
			// licence section does not depend on which unit is exported.
			Licencja.Instance.WypelnijLicencjaContainer( licencjaContainer );

			xmlLicencja.ConstID_Dodaj(new XmlIdentyfikator(licencjaContainer.ConstId.ToString()));
			// Hash and Klucz are written as base64 binary elements; ConstId is written in its
			// string form.
			xmlLicencja.Hash_Dodaj(new SchemaBase64Binary(licencjaContainer.Hash));
			xmlLicencja.Klucz_Dodaj(new SchemaBase64Binary(licencjaContainer.Klucz));
			xmlLicencja.Nazwa_Dodaj(new SchemaString(licencjaContainer.Nazwa));
			xmlLicencja.Typ_Dodaj(new SchemaInt(licencjaContainer.Typ));

			wlasciciel.Licencja_Dodaj(xmlLicencja);
		}

		/// <summary>
		/// Eksportuje dane podstawowe jednostki do pliku 
		/// </summary>
		/// <param name="xmlDanePodstawowe">Xml w którym powinny zostac wpisane dane</param>
		/// <param name="jednostkaContainer">Kontener przechowujący dane o jednostce orgnizacyjnej</param>
		private void EksportujDanePodstawoweJednostki(XmlDanePodstawoweJednostki xmlDanePodstawowe, JednostkaContainer jednostkaContainer)
		{
			// ID and ConstID are always written; most following fields are optional and guarded by
			// a type test.
			xmlDanePodstawowe.ID_Dodaj(new XmlIdentyfikator(jednostkaContainer.ID.ToString()));
			xmlDanePodstawowe.ConstID_Dodaj(new XmlIdentyfikator(jednostkaContainer.ConstID.ToString()));
			// NazwaSkr is checked only against null, unlike the is tests below, which also reject
			// DBNull.
			if( jednostkaContainer.NazwaSkr != null )
			{
				xmlDanePodstawowe.NazwaSkrocona_Dodaj(new SchemaString(jednostkaContainer.NazwaSkr));
			}
			xmlDanePodstawowe.Nazwa_Dodaj(new SchemaString(jednostkaContainer.Nazwa));
			// An is string test is false for both null and DBNull, so a missing value produces no
			// element rather than an empty one; the same rule applies to every guarded field
			// below.
			if( jednostkaContainer.WK is string ){ xmlDanePodstawowe.WK_Dodaj(new SchemaString((string)jednostkaContainer.WK)); }
			if( jednostkaContainer.PK is string ){ xmlDanePodstawowe.PK_Dodaj( new SchemaString( (string) jednostkaContainer.PK ) ); }
			if( jednostkaContainer.GK is string ){ xmlDanePodstawowe.GK_Dodaj( new SchemaString( (string) jednostkaContainer.GK ) ); }
			if( jednostkaContainer.GT is string ){ xmlDanePodstawowe.GT_Dodaj( new SchemaString( (string) jednostkaContainer.GT ) ); }
			if( jednostkaContainer.PT is string ){ xmlDanePodstawowe.PT_Dodaj( new SchemaString( (string) jednostkaContainer.PT ) ); }
			// Identifier fields use is Guid in the same way and are written in Guid text form.
			if( jednostkaContainer.TypID is Guid ){ xmlDanePodstawowe.TypID_Dodaj( new XmlIdentyfikator( jednostkaContainer.TypID.ToString() ) ); }
			if( jednostkaContainer.PodtypID is Guid ){ xmlDanePodstawowe.PodtypID_Dodaj( new XmlIdentyfikator( jednostkaContainer.PodtypID.ToString() ) ); }
			if( jednostkaContainer.KodGUS is string ){ xmlDanePodstawowe.KodGUS_Dodaj( new SchemaString( (string) jednostkaContainer.KodGUS ) ); }
			if( jednostkaContainer.KodMSWiA is string ){ xmlDanePodstawowe.KodMSWiA_Dodaj( new SchemaString( (string) jednostkaContainer.KodMSWiA ) ); }
			if( jednostkaContainer.Regon is string ){ xmlDanePodstawowe.Regon_Dodaj( new SchemaString( (string) jednostkaContainer.Regon ) ); }
			if( jednostkaContainer.NIP is string ){ xmlDanePodstawowe.NIP_Dodaj( new SchemaString( (string) jednostkaContainer.NIP ) ); }
			// Wersja, DataOd, Atrybut and Aktywna have no guard, so they are always written,
			// together with ZamknietaSystemowo at the end.
			xmlDanePodstawowe.Wersja_Dodaj(new SchemaInt(jednostkaContainer.Wersja));
			// Dates use the yyyy-MM-dd pattern, with a four-digit year and zero-padded month and
			// day; DataDo and DataLikwidacji are formatted the same way.
			xmlDanePodstawowe.DataOd_Dodaj(new SchemaString(jednostkaContainer.DataOd.ToString("yyyy-MM-dd")));
			if( jednostkaContainer.DataDo is DateTime ){ xmlDanePodstawowe.DataDo_Dodaj( new SchemaString( ((DateTime) jednostkaContainer.DataDo).ToString( "yyyy-MM-dd" ) ) ); }
			xmlDanePodstawowe.Atrybut_Dodaj(new SchemaLong(jednostkaContainer.Atrybut));
			if( jednostkaContainer.AdresNazwa is string ){ xmlDanePodstawowe.AdresNazwa_Dodaj( new SchemaString( (string) jednostkaContainer.AdresNazwa ) ); }
			if( jednostkaContainer.AdresMiejscowosc is string ){ xmlDanePodstawowe.AdresMiejscowosc_Dodaj( new SchemaString( (string) jednostkaContainer.AdresMiejscowosc ) ); }
			if( jednostkaContainer.AdresKodPocztowy is string ){ xmlDanePodstawowe.AdresKodPocztowy_Dodaj( new SchemaString( (string) jednostkaContainer.AdresKodPocztowy ) ); }
			if( jednostkaContainer.AdresUlica is string ){ xmlDanePodstawowe.AdresUlica_Dodaj( new SchemaString( (string) jednostkaContainer.AdresUlica ) ); }
			if( jednostkaContainer.AdresTelefon is string ){ xmlDanePodstawowe.AdresTelefon_Dodaj( new SchemaString( (string) jednostkaContainer.AdresTelefon ) ); }
			if( jednostkaContainer.AdresFax is string ){ xmlDanePodstawowe.AdresFax_Dodaj( new SchemaString( (string) jednostkaContainer.AdresFax ) ); }
			if( jednostkaContainer.AdresEmail is string ){ xmlDanePodstawowe.AdresEmail_Dodaj( new SchemaString( (string) jednostkaContainer.AdresEmail ) ); }
			if( jednostkaContainer.OsobaKontaktowa is string ){ xmlDanePodstawowe.OsobaKontaktowa_Dodaj( new SchemaString( (string) jednostkaContainer.OsobaKontaktowa ) ); }
			if( jednostkaContainer.TelefonOsobyKontaktowej is string ){ xmlDanePodstawowe.TelefonOsobyKontaktowej_Dodaj( new SchemaString( (string) jednostkaContainer.TelefonOsobyKontaktowej ) ); }
			if( jednostkaContainer.PrzewodniczacyRady is string ){ xmlDanePodstawowe.PrzewodniczacyRady_Dodaj( new SchemaString( (string) jednostkaContainer.PrzewodniczacyRady ) ); }
			if( jednostkaContainer.PrzewodniczacyZarzadu is string ){ xmlDanePodstawowe.PrzewodniczacyZarzadu_Dodaj( new SchemaString( (string) jednostkaContainer.PrzewodniczacyZarzadu ) ); }
			if( jednostkaContainer.Skarbnik is string ){ xmlDanePodstawowe.Skarbnik_Dodaj( new SchemaString( (string) jednostkaContainer.Skarbnik ) ); }
			if( jednostkaContainer.Kierownik is string ){ xmlDanePodstawowe.Kierownik_Dodaj( new SchemaString( (string) jednostkaContainer.Kierownik ) ); }
			if( jednostkaContainer.StareID is int ){ xmlDanePodstawowe.StareID_Dodaj( new SchemaInt( (int) jednostkaContainer.StareID ) ); }
			if( jednostkaContainer.PoprzedniaWersjaID is Guid ){ xmlDanePodstawowe.PoprzedniaWersjaID_Dodaj( new XmlIdentyfikator( jednostkaContainer.PoprzedniaWersjaID.ToString() ) ); }
			if(jednostkaContainer.DzialID is Guid){ xmlDanePodstawowe.DzialID_Dodaj(new XmlIdentyfikator(jednostkaContainer.DzialID.ToString())); }
			if(jednostkaContainer.RozdzialID is Guid){ xmlDanePodstawowe.RozdzialID_Dodaj(new XmlIdentyfikator(jednostkaContainer.RozdzialID.ToString())); }
			if(jednostkaContainer.TypOdbiorcyID is Guid){ xmlDanePodstawowe.TypOdbiorcyID_Dodaj(new XmlIdentyfikator(jednostkaContainer.TypOdbiorcyID.ToString())); }
			if( jednostkaContainer.JednostkaNadrzednaConstID is Guid ){ xmlDanePodstawowe.JednostkaNadrzednaConstID_Dodaj( new XmlIdentyfikator( jednostkaContainer.JednostkaNadrzednaConstID.ToString() ) ); }
			if( jednostkaContainer.NumerRachunku is string ){ xmlDanePodstawowe.NumerRachunku_Dodaj( new SchemaString( (string) jednostkaContainer.NumerRachunku ) ); }
			if( jednostkaContainer.Bank is string ){ xmlDanePodstawowe.Bank_Dodaj( new SchemaString( (string) jednostkaContainer.Bank ) ); }
			if( jednostkaContainer.NazwaRachunku is string ){ xmlDanePodstawowe.NazwaRachunku_Dodaj( new SchemaString( (string) jednostkaContainer.NazwaRachunku ) ); }
			if( jednostkaContainer.CzescBudzetowa is string ){ xmlDanePodstawowe.CzescBudzetowa_Dodaj( new SchemaString( (string) jednostkaContainer.CzescBudzetowa ) ); }
			if(jednostkaContainer.OrganWykonawczyID is Guid){ xmlDanePodstawowe.OrganWykonawczyID_Dodaj(new XmlIdentyfikator(jednostkaContainer.OrganWykonawczyID.ToString())); }
			xmlDanePodstawowe.Aktywna_Dodaj(new SchemaBoolean(jednostkaContainer.Aktywna));
			if( jednostkaContainer.PodlegaLikwidacji is bool ){ xmlDanePodstawowe.PodlegaLikwidacji_Dodaj( new SchemaBoolean( (bool) jednostkaContainer.PodlegaLikwidacji ) ); }
			if( jednostkaContainer.DataLikwidacji is DateTime ){ xmlDanePodstawowe.DataLikwidacji_Dodaj( new SchemaString( ((DateTime) jednostkaContainer.DataLikwidacji).ToString( "yyyy-MM-dd" ) ) ); }
			if( jednostkaContainer.AdresNazwaOdbiorca is string ){ xmlDanePodstawowe.AdresNazwaOdbiorca_Dodaj( new SchemaString( (string) jednostkaContainer.AdresNazwaOdbiorca ) ); }
			// The cast has no type test in front of it, so the container must supply a bool here;
			// a null value would throw instead of being skipped.
			xmlDanePodstawowe.ZamknietaSystemowo_Dodaj(new SchemaBoolean((bool)jednostkaContainer.ZamknietaSystemowo));
		}

		/// <summary>
		/// Eksportuje dane o okresach rachunku jednostki do pliku
		/// </summary>
		/// <param name="xmlOkresyRachunku">Xml w którym powinny zostać wpisane dane</param>
		/// <param name="jednostkaOrganizacyjna">Jednostka którą chcemy wyeksportować do pliku xml</param>
		private void EksportujOkresyRachunkuJednostki(XmlOkresyRachunku xmlOkresyRachunku, Model.Administracja.JednostkaOrganizacyjna jednostkaOrganizacyjna)
		{
			// A new element is created on each iteration, so the reused variable still yields one
			// separate element per period.
			XmlOkresRachunku tempOkresRachunku;
			// OkresyRachunku223 is enumerated as DataRowView rows, one element per account period
			// of the given unit.
			foreach (DataRowView rowView in jednostkaOrganizacyjna.OkresyRachunku223)
			{
				tempOkresRachunku = xmlOkresyRachunku.OkresRachunku_StworzNowyObiekt();

				tempOkresRachunku.ID_Dodaj(new XmlIdentyfikator(rowView[NameFactory.ad_OkresyRachunku.ID].ToString()));
				// Convert.ToInt16 narrows the year to a short before SchemaInt takes it, so a
				// value above 32767 or below -32768 throws OverflowException.
				tempOkresRachunku.RokOd_Dodaj(new SchemaInt(Convert.ToInt16(rowView[NameFactory.ad_OkresyRachunku.RokOd])));
				tempOkresRachunku.OkresOdID_Dodaj(new XmlIdentyfikator(rowView[NameFactory.ad_OkresyRachunku.OkresOd_slo_ID].ToString()));
				// RokDo and OkresDo are optional: when the cell does not hold an int or a Guid,
				// for example DBNull, the end element is left out and the period has no end.
				if( rowView[NameFactory.ad_OkresyRachunku.RokDo] is int ) { tempOkresRachunku.RokDo_Dodaj( new SchemaInt( Convert.ToInt16( rowView[NameFactory.ad_OkresyRachunku.RokDo] ) ) ); }
				if( rowView[NameFactory.ad_OkresyRachunku.OkresDo_slo_ID] is Guid ) { tempOkresRachunku.OkresDoID_Dodaj( new XmlIdentyfikator( rowView[NameFactory.ad_OkresyRachunku.OkresDo_slo_ID].ToString() ) ); }
				
				xmlOkresyRachunku.OkresRachunku_Dodaj(tempOkresRachunku);
			} 
		}

		/// <summary>
		/// Eksportuje wszystkie wersje jednostki podległej do pliku 
		/// </summary>
		/// <param name="wszystkieWersjeJednostki">Wszystkie wersje jednostki, którą chcemy wyeksportować do pliku xml</param>
		/// <param name="wlasciciel">Xml w którym powinny zostać zapisane dane</param>
        private void EksportujWersjeJednostkiPodleglej(DataTable wszystkieWersjeJednostki, XmlJednostkaOrganizacyjna2 wlasciciel)
        {
			Logger.LogEvent(LogEventType.info, "Eksport historii danych jednostki podległej.");
			// The versions container is filled completely before being attached to the root, just
			// as the parent section is.
			XmlWersjeJednostkiPodleglej wersjeJednostki = wlasciciel.WersjeJednostkiPodleglej_StworzNowyObiekt();
			
			// Eksport
			foreach (DataRowView rowView in wszystkieWersjeJednostki.DefaultView)
			{
				// The view was sorted by version in Eksportuj, so versions are written lowest
				// version number first; each row is loaded as its own unit.
				Model.Administracja.JednostkaOrganizacyjna jednostkaPodlegla = new Model.Administracja.JednostkaOrganizacyjna((Guid)rowView[NameFactory.ad_Jednostka.ID]);
				
				EksportujDaneJednostkiPodleglej(jednostkaPodlegla, wersjeJednostki);
			}

			wlasciciel.WersjeJednostkiPodleglej_Dodaj(wersjeJednostki);
			Logger.LogEvent(LogEventType.success, "Historia danych jednostki podległej wyeksportowana prawidłowo.");
        }

		/// <summary>
		/// Eksportuje dane o pojedynczej wersji jednostki podległej do pliku 
		/// </summary>
		/// <param name="jednostkaOrganizacyjna">Jednostka, którą chcemy wyeksportować do pliku xml</param>
		/// <param name="wlasciciel">Właściciel eksportowanego elementu</param>
		private void EksportujDaneJednostkiPodleglej(Model.Administracja.JednostkaOrganizacyjna jednostkaOrganizacyjna, XmlWersjeJednostkiPodleglej wlasciciel)
		{
			// A DataDo equal to DateTime.MinValue is treated as no end date, so the message then
			// shows an empty end after the dash.
			string komunikatDaty = string.Format("Eksport danych jednostki podległej ({0} - {1})", jednostkaOrganizacyjna.DataOd.ToString( "yyyy-MM-dd" ), jednostkaOrganizacyjna.DataDo != DateTime.MinValue ? jednostkaOrganizacyjna.DataDo.ToString( "yyyy-MM-dd" ) : string.Empty);
			Logger.LogEvent(LogEventType.info, komunikatDaty);
			JednostkaContainer jednostkaContainer = new JednostkaContainer();
			jednostkaOrganizacyjna.WypelnijJednostkaContainer(jednostkaContainer);

            XmlDanePodstawoweJednostki xmlDanePodstawoweJednostki = wlasciciel.JednostkaPodlegla_StworzNowyObiekt();
			// Uses the same field mapper as the parent versions, so both sections carry identical
			// fields for each version.
			EksportujDanePodstawoweJednostki(xmlDanePodstawoweJednostki, jednostkaContainer);
			wlasciciel.JednostkaPodlegla_Dodaj(xmlDanePodstawoweJednostki);
			Logger.LogEvent(LogEventType.success, "Wersja danych jednostki podległej wyeksportowana prawidłowo.");
		}

		/// <summary>
		/// Eksportuje dane o odbiorcach jednostki do pliku 
		/// </summary>
		/// <param name="wszyscyOdbiorcyJednostki">Wszyscy odbiorcy eksportowanej jednostki</param>
		/// <param name="wlasciciel">Xml w którym powinny zostac zapisane dane</param>
		private void EksportujOdbiorcow(DataTable wszyscyOdbiorcyJednostki, XmlJednostkaOrganizacyjna2 wlasciciel)
		{
			Logger.LogEvent(LogEventType.info, "Eksport odbiorców jednostki nadrzędnej.");
			// The rows are the parent's recipients read in Eksportuj and already sorted by ID;
			// only the link ID and the recipient's constant ID are written.
			XmlOdbiorcyJednostki xmlOdbiorcyJednostki = wlasciciel.OdbiorcyJednostki_StworzNowyObiekt();

			foreach (DataRowView rowView in wszyscyOdbiorcyJednostki.DefaultView)
			{
				XmlOdbiorcaJednostki xmlOdbiorcaJednostki = xmlOdbiorcyJednostki.OdbiorcaJednostki_StworzNowyObiekt();

				xmlOdbiorcaJednostki.ID_Dodaj(new XmlIdentyfikator(rowView[NameFactory.ad_JednostkaOdbiorca.ID].ToString()));
				xmlOdbiorcaJednostki.Odbiorca_ConstID_Dodaj(new XmlIdentyfikator(rowView[NameFactory.ad_JednostkaOdbiorca.Odbiorca_jst_ConstID].ToString()));

				xmlOdbiorcyJednostki.OdbiorcaJednostki_Dodaj(xmlOdbiorcaJednostki);
			}

			// An empty recipient table still attaches an empty OdbiorcyJednostki element.
			wlasciciel.OdbiorcyJednostki_Dodaj(xmlOdbiorcyJednostki);
			Logger.LogEvent(LogEventType.success, "Dane o odbiorcach jednostki nadrzędnej wyeksportowana prawidłowo.");
		}

		/// <summary>
		/// Eksportuje dane o okresach rachunku jednostki do pliku 
		/// </summary>
		/// <param name="wszystkieWersjeJednostki">Wszystkie wersje jednostki, którą chcemy wyeksportować do pliku xml</param>
		/// <param name="wlasciciel">Xml w którym powinny zostac zapisane dane</param>
		private void EksportujOkresyRachunku(DataTable wszystkieWersjeJednostki, XmlJednostkaOrganizacyjna2 wlasciciel)
		{
			Logger.LogEvent(LogEventType.info, "Eksport okresów rachunku.");

			// Uses Rows[0], the first row in the table's stored order rather than the
			// version-sorted view used elsewhere; the periods come from that single unit object
			// only.
			Model.Administracja.JednostkaOrganizacyjna jstOrganizacyjna = new Model.Administracja.JednostkaOrganizacyjna((Guid)wszystkieWersjeJednostki.Rows[0][NameFactory.ad_Jednostka.ID]);
			XmlOkresyRachunku xmlOkresyRachunku = wlasciciel.OkresyRachunku_StworzNowyObiekt();

			// The periods container is filled before being attached, so an exception from the
			// helper leaves the root without this section.
			EksportujOkresyRachunkuJednostki(xmlOkresyRachunku, jstOrganizacyjna);
			wlasciciel.OkresyRachunku_Dodaj(xmlOkresyRachunku);
			Logger.LogEvent(LogEventType.success, "Dane o  okresach rachunku wyeksportowana prawidłowo.");
		}
		#endregion
	}
}
