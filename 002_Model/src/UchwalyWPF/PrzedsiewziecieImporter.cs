/*
 * Imports one external project record into the database, either updating an existing
 * Przedsiewziecie or creating a new one. A caller fills the public properties and calls Import.
 * Import looks for a match by the external ID first, then by Symbol, then by name, category and
 * responsible unit, and routes the result to Uaktualnij or Dodaj. Both of those write through a
 * Przedsiewziecie object and its ZapiszDane call. They log save errors to the logger that Import
 * stores in a field, and they return a StatusImportuEnum value.
 */
using System;
using Model.DbWrapper;
using Model.Administracja;
using Model.Common;
using CsvHelper;
using CsvHelper.Configuration;
using System.Data;

namespace Model.UchwalyWPF
{
    public class PrzedsiewziecieImporter
    {

        /// <summary>
        /// Only Import assigns this field. Uaktualnij logs through it directly, so Uaktualnij needs
        /// a prior Import call; Dodaj checks it for null before use.
        /// </summary>
        private Logger logger;

        /// <summary>
        /// Wynik importu
        /// </summary>
        public enum StatusImportuEnum
        {
            /// <summary>
            /// dodano is returned only by Dodaj after a successful save, and zmieniono only by
            /// Uaktualnij after a successful save. niezmieniono means the loaded row stayed
            /// Unchanged. bład covers failed saves and every case where no single target record can
            /// be chosen.
            /// </summary>
            dodano,
            zmieniono,
            bład,
            niezmieniono
        }

        private Guid _kategoria_slo_ID;
        /// <summary>
        /// Passed to Jednostka whenever the responsible unit is resolved; the field initializer
        /// below sets it to today.
        /// </summary>
        public virtual DateTime StanSlownikaNaDzien
        {
            get { return _stanSlownikaNaDzien; }
            set { _stanSlownikaNaDzien = value; }
        }
        /// <summary>
        /// Any object whose ToString() gives Guid text. A non-empty value that is not a Guid makes
        /// Import throw.
        /// </summary>
        public Object ID
        {
            get;
            set;
        }

        /// <summary>
        /// Numeryczny identyfikator z systemu zewnetrznego (opcjonalnie)
        /// </summary>
        public String Symbol
        {
            // An empty Symbol makes Import fall back to matching on data, and makes Dodaj use the
            // new record's ID text as its symbol.
            get;
            set;
        }

        /// <summary>
        /// Nazwa przedsięwzięcia
        /// </summary>
        public String Nazwa
        {
            get;
            set;
        }
        /// <summary>
        /// Nazwa celu
        /// </summary>
        public string NazwaCel
        {
            get;
            set;
        }
        /// <summary>
        /// cel i szczegółowy opis przedsięwzięcia
        /// </summary>
        public string Cel
        {
            get;
            set;
        }

        /// <summary>
        /// Identyfikator słownikowy kategorii
        /// </summary>
        public Guid Kategoria_slo_ID
        {
            get { return _kategoria_slo_ID; }
            set
            {
                // The category name is looked up here and cached, so KategoriaNazwa stays null
                // until this setter runs. Import uses that name only in its warning messages.
                _kategoria_slo_ID = value;
                _kategoria_nazwa = SlownikHelper.Instance.PodajNazwePozycjiSlownika(_kategoria_slo_ID);
            }
        }
        private string _kategoria_nazwa;
        public string KategoriaNazwa
        {
            get { return _kategoria_nazwa; }
        }

        /// <summary>
        /// Identyfikator jednostki wykonawczej (opcjonalnie)
        /// </summary>
        public Object JednostkaOdpowiedzialnaID
        {
            get;
            set;
        }
        /// <summary>
        /// Nazwa jednostki odpowiedzialnej (opcjonalnie)
        /// </summary>
        public Object JednostkaOdpowiedzialnaNazwa
        {
            get;
            set;
        }


        /// <summary>
        /// Kwota wydatków
        /// </summary>
        public decimal Limit
        {
            get;
            set;
        }
        /// <summary>
        /// Rok obowiązywania przedsięwzięcia od
        /// </summary>
        public string RokOd
        {
            // Converted with Convert.ToInt16 in Uaktualnij and Dodaj: "15" gives 15, a null string
            // gives 0, and non-numeric text throws FormatException. RokDo is handled the same way.
            get;
            set;
        }
        /// <summary>
        /// Rok obowiązywania przedsięwzięcia do
        /// </summary>
        public string RokDo
        {
            get;
            set;
        }
        /// <summary>
        /// Łączne nakłady finansowe na realizację przedsięwzięcia
        /// </summary>
        public string Naklady
        {
            get;
            set;
        }
        DateTime _stanSlownikaNaDzien = DateTime.Today;

        public PrzedsiewziecieImporter() { }



        /// <summary>
        /// Every path that cannot pick exactly one target record ends at the final return of bład.
        /// This happens for a Guid.Empty ID, for none or several data matches in the ID branch, and
        /// for several data matches without an ID.
        /// </summary>
        public PrzedsiewziecieImporter.StatusImportuEnum Import(Logger _logger)
        {
            // Stored so that Uaktualnij and Dodaj log through the same logger for the rest of this
            // import.
            logger = _logger;


            DBWrapper.UchwalyWPF.DBPrzedsiewziecie dbPds = new DBWrapper.UchwalyWPF.DBPrzedsiewziecie();

            // ID branch: an ID that is null or has empty text skips to the Symbol and data branch
            // below.
            if (ID != null && !string.IsNullOrEmpty(ID.ToString()))
            {
                Guid GLocalID = Guid.Empty;
                try
                {
                    // Text that is not a Guid throws FormatException here, and the catch passes it
                    // on to the caller.
                    GLocalID = new Guid(ID.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Guid.Empty skips every lookup and falls through to the final bład.
                if (GLocalID != Guid.Empty)
                {
                    // Found by ID: the record is updated in place. Only a real change is logged,
                    // so niezmieniono returns without a message.
                    if (dbPds.IstniejeOTakimID(GLocalID))
                    {
                        Przedsiewziecie pds = new Przedsiewziecie(GLocalID);
                        StatusImportuEnum status = Uaktualnij(pds);
                        if (status == StatusImportuEnum.zmieniono)
                        {
                            logger.LogEvent(LogEventType.success, "Uaktualniono przedsięwzięcia o " +
                                (string.IsNullOrEmpty(Symbol) ? "nazwie '" + Nazwa + "'" : "symbolu '" + Symbol + "'"));
                        }
                        return status;
                    }
                    else
                    {
                        // przedsięwzięcie jest usunięte lub nie istnieje
                        if (!string.IsNullOrEmpty(Symbol))
                        {
                            // Per IstniejeOTakimSymbolu, if the Symbol is already taken for this
                            // license, the import is refused with bład. Otherwise a new record is
                            // added under that Symbol.
                            if (dbPds.IstniejeOTakimSymbolu(GLocalID,
                               Model.Common.Licencja.Instance.ConstID, Symbol))
                            {
                                logger.LogEvent(LogEventType.warning, "Przedsięwzięcie o symbolu '" + Symbol + "' nie zostało zaimportowane z uwagi na niespójność słownika BeSti@ i systemu zewnętrznego");
                                return StatusImportuEnum.bład;
                            }
                            else
                            {
                                logger.LogEvent(LogEventType.success, "Dodano przedsięwzięcia o symbolu '" + Symbol + "'");
                                // The new, empty record is built from Guid.Empty; Dodaj fills it
                                // from the properties and saves it.
                                Przedsiewziecie pds = new Przedsiewziecie(Guid.Empty);
                                return Dodaj(pds);
                            }
                        }

                        // Sprawdzenie po danych
                        DataTable dt = dbPds.PodajPrzedsiewziecie(Licencja.Instance.ConstID, Kategoria_slo_ID, Nazwa, JednostkaOdpowiedzialnaID, JednostkaOdpowiedzialnaNazwa);
                        // Data match inside the ID branch: exactly one row is updated. Several
                        // rows or none are only logged and end in bład, so an external GUID alone
                        // never creates a record.
                        if (dt.Rows.Count == 1)
                        {
                            // The single matched row supplies the ID that loads the record to
                            // update.
                            Przedsiewziecie pds = new Przedsiewziecie(new Guid(dt.Rows[0][NameFactory.uch_Przedsiewziecie.ID].ToString()));
                            StatusImportuEnum status = Uaktualnij(pds);
                            if (status == StatusImportuEnum.zmieniono)
                            {
                                logger.LogEvent(LogEventType.success, "Uaktualniono przedsięwzięcia o nazwie '" + Nazwa + "'");
                            }
                            return status;
                        }
                        else if (dt.Rows.Count > 1) // znaleziono wiele przedsięwzięć dla podanych danych
                        {
                            logger.LogEvent(LogEventType.warning, "Znaleziono więcej niż jedno przedsięwzięcie o następujących danych: nazwa: '" + Nazwa + "'");
                            logger.LogEvent(LogEventType.warning, "          jednostka :'" + JednostkaOdpowiedzialnaNazwa?.ToString() + "' , kategoria: '" + KategoriaNazwa + "'");
                        }
                        else // dt.Rows.Count == 0 dla podanych danych nie znaleziono przedsięwzięcia
                        {
                            logger.LogEvent(LogEventType.warning, "Nie udało się znaleźć przedsięwzięcia o następujących danych: nazwa: '" + Nazwa);
                            logger.LogEvent(LogEventType.warning, "          jednostka :'" + JednostkaOdpowiedzialnaNazwa?.ToString() + "' , kategoria: '" + KategoriaNazwa + "'");
                            logger.LogEvent(LogEventType.warning, "(zewnętrzny GUID nie może być JEDYNYM wyznacznikiem do zaimportowania i utworzenia nowego przedsięwzięcia)");
                        }
                    }
                }
            }
            else
            {
                // No ID: the Symbol is looked up with Guid.Empty. A hit updates that record and a
                // miss creates a new one.
                if (!string.IsNullOrEmpty(Symbol))
                {
                    Object idPds = dbPds.PodajOTakimSymbolu(Guid.Empty,
                           Model.Common.Licencja.Instance.ConstID, Symbol);
                    if (idPds != null)
                    {
                        Przedsiewziecie pds = new Przedsiewziecie((Guid)idPds);
                        StatusImportuEnum status = Uaktualnij(pds);
                        if (status == StatusImportuEnum.zmieniono)
                        {
                            logger.LogEvent(LogEventType.success, "Uaktualnienie przedsięwzięcia o nazwie '" + Nazwa + "'");
                        }
                        return status;
                    }
                    else
                    {
                        logger.LogEvent(LogEventType.success, "Dodanie przedsięwzięcia o symbolu '" + Symbol + "'");
                        Przedsiewziecie pds = new Przedsiewziecie(Guid.Empty);
                        return Dodaj(pds);
                    }
                }
                else
                {
                    // Data match without ID or Symbol. Unlike the ID branch, zero rows here create
                    // a new record: a name with no existing match goes to Dodaj and gets its own
                    // ID text as its Symbol.
                    DataTable dt = dbPds.PodajPrzedsiewziecie(Licencja.Instance.ConstID, Kategoria_slo_ID, Nazwa, JednostkaOdpowiedzialnaID, JednostkaOdpowiedzialnaNazwa);
                    if (dt.Rows.Count == 1)
                    {
                        Przedsiewziecie pds = new Przedsiewziecie(new Guid(dt.Rows[0][NameFactory.uch_Przedsiewziecie.ID].ToString()));
                        StatusImportuEnum status = Uaktualnij(pds);
                        if (status == StatusImportuEnum.zmieniono)
                        {
                            logger.LogEvent(LogEventType.success, "Uaktualniono przedsięwzięcia o nazwie '" + Nazwa + "'");
                        }
                        return status;
                    }
                    else if (dt.Rows.Count > 1) // znaleziono wiele przedsięwzięć dla podanych danych
                    {
                        // Several matching rows are only logged and end in bład.
                        logger.LogEvent(LogEventType.warning, "Znaleziono więcej niż jedno przedsięwzięcie o następujących danych: nazwa: '" + Nazwa + "', jednostka :'" + JednostkaOdpowiedzialnaNazwa?.ToString() + "' , kategoria: '" + KategoriaNazwa + "'");
                    }
                    else
                    {
                        logger.LogEvent(LogEventType.success, "Dodano przedsięwzięcia o nazwie '" + Nazwa + "'");
                        Przedsiewziecie pds = new Przedsiewziecie(Guid.Empty);
                        return Dodaj(pds);
                    }
                }
            }
            // Reached only by the Guid.Empty and ambiguous or not-found cases that log warnings
            // above.
            return StatusImportuEnum.bład;
        }

        /// <summary>
        /// Copies into the loaded record only the values that differ from it, then decides from the
        /// DataRow state. A row still Unchanged returns niezmieniono without writing. Otherwise
        /// ZapiszDane saves the row, and its ErrorList is logged if the save fails.
        /// </summary>
        public PrzedsiewziecieImporter.StatusImportuEnum Uaktualnij(Przedsiewziecie pds)
        {
            // Symbol is compared case-insensitively, so incoming "ab1" against stored "AB1" leaves
            // the record as it is. An empty Symbol, Nazwa or Cel never clears a stored value.
            if (!string.IsNullOrEmpty(Symbol) && Symbol.ToUpper() != pds.Symbol.ToUpper())
            {
                pds.Symbol = Symbol;
            }
            if (!string.IsNullOrEmpty(Nazwa) && Nazwa != pds.Nazwa)
            {
                pds.Nazwa = Nazwa;
            }
            if (!string.IsNullOrEmpty(Cel) && Cel != pds.Cel)
            {
                pds.Cel = Cel;
            }
            // A DBNull stored limit is always replaced, even by 0.
            if (pds.Limit == DBNull.Value || Limit != Convert.ToDecimal(pds.Limit))
            {
                pds.Limit = Limit;
            }
            // Years are compared after Convert.ToInt16, so a null RokOd compares as 0 and replaces
            // any stored non-zero year with 0.
            if (Convert.ToInt16(RokOd) != pds.RokOd)
            {
                pds.RokOd = Convert.ToInt16(RokOd);
            }
            if (Convert.ToInt16(RokDo) != pds.RokDo)
            {
                pds.RokDo = Convert.ToInt16(RokDo);
            }
            // The incoming unit ID is compared with the stored JOConstID. When they differ, a
            // Jednostka built from that ID and StanSlownikaNaDzien supplies both JOID and
            // JOConstID.
            if (JednostkaOdpowiedzialnaID != null && JednostkaOdpowiedzialnaID.ToString() != pds.JOConstID.ToString())
            {
                Jednostka j = new Jednostka(new Guid(JednostkaOdpowiedzialnaID.ToString()), StanSlownikaNaDzien);
                pds.JOID = j.ID;
                pds.JOConstID = j.ConstID;
            }
            // Each assignment above happens only when the values differ, so an import that changes
            // nothing leaves the row Unchanged and skips the save.
            if (pds.Row.RowState == DataRowState.Unchanged)
            {
                return StatusImportuEnum.niezmieniono;
            }
            else
            {
                if (pds.ZapiszDane())
                    return StatusImportuEnum.zmieniono;
                else
                {
                    logger.LogEvent(LogEventType.warning, "Nie udało się uaktualnić danych przedsięwzięcia: " + pds.Nazwa + ". Lista błędów: ");
                    foreach (Error err in pds.ErrorList)
                    {
                        logger.LogEvent(LogEventType.error, err.ErrorMessage);
                    }
                    return StatusImportuEnum.bład;
                }
            }
        }

        /// <summary>
        /// Fills a new record from the importer properties and saves it, returning dodano on
        /// success and bład after logging errors otherwise. The logger may be null here when Dodaj
        /// is called without Import.
        /// </summary>
        public PrzedsiewziecieImporter.StatusImportuEnum Dodaj(Przedsiewziecie pds)
        {
            // When Symbol is empty, or equals the record's current symbol, the record's own ID
            // text becomes its symbol.
            if (!string.IsNullOrEmpty(Symbol) && Symbol != pds.Symbol)
            {
                pds.Symbol = Symbol;
            }
            else
            {
                pds.Symbol = pds.ID.ToString();
            }
            if (!string.IsNullOrEmpty(Nazwa))
            {
                pds.Nazwa = Nazwa;
            }
            if (!string.IsNullOrEmpty(Cel))
            {
                pds.Cel = Cel;
            }
            // The category is written only when one was set; Guid.Empty leaves the record's
            // category as constructed.
            if (Kategoria_slo_ID != Guid.Empty)
            {
                pds.Kategoria_slo_ID = Kategoria_slo_ID;
            }

            // Years and limit are written unconditionally, with Limit passed as a double.
            pds.RokOd = Convert.ToInt16(RokOd);
            pds.RokDo = Convert.ToInt16(RokDo);
            pds.Limit = Convert.ToDouble(Limit); ;
            // Resolves the unit the same way as Uaktualnij, but without comparing first.
            if (JednostkaOdpowiedzialnaID != null)
            {
                Jednostka j = new Jednostka(new Guid(JednostkaOdpowiedzialnaID.ToString()), StanSlownikaNaDzien);
                pds.JOID = j.ID;
                pds.JOConstID = j.ConstID;
            }


            if (!pds.ZapiszDane())
            {
                if (logger != null)
                {
                    logger.LogEvent(LogEventType.warning, "Nie udało się dodać nowego przedsięwzięcia: " + pds.Nazwa + ". Lista błędów: ");
                }
                foreach (Error err in pds.ErrorList)
                {
                    if (logger != null)
                    {
                        logger.LogEvent(LogEventType.error, err.ErrorMessage);
                    }
                }
                return StatusImportuEnum.bład;
            }
            return StatusImportuEnum.dodano;
        }
    }
}
