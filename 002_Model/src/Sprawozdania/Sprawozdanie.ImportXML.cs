/*
 * Imports report data from XML files, computes a content tag over the report's rows, applies
 * remarks received from RIO or from correction requests, and serves help text and the signed PDF.
 * An import starts at ImportXML(path), which opens the file and calls ImportXML(XmlReader, ...).
 * That method loads and checks the file through a SprawozdanieXmlHelper, then reaches
 * helper_WybraneSprawozdanieChanged either directly or after a choice among several reports. That
 * handler fills the header, calls the virtual ImportXMLSprawozdania and then verifies and imports
 * signatures. The three calls share the _helper, _logger and _path fields, and the protected Xml
 * lookup helpers turn classification symbols into Guids for derived classes.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Collections.Generic;

using Model.Administracja;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;
using DBWrapper.Constants;
using DBWrapper.Sprawozdania;
using DBWrapperUtils;

namespace Model.Sprawozdania
{
	public partial class Sprawozdanie: Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
	{
		#region Kontrakt

		/// <summary>
		/// Returns an empty description by default; derived report types can override it to add
		/// text for the GUS transfer file.
		/// </summary>
		public virtual string PodajDodatkowyOpisPLikuXMLDlaTransGUS()
		{
			return "";
		}

		/// <summary>
		/// Maps verifier progress onto the shared progress bar. Nothing is shown during quiet
		/// verification or when WeryfikacjaOnline is set. A CurrentValue of 0 opens the bar, a
		/// value equal to MaxValue closes it, and anything between only moves it. When MaxValue is
		/// 0, the first event takes the start branch, so the stop branch is never reached.
		/// </summary>
		private void _weryfikator_Verifying(object sender, ProgressEventArgs arg) {
			if (_cichaWeryfikacja) {
				return;
			}
			if (!WeryfikacjaOnline) {
				if (arg.CurrentValue == 0) {
					AbstractDomainClass.onProgressStart(arg.ActivityTitle, arg.MaxValue, true);
					AbstractDomainClass.onProgressChanged(0, arg.CurrentActivity);
				} 
				else if (arg.CurrentValue == arg.MaxValue) {
					AbstractDomainClass.onProgressStop();
				} 
				else {
					AbstractDomainClass.onProgressChanged(arg.CurrentValue, arg.CurrentActivity);
				}
			}
		}

		/// <summary>
		/// Empty hook that derived classes can override to act before the first verification run.
		/// </summary>
		public virtual void Weryfikator_PrzedPierwszaWeryfikacja(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Same as GenerujZnacznik(true): the rows are reloaded before the tag is computed.
		/// </summary>
		public string GenerujZnacznik() {
			return GenerujZnacznik(true);
		}

		/// <summary>
		/// Discards the source string that the full overload hands back through its ref parameter.
		/// </summary>
		public string GenerujZnacznik(bool refreshbefore) {
			string dump = String.Empty;
			return this.GenerujZnacznik(refreshbefore, ref dump);
		}

		/// <summary>
		/// Builds a text from header and detail values, hashes it with MD5 and returns 16 hex
		/// characters. zrodloZnacznika receives the concatenated text before hashing, so the caller
		/// can see what the tag was computed from.
		/// </summary>
		public string GenerujZnacznik(bool refreshbefore, ref string zrodloZnacznika) {
			// Reloading first makes the tag reflect the stored rows rather than unsaved edits in
			// the tables.
			if (refreshbefore)
				this.OdswiezPozycje();

			// With dumper false, only values go into the text: no column names and no row
			// separators.
			bool dumper = false;

			// The field is reset before CzySprawozdanieJo is read once into a local that both
			// loops use.
			_czySprawozdanieJO = null;
			bool czySprawozdanieJoLocal = CzySprawozdanieJo;

			try {
				#region Dolacz dane
				string daneDoCalkowania = string.Empty;

				// Calkowanie z kolumn nagłówka sprawozdania
				foreach (DataColumn dc in _sourceDataTable.Columns) {
					// Status, signature, send-date, remark and tag columns are left out, so
					// changing them does not change the tag. Only the remaining header columns are
					// concatenated, in the table's column order.
					if (dc.ColumnName != sb_Sprawozdanie.Potwierdzone &&
						dc.ColumnName != sb_Sprawozdanie.PodpisaneElektronicznie &&
						dc.ColumnName != sb_Sprawozdanie.PodpisWiazacyPrawnie &&
						dc.ColumnName != sb_Sprawozdanie.Znacznik &&
						dc.ColumnName != sb_Sprawozdanie.ZnacznikZweryfikowany &&
						dc.ColumnName != sb_Sprawozdanie.Status_slo_ID &&
						dc.ColumnName != sb_Sprawozdanie.StatusAtrybut &&
						dc.ColumnName != sb_Sprawozdanie.DataWyslaniaJST &&
						dc.ColumnName != sb_Sprawozdanie.DataWyslaniaRIO &&
						dc.ColumnName != sb_Sprawozdanie.UwagaJST &&
						dc.ColumnName != sb_Sprawozdanie.UwagaRIO &&
						dc.ColumnName != sb_Sprawozdanie.LiczbaPodpisow &&
						dc.ColumnName != sb_Sprawozdanie.WyeksportowanyXml &&
						dc.ColumnName != sb_Sprawozdanie.PodpisaneElektronicznie &&
						dc.ColumnName != sb_Sprawozdanie.PodpisWiazacyPrawnie &&
						dc.ColumnName != sb_Sprawozdanie.UwagaWPozycjach) {

						if (dumper) {
							daneDoCalkowania += dc.ColumnName + "|";
						}

						// Values are joined with no separator. Format "#####" writes all digits of
						// an Int32 but writes nothing for 0, so a zero and a DBNull (whose
						// ToString is empty) add the same empty text.
						if (dc.DataType == typeof(System.Int32) && _row[dc.ColumnName] != DBNull.Value) {
							daneDoCalkowania += ((int)_row[dc.ColumnName]).ToString("#####");
						}
						else if (dc.DataType == typeof(System.Decimal) && _row[dc.ColumnName] != DBNull.Value) {
							// Decimals are multiplied by 100 and printed with no decimal point,
							// e.g. 12.34 becomes "1234" and -5 becomes "-500".
							daneDoCalkowania += ((decimal)_row[dc.ColumnName] * 100).ToString("#####");
						}
						else if (dc.DataType == typeof(System.DateTime) && _row[dc.ColumnName] != DBNull.Value) {
							daneDoCalkowania += ((DateTime)_row[dc.ColumnName]).ToString("yyyy-MM-dd");
						}
						else if ((czySprawozdanieJoLocal) && (dc.DataType == typeof(System.Guid) && _row[dc.ColumnName] != DBNull.Value)) {
						}
						else {
							daneDoCalkowania += _row[dc.ColumnName].ToString();
						}
					}
				}

				// Calkowanie tabel z detalami
				for (int i = 0; i < DetailDataSourceList.Count; i++) {
					foreach (DataRow dr in DetailDataSourceList[i].DetailDataTable.Rows) {
						foreach (DataColumn dc in DetailDataSourceList[i].DetailDataTable.Columns) {
							// Any column whose name contains "Uwaga" is skipped, as are "Nowy",
							// the read-only cells column and the error column.
							if (!(dc.ColumnName.ToString().IndexOf("Uwaga") > -1) && dc.ColumnName.ToString() != "Nowy" &&
								dc.ColumnName.ToString() != ad_SprawozdanieWiersz.KomorkiTylkoDoOdczytu &&
								dc.ColumnName.ToString() != Model.Common.BestiaTableWrapper.ERROR_COLUMN_NAME) {
								if (dumper) {
									daneDoCalkowania += dc.ColumnName + "|";
								}

								if (dc.DataType == typeof(System.Int32) && dr[dc.ColumnName] != DBNull.Value) {
									daneDoCalkowania += ((int)dr[dc.ColumnName]).ToString("#####");
								}
								else if (dc.DataType == typeof(System.Decimal) && dr[dc.ColumnName] != DBNull.Value) {
									daneDoCalkowania += ((decimal)dr[dc.ColumnName] * 100).ToString("#####");
								}
								else if (dc.DataType == typeof(System.DateTime) && dr[dc.ColumnName] != DBNull.Value) {
									daneDoCalkowania += ((DateTime)dr[dc.ColumnName]).ToString("yyyy-MM-dd");
								}
								else if ((czySprawozdanieJoLocal) && (dc.DataType == typeof(System.Guid) && dr[dc.ColumnName] != DBNull.Value)) {
								}
								else {
									daneDoCalkowania += dr[dc.ColumnName].ToString();
								}
							}
						}
						if (dumper) daneDoCalkowania += "\n";
					}
				}

				// The concatenated text is hashed as UTF-8 bytes.
				byte[] daneDoCalkowaniaByteArray = Encoding.UTF8.GetBytes(daneDoCalkowania);
				MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
				byte[] hash = MD5.ComputeHash(daneDoCalkowaniaByteArray);

				zrodloZnacznika = daneDoCalkowania;

				StringBuilder sb = new StringBuilder();
				// Each of the 16 hash bytes becomes two uppercase hex digits, with a leading zero
				// when the byte is below 16, giving 32 characters.
				foreach (byte h in hash) {
					if (h < 16) sb.Append("0");
					sb.Append(h.ToString("X"));
				}


				// Only the characters at even positions are kept, which is the high hex digit of
				// each byte. Bytes 0x3F, 0x0A give "3F0A" and then "30", so the result is 16
				// characters long.
				daneDoCalkowania = String.Empty;
				for (int i = 0; i < sb.Length; i++)
					if (i % 2 == 0) daneDoCalkowania += sb[i];
				#endregion
				return daneDoCalkowania;
			}
			catch (Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// Prepares the temporary recipient table and enters this report's recipient: JST for JO
		/// reports, otherwise RIO, both read from the dictionary as of StanSlownikaNaDzien. Always
		/// returns true.
		/// </summary>
		public virtual bool OkreslAdresata() {
			DBSprawozdanie dbs = new DBSprawozdanie();
            dbs.StworzTabeleTymczasowaAdresat();

			Guid typOdbiorcy;
			if (CzySprawozdanieJo) typOdbiorcy = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
			else typOdbiorcy = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO");

            // The last argument tells whether the chosen recipient type equals the KBW dictionary
            // entry. That entry is looked up through SlownikHelper.Instance, not the dated
            // instance.
            dbs.WstawJakoAdresataOdbiorce(ID, typOdbiorcy, String.Empty, (typOdbiorcy == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "KBW")));
			return true;
		}

		/// <summary>
		/// Asks each detail wrapper for its extended table using the report parameters in
		/// _sprParameters.
		/// </summary>
		public override void OdswiezDane()
		{
			foreach (DetailDataSource dds in _detailDataSourceList)
			{
				dds.DetailDbWrapper.GetExtendedTable(_sprParameters);
			}
		}

		/// <summary>
		/// Reloads the header and every detail table from the database. Table events are detached
		/// before the reload and reattached after it, so clearing and refilling the rows happens
		/// without them.
		/// </summary>
		public void OdswiezPozycje()
		{
			UsunZdarzeniaTabel();

			// TypSpr must hold a Guid, because the cast fails on null.
			PodajKonkretneSprawozdanie(StanSlownikaNaDzien, ID, (Guid)this.TypSpr);

			foreach (DetailDataSource dds in _detailDataSourceList)
			{
				// The rows are cleared before refilling, so stale rows that are not in the
				// database do not remain.
				dds.DetailDataTable.Rows.Clear();
				dds.DetailDbWrapper.RefillExtendedTable(dds.DetailDataTable);
			}

			PodepnijZdarzeniaTabel();
		}

		/// <summary>
		/// Odwzieborkowany pod kontraktem.
		/// </summary>
		public void UwzglednijZadanieKorekty(ZadanieKorekty zk)
		{
			// Applies a correction request: its general remark replaces UwagaRio when present, and
			// each per-row remark goes to the matching detail row. The status is then marked with
			// the attribute for a received correction request.
			if (zk.Uwagi != null && zk.Uwagi != DBNull.Value)
				this.UwagaRio = zk.Uwagi;

			foreach (DataRow drUwagiPozycja in zk.UwagiPozycja.Rows)
			{
				foreach (DetailDataSource ddsRow in DetailDataSourceList)
				{
					// Rows.Find searches by primary key, so each detail table needs one. The
					// remark goes to the first source whose table holds that ID, and the inner
					// break stops the search there.
					DataRow drDetail = ddsRow.DetailDataTable.Rows.Find(drUwagiPozycja["ID"]);
					if (drDetail != null)
					{
						string dc = string.Empty;
						// The target column is the first one whose name ends with "_UwagaRIO". If
						// there is none, dc stays empty and the indexer below throws
						// ArgumentException.
						foreach (DataColumn dcTable in ddsRow.DetailDataTable.Columns)
						{
							if (dcTable.ColumnName.EndsWith("_UwagaRIO"))
							{
								dc = dcTable.ColumnName;
								break;
							}
						}
						drDetail[dc] = drUwagiPozycja["Uwagi"];
						break;
					}
				}
			}
			this.StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoOdbiorzeZadaniaKorektySprawozdania");
		}

		/// <summary>
		/// Ustawia daty statusow na podana wartosc
		/// </summary>
		/// <param name="data">Data do ustawienia na statusach</param>
		public void UstawDatyStatusow(DateTime data)
		{
			// Status dates are written only when the license unit type is Brak; for any other type
			// the method does nothing.
			if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.Brak)
				return;
            DBCechaManager cechaManager = new DBCechaManager();
            cechaManager.UstawDatyStatusow(this.ID, data);
		}

		/// <summary>
		/// Empty hook that derived classes can override to record a unit's closing date.
		/// </summary>
		protected virtual void UstawDateLikwidacjiJednostki(DateTime data) { }


		/// <summary>
		/// Odwzieborkowany pod kontraktem.
		/// </summary>
		public void UwzglednijUwagiRIO(UwagiRIO ur)
		{
			// Copies from the RIO remarks only the fields that hold a non-null, non-DBNull value,
			// so missing values keep the current ones. Unlike UwzglednijZadanieKorekty, it does
			// not change the status.
			if (ur.Uwagi != null && ur.Uwagi != DBNull.Value)
				this.UwagaRio = ur.Uwagi;

			if (ur.DataWyslaniaJST != null && ur.DataWyslaniaJST != DBNull.Value)
				this.DataWyslaniaJST = ur.DataWyslaniaJST;

			if (ur.PodpisaneElektronicznie != null && ur.PodpisaneElektronicznie != DBNull.Value)
                PodpisaneElektronicznie = ur.PodpisaneElektronicznie;
            if (ur.PodpisWiazacyPrawnie != null && ur.PodpisWiazacyPrawnie != DBNull.Value)
                PodpisWiazacyPrawnie = ur.PodpisWiazacyPrawnie;
			

			// Per-row remarks are matched the same way as in UwzglednijZadanieKorekty: by primary
			// key, in the first table that holds the row, into the first "_UwagaRIO" column.
			foreach (DataRow drUwagiPozycja in ur.UwagiPozycja.Rows)
			{
				foreach (DetailDataSource ddsRow in DetailDataSourceList)
				{
					DataRow drDetail = ddsRow.DetailDataTable.Rows.Find(drUwagiPozycja["ID"]);
					if (drDetail != null)
					{
						string dc = string.Empty;
						foreach (DataColumn dcTable in ddsRow.DetailDataTable.Columns)
						{
							if (dcTable.ColumnName.EndsWith("_UwagaRIO"))
							{
								dc = dcTable.ColumnName;
								break;
							}
						}
						drDetail[dc] = drUwagiPozycja["Uwagi"];
						break;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Opens a helper in file-preview mode to show the contents of an XML file, without
		/// changing any report.
		/// </summary>
		public static void PokazZawartoscPlikuXml(string path)
		{
			SprawozdanieXmlHelper helper = new SprawozdanieXmlHelper();
			helper.Tryb = SprawozdanieXmlHelper.TrybHelpera.PodgladZawartociPliku;
			helper.PokazZawartoscPlikuXml(path);
		}
		
		/// <summary>
		/// Zwraca pomoc zrodlowa dla danego elementu
		/// UWAGA: Metoda podaje pomoc tylko w instancji jednostki. W przypadku instancji RIO zwraca pusty rezultat.
		/// </summary>
		/// <param name="sw_ID"></param>
		/// <returns></returns>
		public string ZwrocPomoc(Guid sw_ID)
		{
			//Pomoc sa wspolna dla JST i RIO i przechowywana w bazie JST. 
			if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.Brak)
			{
				// Under an RIO or Brak license, no help text is read, so the result is always
				// empty.
				return string.Empty;
			}
			// The cache key is the report type, an empty part name and the item ID. A null result
			// means a cache miss, which leads to a database read whose result is then cached.
			string result = GetFromHelpCache((Guid)this.TypSpr, "", sw_ID);
			if (result != null)
			{
				return result;
			}
            DBSprawozdanie sp = new DBSprawozdanie();
            result = sp.ZwrocPomoc((Guid)this.TypSpr, sw_ID);

			AddToHelpCache((Guid)this.TypSpr, "", sw_ID, result);

			return result;
		}
		/// <summary>
		/// Same flow as the Guid overload, but the key is the report part name with Guid.Empty. The
		/// database read also passes StanSlownikaNaDzien, so the help matches the dictionary date.
		/// </summary>
		public string ZwrocPomoc(string czescSprawozdnia)
		{
			//Pomoc sa wspolna dla JST i RIO i przechowywana w bazie JST. 
			if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.RIO || Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.Brak)
			{
				return string.Empty;
			}

			string result = GetFromHelpCache((Guid)this.TypSpr, czescSprawozdnia, Guid.Empty);
			if (result != null)
			{
				return result;
			}
            DBSprawozdanie sp = new DBSprawozdanie();
            result = sp.ZwrocPomoc2((Guid)this.TypSpr, czescSprawozdnia, StanSlownikaNaDzien);

			AddToHelpCache((Guid)this.TypSpr, czescSprawozdnia, Guid.Empty, result);
			return result;
		}
	
		/// <summary>
		/// Umozliwia zapisanie raportu pdf istniejacego sprawozdania
		/// </summary>
		/// <param name="filepath">Scieżka zapisu raportu</param>
		public void SavePdfReport(string filepath)
		{
			// dbWrapper must be a DBSprawozdanie, or the cast throws. When no signed report
			// exists, no file is written and any existing file at filepath is left as it is.
			byte[] raport = ((DBSprawozdanie) this.dbWrapper).ZwrocPodpisanyRaportPdf(this.ID);
			if (raport != null)
			{
				File.WriteAllBytes(filepath, raport);
			}
		}

		/// <summary>
		/// Reads every child of the Agregacja element as one aggregation entry and passes each
		/// entry's version and Regon to the aggregator. Nothing happens when the element is
		/// missing.
		/// </summary>
		protected void ImportXMLAgregacje(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
		{
			if (xml["Agregacja"] != null)
			{
				bool bladWImporcie = false;
				logger.LogEvent(LogEventType.info, "Import informacji o agregacjach.");
				foreach (XmlNode nodeAgregacja in xml["Agregacja"].ChildNodes)
				{
					// Entries with no child nodes are skipped. Child elements other than Regon and
					// Wersja are ignored.
					if (nodeAgregacja.FirstChild != null)
					{
						AgregacjeElement elem = new AgregacjeElement();
						elem.spr_ID = this.ID;

						foreach (XmlNode nodeElementAgregacji in nodeAgregacja.ChildNodes)
						{
							if (nodeElementAgregacji.FirstChild != null)
							{
								try
								{
									switch (nodeElementAgregacji.Name)
									{
										case "Regon":
											elem.Regon = nodeElementAgregacji.FirstChild.Value;
											break;
										case "Wersja":
											// XmlConvert.ToInt32 throws on non-numeric text. The
											// catch logs the entry and sets the error flag, but
											// processing goes on with the next child.
											elem.Wersja = XmlConvert.ToInt32(nodeElementAgregacji.FirstChild.Value);
                                            break;
									}
								}
								catch (Exception)
								{
									string idAgregacji = nodeAgregacja["Regon"].HasChildNodes ? nodeAgregacja["Regon"].FirstChild.Value : "";
									string identyfikatorSprawozdania = nodeAgregacja["Wersja"].HasChildNodes ? nodeAgregacja["Wersja"].FirstChild.Value : "";
									logger.LogEvent(LogEventType.error, String.Format("Błąd podczas importu wiersza '{0}' '{1}'", idAgregacji, identyfikatorSprawozdania));
									bladWImporcie = true;
								}
							}
						}
						// An entry whose version failed to parse is still passed on, with whatever
						// values were set before the error. No entry is stored when Agregator is
						// null.
						if (this.Agregator != null)
						{
							this.Agregator.DodajRekDo_sb_Agregacja(elem.spr_ID, elem.Wersja, elem.Regon);
						}
					}
				}
				// The final log is a warning if any entry failed, otherwise success, so the caller
				// can tell a partial import from a clean one.
				if (bladWImporcie)
				{
					logger.LogEvent(LogEventType.warning, "Pozycje agregacji zaimportowane. Podczas importu wystąpiły błędy.");
				}
				else
				{
					logger.LogEvent(LogEventType.success, "Pozycje agregacji zaimportowane.");
				}
			}
		}
		/// <summary>
		/// Metoda pomocnicza wyciaga Guid działu na podstawie node'a
		/// </summary>
		/// <param name="nodePozycja">node zawierajacy informacje o dziale</param>
		/// <param name="logger"></param>
		/// <returns></returns>
		protected object xmlPodajGuidDzialu(XmlNode nodePozycja, Logger logger)
		{
			// The Dzial element must exist, because it is not checked for null. An empty element
			// is looked up as an empty symbol. An unknown symbol returns null and logs a warning.
			string symbolDzialu = nodePozycja["Dzial"].HasChildNodes ? nodePozycja["Dzial"].FirstChild.Value : String.Empty;
			object typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidDzialu(symbolDzialu);
            if (typ == null)
            {
                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol działu {0}.", symbolDzialu));
            }
			return typ;
		}

		/// <summary>
		/// Metoda pomocnicza wyciaga Guid rozdzialu na podstawie node'a
		/// </summary>
		/// <param name="nodePozycja">node zawierajacy informacje o rozdziale</param>
		/// <param name="logger"></param>
		/// <returns></returns>
		protected object xmlPodajGuidRozdzialu(XmlNode nodePozycja, Logger logger)
		{
			// Same as the department lookup, for the Rozdzial element and the chapter dictionary.
			string symbolDzialu = nodePozycja["Rozdzial"].HasChildNodes ? nodePozycja["Rozdzial"].FirstChild.Value : String.Empty;
			object typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidRozdzialu(symbolDzialu);
            if (typ == null)
            {
                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol rozdziału {0}.", symbolDzialu));
            }
			return typ;
		}

		/// <summary>
		/// Metoda pomocnicza wyciaga Guid grupy na podstawie node'a
		/// </summary>
		/// <param name="nodePozycja">node zawierajacy informacje o grupie</param>
		/// <param name="logger"></param>
		/// <returns></returns>
		protected object xmlPodajGuidGrupy(XmlNode nodePozycja, Logger logger, Klasyfikacja.TypParagrafu typParagrafu, Klasyfikacja.TypGrupy typGrupy)
		{
			// A missing Grupa element returns null with no warning. Only a present but
			// unrecognised symbol is logged.
			if (nodePozycja["Grupa"] == null) return null;
			string symbolGrupy = nodePozycja["Grupa"].HasChildNodes ? nodePozycja["Grupa"].FirstChild.Value : String.Empty;
			object typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidGrupy(symbolGrupy, typParagrafu, typGrupy, null);
            if (typ == null)
            {
                logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol grupy paragrafów {0}.", symbolGrupy));
            }
			return typ;
		}

		/// <summary>
		/// Metoda pomocnicza wyciaga Guid paragrafu na podstawie node'a
		/// </summary>
		/// <param name="nodePozycja">node zawierajacy informacje o paragrafie</param>
		/// <param name="logger"></param>
		/// <returns></returns>
		protected object xmlPodajGuidParagrafu(XmlNode nodePozycja, Logger logger, Klasyfikacja.TypParagrafu t1, Klasyfikacja.TypParagrafu t2)
		{
			// The symbol is looked up as paragraph type t1 first and then t2, so t1 wins when both
			// match. A warning is logged only when neither matches.
			if (nodePozycja["Paragraf"] == null) return null;
			string symbolParagrafu = nodePozycja["Paragraf"].HasChildNodes ? nodePozycja["Paragraf"].FirstChild.Value : String.Empty;
			object typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(symbolParagrafu, t1);
			if (typ == null)
				typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidParagrafu(symbolParagrafu, t2);
			if (typ == null) logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol paragrafu {0}.", symbolParagrafu));
			return typ;
		}

		/// <summary>
		/// Metoda pomocnicza wyciaga Guid finansowania na podstawie node'a
		/// </summary>
		/// <param name="nodePozycja">node zawierajacy informacje o finansowaniu</param>
		/// <param name="logger"></param>
		/// <returns></returns>
		protected object xmlPodajGuidFinansowania(XmlNode nodePozycja, Logger logger, Klasyfikacja.Finansowanie f)
		{
			// The funding symbol is read from the P4 element. A missing element returns null
			// quietly, and an unknown symbol logs a warning.
			if (nodePozycja["P4"] == null) return null;
			string symbolFinansowania = nodePozycja["P4"].HasChildNodes ? nodePozycja["P4"].FirstChild.Value : String.Empty;
			object typ = Klasyfikacja.GetInstance(StanSlownikaNaDzien).PodajGuidFinansowania(symbolFinansowania, f);
			if (typ == null) logger.LogEvent(LogEventType.warning, string.Format("Nieprawidłowy symbol finansowania paragrafu {0}.", symbolFinansowania));
			return typ;
		}

		/// <summary>
		/// Rejects the import with an error dialog when the report is read-only. Otherwise it opens
		/// the file and delegates to the XmlReader overload.
		/// </summary>
		public void ImportXML(string path, bool trybDodawania = false)
		{
			if (DokumentReadOnly)
			{
				string msg = "Status sprawozdania nie pozwala zaimportowac danych z pliku";
				onDomainDialog(msg, DomainDialog.MessageType.error);
				return;
			}

			FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read);
			XmlTextReader xmlTextReader = new XmlTextReader(f);
			// With no resolver, external resources referenced by the document are not fetched
			// while reading.
			xmlTextReader.XmlResolver = null;

			try
			{
				// Only ImportXMLException is turned into a dialog; other exceptions propagate
				// after the finally block closes the reader and stream. After the call returns,
				// the signature list is cleared and, if a handler is attached, asked to refresh.
				this.ImportXML(xmlTextReader, path, trybDodawania);
				ListaPodpisow = null;
				if (this.OdswiezListePodpisow != null)
				{
					this.OdswiezListePodpisow();
				}
			}
			catch (ImportXMLException ex)
			{
				onDomainDialog("Import sprawozdania nie powiódł się: " + Environment.NewLine + ex.Message, DomainDialog.MessageType.error);
			}
			finally
			{
				xmlTextReader.Close();
				f.Close();
			}
		}

		/// <summary>
		/// The steps must run in order: load, schema check, period check, reading units with their
		/// reports, then choosing the report. Each check can throw ImportXMLException, which
		/// ImportXML(path) reports in a dialog.
		/// </summary>
		public void ImportXML(XmlReader xmlReader, string path, bool trybDodawania = false)
		{
			// A new logger and helper are created for each import and published through
			// OnObiektWystrzelony. They stay in fields because helper_WybraneSprawozdanieChanged
			// and ImportXMLSprawozdaniaZWyeksportowanyXml use them later.
			_logger = new Logger();
			OnObiektWystrzelony(_logger);

			_helper = new SprawozdanieXmlHelper();
			_helper.Logger = _logger;
			_helper.Jednostka = this.Jednostka;
			_helper.Sprawozdanie = this;
			_helper.TrybDodawania = trybDodawania;

			_path = path;

			XmlDocument doc = _helper.WczytajPlikXML(xmlReader);
			_helper.SprawdzZgodnoscZeSchematem(doc);

			Guid okresImport = _helper.WczytajOkres(doc);
			// The period is checked against this report's OkresId, which must be set.
			_helper.SprawdzZgodnoscOkresu((Guid)this.OkresId);

			_logger.LogEvent(LogEventType.info, "Odczyt jednostek.");
			_helper.WczytajJednostkiZeSprawozdaniami(doc, okresImport);

			if (_helper.JednostkiDV.Count <= 0)
			{
				_logger.LogEvent(LogEventType.criticalError, "Brak prawidłowej jednostki.");
				throw new ImportXMLException("Brak prawidłowej jednostki.");
			}

			if (_helper.SprawozdaniaDV.Count.Equals(0))
			{
				_logger.LogEvent(LogEventType.criticalError, "Brak prawidłowych sprawozdań.");
				throw new ImportXMLException("Brak prawidłowych sprawozdań.");
			}

			// When the file holds several reports, the helper is published in selection mode. The
			// handler runs when the helper raises WybraneSprawozdanieChanged, with the helper as
			// sender.
			if (_helper.SprawozdaniaDV.Count > 1)
			{
				_helper.WybraneSprawozdanieChanged += new SprawozdanieXmlHelper.WybraneSprawozdanieChangedEventHandler(helper_WybraneSprawozdanieChanged);
				_helper.Tryb = SprawozdanieXmlHelper.TrybHelpera.WyborSprawozdania;
				OnObiektWystrzelony(_helper);
			}
			if (_helper.SprawozdaniaDV.Count == 1)
			{
				// A single report is imported at once, with this object as sender. Errors inside
				// the handler are then rethrown as ImportXMLException instead of being shown in a
				// dialog.
				helper_WybraneSprawozdanieChanged(this, EventArgs.Empty);
			}
		}

        /// <summary>
        /// Returns true without checking when the license is not JST or the report already carries
        /// the after-sending status attribute. Otherwise it runs a full verification and returns
        /// false if any blocking error is found.
        /// </summary>
        public bool SprawdzenieBledowBlokujacychPrzedWyslaniem()
        {
            if (Licencja.Instance.TypJednostki != Licencja.TypJednostkiEnum.JST)
            {
                return true;
            }
            if (this._statusManager.SprawdzAtrybut("StatusUstwianyPoWysylce"))
            {
                return true;
            }
            Weryfikuj(true);
            return !Weryfikator.PosiadaBlokujaceBledy;
        }

        private void helper_WybraneSprawozdanieChanged(object sender, EventArgs args)
        {
            // Acts only when the helper's view holds exactly one report; otherwise the event does
            // nothing.
            if (_helper.SprawozdaniaDV.Count == 1)
            {
                _logger.LogEvent(LogEventType.info, "Import danych nagłówka sprawozdania.");
                this.DataSprawozdania = Convert.ToDateTime(_helper.SprawozdaniaDV[0]["DataSprawozdania"]);
                this.UwagaJst = _helper.SprawozdaniaDV[0]["Uwagi"].ToString();
                _logger.LogEvent(LogEventType.success, "Dane nagłówka sprawozdania zaimportowane.");

                // A failed detail-level check for Rb28s throws before the try, so this error
                // always propagates, whatever the sender.
                if (!_helper.SprawdzZgodnoscSzczegolowosciDlaRb28s(_helper.SprawozdaniaDV[0].Row, this.Jednostka.ConstID, this.Okres))
                {
                    throw new ImportXMLException("Błąd podczas importu sprawozdania.");
                }

                try
                {
                    // When item editing is not allowed, an error is logged and no rows are
                    // imported. The final success message and dialog are still issued.
                    if (!this.ItemsAllowEdit)
                    {
                        _logger.LogEvent(LogEventType.error, MSG_IMPORT_POZYCJI_ZABLOKOWANY);
                    }
                    else
                    {
                        // In normal mode the existing data is cleared first. In add mode the
                        // imported rows are merged into the current data.
                        if (!_helper.TrybDodawania)
                        {
                            this.WyzerujDaneSprawozdania();
                        }
                        if (this.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                        {
                            // Automatic row recalculation is off while rows are imported, and only
                            // turned back on after the control-rule verification below.
                            AutoPrzeliczenieWierszy = false;
                        }

                        this.ImportXMLSprawozdania((XmlNode)_helper.SprawozdaniaDV[0]["XmlNode"], _logger, true, _helper.TrybDodawania);
                        this.WyzerujNiedostepneKolumny();

                        if (this.CzyWeryfikowacRegulamiKontrolnymiPoImporciezXML())
                        {
                            this.Weryfikuj(true);
                            AutoPrzeliczenieWierszy = true;

                            // If verification finds errors that block an XML import, the rows are
                            // reloaded from the database, which drops the imported values, and the
                            // import fails.
                            if (this.Weryfikator.PosiadaBlokujaceBledyUniemozliwajaceImportzXML(_logger))
                            {
                                OdswiezPozycje();
                                throw new ImportXMLException("Błąd podczas importu pozycji sprawozdania.");
                            }
                        }

                        // Any earlier exported XML is dropped. It is set again only when the
                        // signatures in the file pass verification.
                        this.WyeksportowanyXml = null;
                        List<PodpisXades> podpisy = _helper.WybierzPodpisy((Guid)_helper.SprawozdaniaDV[0].Row["SprawozdanieId"]);
                        if (podpisy.Count > 0)
                        {
                            if (_helper.WeryfikujPodpisy(podpisy, this, _helper.SprawozdaniaDV[0]))
                            {
                                _logger.LogEvent(LogEventType.info, "Import podpisów.");
                                // The signed XmlNodePWS content is stored as UTF-8 bytes. The
                                // quiet flag is raised so the status change and the save below do
                                // not trigger verification.
                                this.WyeksportowanyXml = Encoding.UTF8.GetBytes(((XmlNode)_helper.SprawozdaniaDV[0]["XmlNodePWS"]).OuterXml);
                                BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = true;
                                this.StatusManager.ZaznaczODanymAtrybucie("UstawPoImporcieXMLPodpisanego");
                                // If marking the status produced errors, the signatures are
                                // dropped and the status fields are restored from the status
                                // manager, so the report is saved unsigned.
                                if (this.ErrorList.Count > 0)
                                {
                                    _logger.LogEvent(LogEventType.warning
                                            , String.Format("Wystąpił błąd w trakcie próby zatwierdzenia sprawozdania "
                                                , ""));
                                    _logger.LogEvent(LogEventType.warning, String.Format("( {0} )", this.ErrorList[0].ErrorMessage));
                                    _logger.LogEvent(LogEventType.warning, String.Format("Podpisy ze sprawozdania zostaną usunięte."
                                                , ""));

                                    podpisy.Clear();
                                    this.Status = this.StatusManager.AktualnyCecha;
                                    this.StatusAtrybut = this.StatusManager.AtrybutAktualnejCechy;
                                    this.PodpisyWSystemie = null;
                                }
                                // The quiet flag is cleared right after the save. Signatures are
                                // written only if the list was not emptied above.
                                this.ZapiszBezWeryfikacji();
                                this.BardzoCichaZmianaStatusuIBrakWeryfikacjiPrzyImporcieSprawozdaniaZPodpisem = false;
                                if (podpisy.Count > 0)
                                {
                                    _helper.ZapiszPodpisy(podpisy, Guid.Empty, this.ID);
                                    _logger.LogEvent(LogEventType.success, "Podpisy zaimportowane. Zmieniono status oraz zapisano sprawozdanie).");
                                }
                                // Sets the in-system signature placement and clears who changed it
                                // and when, only when placement is required and the number of
                                // imported signatures is enough. A second save stores this.
                                if (this.CzyUmiejscowieniePodpisowWSystemieWymagane && CzyWystarczajacaLiczbaPodpisowWSystemie(podpisy.Count))
                                {
                                    this.PodpisyWSystemie = true;
                                    this.ZmUmiejscPodpisowUzytkownik = null;
                                    this.DataZmUmiejscPodpisow = null;
                                    onPropertyChanged();
                                    this.ZapiszBezWeryfikacji();
                                }
                            }
                            else
                            {
                                this.WyeksportowanyXml = null;
                                _logger.LogEvent(LogEventType.warning, "UWAGA! Podpisy nie zostały zaimportowane do systemu. Przed podpisaniem tego sprawozdania należy sprawdzić poprawność danych.");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogEvent(LogEventType.criticalError, "Błąd podczas importu pozycji sprawozdania.");
                    // When the selection helper is the sender, no caller is waiting to catch, so
                    // the error is shown in a dialog. For the direct call it is rethrown and
                    // reported by ImportXML(path).
                    if (sender is SprawozdanieXmlHelper)
                    {
                        this.onDomainDialog("Import sprawozdania nie powiódł się: " + Environment.NewLine + ex.Message, Model.Common.DomainDialog.MessageType.error);
                        return;
                    }
                    else
                    {
                        throw new ImportXMLException(ex.Message);
                    }
                }
                _logger.LogEvent(LogEventType.success, "Sprawozdanie zaimportowane.");
                this.onDomainDialog("Import zakończony prawidłowo.", Model.Common.DomainDialog.MessageType.information);
            }
        }

		/// <summary>
		/// Empty by default: derived report types override it to read their own rows from the
		/// report node.
		/// </summary>
		public virtual void ImportXMLSprawozdania(XmlNode xml, Logger logger, bool rozszerzoneRaportowanie, bool trybDodawania = false)
		{
		}

		/// <summary>
		/// Rebuilds header values and rows from stored exported XML. It needs _helper, which is
		/// assigned by ImportXML(XmlReader, ...); without it the header read fails.
		/// </summary>
		public virtual void ImportXMLSprawozdaniaZWyeksportowanyXml(byte[] wyeksportowanyXml) {
			MemoryStream memoryStream = new MemoryStream(wyeksportowanyXml, 0, wyeksportowanyXml.Length);
			XmlDocument doc = new XmlDocument();
			doc.Load(memoryStream);

			DataRow drNaglowek = null;

			// Each child of the root is cast to XmlElement, so a comment or text node among them
			// throws. If no Naglowek element exists, drNaglowek stays null and the next statement
			// throws.
			foreach (XmlElement xn in doc.DocumentElement.ChildNodes) {
				if (xn.Name == "Naglowek") {
					drNaglowek = this._helper.WczytajNaglowekSprawozdania(xn);
					break;
				}
			}

			this.Wersja = drNaglowek["Wersja"];
			this.DataSprawozdania = XmlConvert.ToDateTime(drNaglowek["DataSprawozdania"].ToString());
			this.UwagaJst = drNaglowek["Uwagi"];
			if ((this is SprawozdanieDysponent)
					&& (drNaglowek["DysponentDotacji"] != DBNull.Value)) {
				DBJednostka dj = new DBJednostka();
				DataView dv = new DataView(dj.PodajDysponentowDotacji());
				dv.RowFilter = ad_Jednostka.CzescBudzetowa + "= '"
						+ drNaglowek["DysponentDotacji"].ToString() + "'";
				((SprawozdanieDysponent)this).DysponentDotacjiID = dv[0][ad_Jednostka.ID];
			}

			if (this is SprawozdanieKlasyfikacjaBudzetowa) {
				object spozaID = drNaglowek["SymbolPozabudzetowy"];
				object dzialID = drNaglowek["Dzial"];
				object rozdzialID = drNaglowek["Rozdzial"];
			}

			// Rows are imported with a new logger, without extended reporting and not in add mode,
			// so this path always replaces the data.
			this.ImportXMLSprawozdania(doc.DocumentElement, new Logger(), false);
		}

		/// <summary>
		/// Odczytuje zawartość xml i tworzy tabelę z informacją o tym, czy wczytywane dane są poprawne
		/// </summary>
		/// <param name="xmlNodeSprawozdania">sprawozdania w xmlu</param>
		/// <param name="logger">logger do logowania info w pasku</param>
		/// <returns>tabela z oznaczoną/odczytaną zawartością</returns>
		private DataTable _importXMLOdczytSprawozdan(XmlNode xmlNodeSprawozdania, Logger logger) {
			logger.LogEvent(LogEventType.info, "Odczyt sprawozdań.");

			DataTable dataTableSprawozdania = new DataTable("Sprawozdania");
			dataTableSprawozdania.Columns.Add("Sprawozdanie", typeof(string));
			dataTableSprawozdania.Columns.Add("Wersja", typeof(string));
			dataTableSprawozdania.Columns.Add("DataSprawozdania", typeof(string));
			dataTableSprawozdania.Columns.Add("SymbolPozabudzetowy", typeof(string));
			dataTableSprawozdania.Columns.Add("Dzial", typeof(string));
			dataTableSprawozdania.Columns.Add("Rozdzial", typeof(string));
			dataTableSprawozdania.Columns.Add("DysponentDotacji", typeof(string));
			dataTableSprawozdania.Columns.Add("RodzajZadania", typeof(string));
			dataTableSprawozdania.Columns.Add("BilansLacznyDla", typeof(string));
			dataTableSprawozdania.Columns.Add("Uwagi", typeof(string));
			dataTableSprawozdania.Columns.Add("XmlNode", typeof(XmlNode));
			dataTableSprawozdania.Columns.Add("DostepneGrupyParagrafow", typeof(bool));

			foreach (XmlNode xmlNodeSprawozdanie in xmlNodeSprawozdania.ChildNodes) {
				DataRow drSprawozdanie = dataTableSprawozdania.NewRow();
				drSprawozdanie["Sprawozdanie"] = xmlNodeSprawozdanie.Name;
				drSprawozdanie["XmlNode"] = xmlNodeSprawozdanie;

				// The first child of each report is taken as its header. Each header child's name
				// must match a column above, or the indexer throws, and each must hold a value
				// node.
				foreach (XmlNode xmlNodeNaglowek in xmlNodeSprawozdanie.FirstChild.ChildNodes) {
					drSprawozdanie[xmlNodeNaglowek.Name] = xmlNodeNaglowek.FirstChild.Value;
				}

				string peselBurmistrza = string.Empty;
				// The validity check fills in the string that is logged with the result, whether
				// the report is accepted or skipped.
				if (ImportXMLCzyPrawidloweSprawozdanie(xmlNodeSprawozdanie, ref peselBurmistrza, logger)) {
					dataTableSprawozdania.Rows.Add(drSprawozdanie);
					logger.LogEvent(LogEventType.success,
							String.Format("Sprawozdanie prawidłowe {0}).", peselBurmistrza));
				}
				else {
					logger.LogEvent(LogEventType.warning,
							String.Format("Sprawozdanie nieprawidłowe {0}).", peselBurmistrza));
				}
			}
			return dataTableSprawozdania;
		}
	}
}
