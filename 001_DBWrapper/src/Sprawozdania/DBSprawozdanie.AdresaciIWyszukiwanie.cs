/*
 * Reads, checks, saves and deletes report records through the stored-procedure helpers inherited
 * from AbstractMSSQLWrapper (GetExtendedTable, ExecuteScalar, executeNonQuery), plus one inline
 * SQL query. Most lookups build a SimpleParameterCollection in which the key Guids are always
 * sent. Optional filters arrive as object and are added only when set, so a null or DBNull.Value
 * filter is simply absent from the call. Several overload families fill a subset of those filters
 * and funnel into one full version, and the boolean checks reduce a returned table either to its
 * row count or to a count held in its first cell. UpdateAll writes a master table and its detail
 * tables before accepting their changes, and Usun removes a report and its dependent rows inside
 * one transaction opened on this wrapper, rolling back on any error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;
using Velletec.Library.DataHelpers;
using DBWrapper;
using System.Windows.Forms;
using Velletec.Library.UserAccess;
using VelletecDSS.KnfPrzypisania;
using DBWrapper.Administracja;

namespace DBWrapper.Sprawozdania
{
   public partial class DBSprawozdanie : AbstractMSSQLWrapper
   {
      /// <summary>
      /// Returns the Guid in the first column of the first row the procedure gives back, or null
      /// when it returns no rows; the return type is object so callers can tell "not found" from a
      /// real id. jst_ConstID, oks_ID and typSpr are always sent, while each remaining filter is
      /// sent only when it is neither null nor DBNull.Value.
      /// </summary>
      public object PodajIdSprawozdaniaWOkresie(Guid jst_ConstID, Guid oks_ID, Guid typSpr, 
         object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID, 
         object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID, 
         object spr_Jednostkowe)
      {
         SimpleParameterCollection parameters= new SimpleParameterCollection ();
         parameters.Add(new SimpleParameter("jst_ConstID", jst_ConstID));
         parameters.Add(new SimpleParameter("oks_ID", oks_ID));
         parameters.Add(new SimpleParameter("typSpr", typSpr));
         // Optional filters are unboxed with (Guid) or (bool) before being sent, so a boxed value
         // of another type, such as a string holding a Guid, throws InvalidCastException here
         // rather than in the database.
         if (spr_SymbolPozabud_slo_ID != DBNull.Value && spr_SymbolPozabud_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_SymbolPozabud_slo_ID", (Guid)spr_SymbolPozabud_slo_ID));
         if (spr_dz_ID != DBNull.Value && spr_dz_ID != null)
            parameters.Add(new SimpleParameter("spr_dz_ID", (Guid)spr_dz_ID));
         if (spr_roz_ID != DBNull.Value && spr_roz_ID != null)
            parameters.Add(new SimpleParameter("spr_roz_ID", (Guid)spr_roz_ID));
         if (spr_AgrJednostki_slo_ID != DBNull.Value && spr_AgrJednostki_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_AgrJednostki_slo_ID", (Guid)spr_AgrJednostki_slo_ID));
         if (spr_DysponentDotacji_jst_ID != DBNull.Value && spr_DysponentDotacji_jst_ID != null)
            parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", (Guid)spr_DysponentDotacji_jst_ID));
         if (spr_RodzajZadania_slo_ID != DBNull.Value && spr_RodzajZadania_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_RodzajZadania_slo_ID", spr_RodzajZadania_slo_ID));
         if (spr_SymbolJOP_slo_ID != DBNull.Value && spr_SymbolJOP_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_SymbolJOP_slo_ID", (Guid)spr_SymbolJOP_slo_ID));
         if (spr_Jednostkowe != DBNull.Value && spr_Jednostkowe != null)
            parameters.Add(new SimpleParameter("spr_Jednostkowe", (bool)spr_Jednostkowe));
         try
         {
            DataTable dt = GetExtendedTable(parameters, PODAJ_ID_SPRAWOZDANIA_W_OKRESIE);
            // Only the first row is read; if its first cell holds DBNull the Guid cast throws
            // instead of returning null.
            if (dt.Rows.Count > 0)
            {
               return (Guid)dt.Rows[0][0];
            }
         }
         catch (Exception ex)
         {
            throw ex;
         }
         return null;
      }

      public void StworzTabeleTymczasowaAdresat()
      {
         executeNonQuery(STWORZ_TABELE_TYMCZASOWA_ADRESAT);
      }

      /// <summary>
      /// Shorthand that passes null as the dysponent; because the dysponent is only added when
      /// czyKBW is true, calling this with czyKBW true sends a dysponent parameter whose value is
      /// null.
      /// </summary>
      public void WstawJakoAdresataOdbiorce(Guid spr_ID, System.Guid typOdbiorcy, string dodatkowaInformacja, bool czyKBW)
      {
         WstawJakoAdresataOdbiorce(spr_ID, null, typOdbiorcy, dodatkowaInformacja, czyKBW);
      }

      /// <summary>
      /// Always sends spr_ID, typOdbiorcy and dodatkowaInformacja. For example, czyKBW false with a
      /// real dysponent Guid still produces a three-parameter call, because the dysponent is
      /// dropped whatever its value.
      /// </summary>
      public void WstawJakoAdresataOdbiorce(Guid spr_ID, object spr_DysponentDotacji_jst_ID, System.Guid typOdbiorcy, string dodatkowaInformacja, bool czyKBW)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_ID", spr_ID));
         parameters.Add(new SimpleParameter("typOdbiorcy", typOdbiorcy));
         if (czyKBW) //wstawiam w przypadku kbw, gdyz dodatkowe ograniczenie w procedurze nie umozliwia wstawiania dysponenta dla jednostek samorzadowych w okresie bo go po prostu nie ma. a dla jednostek KBW, dysponent istnieje
            parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", spr_DysponentDotacji_jst_ID));
         parameters.Add(new SimpleParameter("dodatkowaInformacja", dodatkowaInformacja));

         executeNonQuery(WSTAW_JAKO_ADRESATA_ODBIORCE, parameters);
      }

      /// <summary>
      /// Unlike WstawJakoAdresataOdbiorce, this always sends the dysponent parameter, whether or
      /// not it is null. It returns true only when the procedure returns at least one row and that
      /// row's first cell converts to an empty string. DBNull.ToString() gives an empty string, so
      /// a NULL name counts as empty. No rows, or any non-empty text, gives false.
      /// </summary>
      public bool SpradzCzyAdresatNazwaIsNull(Guid spr_ID, object spr_DysponentDotacji_jst_ID, System.Guid typOdbiorcy, string dodatkowaInformacja)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_ID", spr_ID));
         parameters.Add(new SimpleParameter("typOdbiorcy", typOdbiorcy));
         parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", spr_DysponentDotacji_jst_ID));
         parameters.Add(new SimpleParameter("dodatkowaInformacja", dodatkowaInformacja));
         try
         {
            DataTable dt = GetExtendedTable(parameters, "SpradzCzyAdresatNazwaIsNull");
            if (dt.Rows.Count != 0)
            {
               // Example: a first cell holding the text abc returns false here, while a first cell
               // holding NULL falls through to the final return true.
               if (dt.Rows[0][0].ToString() != "")
                  return false;
            }
            else
               return false;
         }
         catch (Exception ex)
         {
            throw ex;
         }
         return true;

      }

      /// <summary>
      /// Passes the period and report type straight to the procedure and returns its table
      /// unchanged; this uses the name/value Add overload rather than building SimpleParameter
      /// objects.
      /// </summary>
      public DataTable PodajSprawozdaniaZPoprzedniegoOkresu(Guid spr_oks_ID, Guid spr_TypSprawozdania_slo_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add("spr_oks_ID", spr_oks_ID);
         parameters.Add("spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID);

         try
         {
            return GetExtendedTable(parameters, "SprawozdaniaZPoprzedniegoOkresu");
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Same pattern as PodajSprawozdaniaZPoprzedniegoOkresu, but it also narrows the query by
      /// spr_jst_ConstID and calls a different procedure.
      /// </summary>
      public DataTable PodajSprawozdaniaJednostkiZPoprzedniegoOkresu(Guid spr_jst_ConstID, Guid spr_oks_ID,
                                                                     Guid spr_TypSprawozdania_slo_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add("spr_oks_ID", spr_oks_ID);
         parameters.Add("spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID);
         parameters.Add("spr_jst_ConstID", spr_jst_ConstID);

         try
         {
            return GetExtendedTable(parameters, "PodajSprawozdaniaJednostkiZPoprzedniegoOkresu");
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Pobranie identyfikatora ostatniej wersji sprawozdania o podanej stalej
      /// </summary>
      /// <param name="constId">Stala sprawozdania</param>
      /// <param name="wersja">Numer wersji</param>
      /// <returns>Pojedyncza wartosc</returns>
      /// <remarks>Nie jest wykorzystywana procedura</remarks>
      public object PodajIdSprawozdania(Guid constId, int wersja)
      {
               // Runs inline SQL on _connection instead of a stored procedure and matches spr_ID
               // by both the report constant and the exact version number. ExecuteScalar returns
               // the first column of the first row, or null when nothing matches, so a missing
               // version yields null rather than an exception. The connection has to be open for
               // ExecuteScalar to run.
               SqlCommand command = new SqlCommand(
               @"	SELECT	spr_ID
									FROM	sb_Sprawozdanie
									WHERE	spr_ConstID = @ConstID AND 
												spr_Wersja = @Wersja", this._connection);
         // Both parameters are given explicit SqlDbType values (UniqueIdentifier, Int), so SQL
         // Server receives them with those types and no type is inferred from the value.
         command.Parameters.Add(new SqlParameter("@ConstID", System.Data.SqlDbType.UniqueIdentifier));
         command.Parameters["@ConstID"].Value = constId;

         command.Parameters.Add(new SqlParameter("@Wersja", System.Data.SqlDbType.Int));
         command.Parameters["@Wersja"].Value = wersja;

         return command.ExecuteScalar();
      }

      /// <summary>
      /// Writes the master report table first, then each detail table through that detail's own
      /// wrapper, in list order; an empty list saves only the master table.
      /// </summary>
      public void UpdateAll(DataTable dtSprawozdanie, DetailDataSourceListClass _lista)
      {
         try
         {
            UpdateTable(dtSprawozdanie);

            for (int i = 0; i < _lista.Count; i++)
            {
               _lista[i].DetailDbWrapper.UpdateTable(_lista[i].DetailDataTable);
            }

            // AcceptChanges runs only after every UpdateTable call has returned. If any write
            // throws, this method resets the row states of none of the tables.
            dtSprawozdanie.AcceptChanges();

            for (int i = 0; i < _lista.Count; i++)
            {
               _lista[i].DetailDataTable.AcceptChanges();
            }
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Deletes a report and its dependent data after opening a transaction on this wrapper. The
      /// order is aggregation results, signatures, each passed detail wrapper's rows, and
      /// verification results. The report row goes last, through the custom command "usuniecie".
      /// </summary>
      public void Usun(Guid spr_id, params AbstractMSSQLWrapper[] _lista)
      {
         try
         {
            beginTransaction();

            DBWrapper.Administracja.DBWynikAgregacji sz = new DBWynikAgregacji();
            sz.Usun(spr_id);
            UsunPodpisy(spr_id);
            SqlParameter parameter;
            foreach (AbstractMSSQLWrapper item in _lista)
            {
               // Every wrapper in _lista must implement IDBSprawozdanie; one that does not throws
               // InvalidCastException here, which leads to the rollback below. An empty _lista
               // just skips this loop.
               IDBSprawozdanie detailWrapper = (IDBSprawozdanie)item;
               detailWrapper.Usun(spr_id);

            }
            DBWrapper.Administracja.DBWynikWeryfikacji sz2 = new DBWynikWeryfikacji();
            sz2.Usun(spr_id);
            // The report row itself is removed only after all the steps above, keyed by the same
            // spr_id, have run.
            parameter = new SqlParameter("@spr_ID", spr_id);
            this.attachParameterToCustomCommand("usuniecie", parameter);
            executeNonQuery("usuniecie");

            commitTransaction();
         }
         catch (Exception ex)
         {
            // A failure in any step rolls back the transaction and rethrows the same exception
            // object to the caller.
            rollbackTransaction();
            throw ex;
         }
      }

      /// <summary>
      /// Reads a count from the first cell of the first row: 0 gives false, any other number gives
      /// true. The procedure is expected to always return a row; an empty table makes Rows[0]
      /// throw.
      /// </summary>
      public bool CzyIstniejaSprawozdaniaWOkresie(Guid oks_id)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("oks_ID", oks_id));

         try
         {
            DataTable dtSpr = GetExtendedTable(parameters, "SprawozdaniaWOkresie");
            if (Convert.ToInt32(dtSpr.Rows[0][0]) == 0)
               return false;
         }
         catch(Exception ex)
         {
            throw ex;
         }
         return true;
      }

      /// <summary>
      /// Checks by aggregation unit only: the constant, budget symbol, section, chapter, dysponent,
      /// task kind and JOP filters go as null. Because spr_AgrJednostki_slo_ID is a Guid, it is
      /// boxed and therefore always sent, even when it is Guid.Empty.
      /// </summary>
      public bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID, 
                                          Guid spr_AgrJednostki_slo_ID)
      {
         return CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, spr_ID, null, null, null, null,
            spr_AgrJednostki_slo_ID, null, null, null);
      }

      /// <summary>
      /// Checks by budget symbol, section and chapter; as Guids they are always sent, while the
      /// constant, aggregation, dysponent, task kind and JOP filters go as null.
      /// </summary>
      public bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID,
                                          Guid spr_SymbolPozabud_slo_ID, Guid spr_dz_ID, Guid spr_roz_ID)
      {
         return CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, spr_ID, null, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
            null, null, null, null);
      }

      /// <summary>
      /// Forwards only the dysponent and task kind filters to the full overload; every other
      /// optional filter goes as null.
      /// </summary>
      public bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID,
                                          object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID,
                                          object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
      {
         return CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, spr_ID, null, null, null, null, null,
                                          spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, null);
      }

      /// <summary>
      /// Same as the full overload, with spr_SymbolJOP_slo_ID always passed as null.
      /// </summary>
      public bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID,
                                          object spr_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID,
                                          object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
      {
         return CzySprawozdanieIstnieje(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, spr_ID, spr_ConstID, spr_SymbolPozabud_slo_ID,
            spr_dz_ID, spr_roz_ID, spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, null);
      }


      /// <summary>
      /// True when the lookup returns at least one row and false when it returns none; any
      /// exception from the lookup is rethrown.
      /// </summary>
      public bool CzySprawozdanieIstnieje(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID, 
                                          object spr_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID,
                                          object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID)
      {
         try
         {  //metoda zwraca tabele typu spr_ConstID, spr_Wersja
            if (PodajSprawozdaniaPoTypie(spr_TypSprawozdania_slo_ID, spr_Jednostkowe, spr_oks_ID, spr_jst_ConstID, spr_ID, spr_ConstID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID,
                                         spr_AgrJednostki_slo_ID, spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, spr_SymbolJOP_slo_ID).Rows.Count == 0)
               return false;
         }
         catch (Exception ex)
         {
            throw ex;
         }
         return true;
      }

      /// <summary>
      /// Metoda zwraca wszystkie wersje sprawozdan na podstawie obiektu sprawozdania
      /// </summary>
      public DataTable PodajSprawozdaniaPoTypie(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ConstID, Guid spr_ID, 
                                          object spr_ConstID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID,
                                          object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object spr_SymbolJOP_slo_ID)
      {
         // Type, unit constant, period and spr_ID are always sent. Each optional filter is added
         // only when it is neither null nor DBNull.Value, and is unboxed to Guid or bool first,
         // except spr_RodzajZadania_slo_ID, which goes uncast. Example: DBNull.Value for spr_dz_ID
         // and a boxed Guid for spr_roz_ID sends only the roz filter.
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID));
         parameters.Add(new SimpleParameter("spr_jst_ConstID", spr_jst_ConstID));
         parameters.Add(new SimpleParameter("spr_oks_ID", spr_oks_ID));
         parameters.Add(new SimpleParameter("spr_ID", spr_ID));
         if (spr_Jednostkowe != DBNull.Value && spr_Jednostkowe != null)
            parameters.Add(new SimpleParameter("spr_Jednostkowe", (bool)spr_Jednostkowe));
         if (spr_ConstID != DBNull.Value && spr_ConstID != null)
            parameters.Add(new SimpleParameter("spr_ConstID", (Guid)spr_ConstID));
         if (spr_SymbolPozabud_slo_ID != DBNull.Value && spr_SymbolPozabud_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_SymbolPozabud_slo_ID", (Guid)spr_SymbolPozabud_slo_ID));
         if (spr_dz_ID != DBNull.Value && spr_dz_ID != null)
            parameters.Add(new SimpleParameter("spr_dz_ID", (Guid)spr_dz_ID));
         if (spr_roz_ID != DBNull.Value && spr_roz_ID != null)
            parameters.Add(new SimpleParameter("spr_roz_ID", (Guid)spr_roz_ID));
         if (spr_AgrJednostki_slo_ID != DBNull.Value && spr_AgrJednostki_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_AgrJednostki_slo_ID", (Guid)spr_AgrJednostki_slo_ID));
         if (spr_DysponentDotacji_jst_ID != DBNull.Value && spr_DysponentDotacji_jst_ID != null)
            parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", (Guid)spr_DysponentDotacji_jst_ID));
         if (spr_RodzajZadania_slo_ID != DBNull.Value && spr_RodzajZadania_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_RodzajZadania_slo_ID", spr_RodzajZadania_slo_ID));
         if (spr_SymbolJOP_slo_ID != DBNull.Value && spr_SymbolJOP_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_SymbolJOP_slo_ID", (Guid)spr_SymbolJOP_slo_ID));
         try
         {
            // Calls the procedure named CzySprawozdanieIstnieje, whose row count drives the
            // boolean CzySprawozdanieIstnieje overloads above.
            return GetExtendedTable(parameters, "CzySprawozdanieIstnieje");
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Metoda zwraca wszystkie wersje sprawozdan na podstawie obiektu sprawozdania
      /// Zastosowana do sprawdzania czy istnieje sprawozdanie do edytowania
      /// </summary>
      public DataTable PodajSprawozdaniaPoTypie(Guid spr_TypSprawozdania_slo_ID, object spr_Jednostkowe, Guid spr_oks_ID, Guid spr_jst_ID,
                                                Guid spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
      {
         // Differs from the other overload: it sends spr_jst_ID rather than spr_jst_ConstID,
         // always sends the dysponent Guid, has no spr_ID or symbol filters, and calls
         // CzySprawozdanieIstnieje2. There is no try block here, so exceptions reach the caller
         // directly.
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_TypSprawozdania_slo_ID", spr_TypSprawozdania_slo_ID));
         parameters.Add(new SimpleParameter("spr_jst_ID", spr_jst_ID));
         parameters.Add(new SimpleParameter("spr_oks_ID", spr_oks_ID));
         if (spr_Jednostkowe != DBNull.Value && spr_Jednostkowe != null)
            parameters.Add(new SimpleParameter("spr_Jednostkowe", (bool)spr_Jednostkowe));
         parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", spr_DysponentDotacji_jst_ID));
         if (spr_RodzajZadania_slo_ID != DBNull.Value && spr_RodzajZadania_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_RodzajZadania_slo_ID", spr_RodzajZadania_slo_ID));
         return GetExtendedTable(parameters, "CzySprawozdanieIstnieje2");
      }

      /// <summary>
      /// Reads a count from the first cell: 0 means no report with this spr_ID, and any other value
      /// gives true. Convert.ToInt32 accepts any numeric cell type, so a bigint 3 becomes 3 and
      /// yields true.
      /// </summary>
      public bool CzySprawozdanieIstniejeGuid(Guid spr_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_ID", spr_ID));

         try
         {
            DataTable dtSpr = GetExtendedTable(parameters, "CzySprawozdanieIstniejeGuid");
            if (Convert.ToInt32(dtSpr.Rows[0][0]) == 0)
               return false;
         }
         catch (Exception ex)
         {
            throw ex;
         }
         return true;
      }

      /// <summary>
      /// Each SprawozdaniaJODoAgregacji overload fills a different subset of the twelve-argument
      /// version and passes null for the rest; this one sends only the type, unit and period.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID,
         Guid jst_ID, Guid oks_ID)
      {
         return SprawozdaniaJODoAgregacji(typ, typSprawozdania_slo_ID, jst_ID, oks_ID, null, null, null, null, null, null, null, null);
      }

      /// <summary>
      /// Boxes atrJO into atrybutyJO. For any long or int argument, overload resolution picks this
      /// method over the single-object aggregation-unit overload, because long is the better
      /// conversion target. Passing 5 lands here, while a boxed Guid goes to the aggregation-unit
      /// overload.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID,
         Guid jst_ID, Guid oks_ID, long atrJO)
      {
         return SprawozdaniaJODoAgregacji(typ, typSprawozdania_slo_ID, jst_ID, oks_ID, null, null, null, null, null, null, atrJO, null);
      }

      /// <summary>
      /// Sends the budget symbol, section and chapter filters, with all other optional filters
      /// null.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID,
         Guid jst_ID, Guid oks_ID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID)
      {
         return SprawozdaniaJODoAgregacji(typ, typSprawozdania_slo_ID, jst_ID, oks_ID, spr_SymbolPozabud_slo_ID, spr_dz_ID, spr_roz_ID, 
            null, null, null, null, null);
      }

      /// <summary>
      /// Sends only the aggregation-unit filter in addition to the type, unit and period.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID,
         Guid jst_ID, Guid oks_ID, object spr_AgrJednostki_slo_ID)
      {
         return SprawozdaniaJODoAgregacji(typ, typSprawozdania_slo_ID, jst_ID, oks_ID, null, null, null, 
            spr_AgrJednostki_slo_ID, null, null, null, null);
      }

      /// <summary>
      /// Sends the dysponent and task kind filters, with all other optional filters null.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID,
         Guid jst_ID, Guid oks_ID, object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID)
      {
         return SprawozdaniaJODoAgregacji(typ, typSprawozdania_slo_ID, jst_ID, oks_ID, null, null, null, null,
            spr_DysponentDotacji_jst_ID, spr_RodzajZadania_slo_ID, null, null);

      }

      /// <summary>
      /// The result type depends on typ: the two RESULTSET cases return a DataTable, the two COUNT
      /// cases return whatever ExecuteScalar gives, and any other enum value returns null, so
      /// callers must cast according to the typ they passed.
      /// </summary>
      public object SprawozdaniaJODoAgregacji(SprawozdaniaJoDoAgregacjiTypZapytania typ, Guid typSprawozdania_slo_ID, 
         Guid jst_ID, Guid oks_ID, object spr_SymbolPozabud_slo_ID, object spr_dz_ID, object spr_roz_ID, object spr_AgrJednostki_slo_ID,
         object spr_DysponentDotacji_jst_ID, object spr_RodzajZadania_slo_ID, object atrybutyJO, object spr_SymbolJOP_slo_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("typSprawozdania_slo_ID", typSprawozdania_slo_ID));
         parameters.Add(new SimpleParameter("jst_ID", jst_ID));
         parameters.Add(new SimpleParameter("oks_ID", oks_ID));
         // The first three filters are skipped when null or DBNull.Value, and they are sent
         // uncast, so their boxed type goes through as given.
         if (spr_SymbolPozabud_slo_ID != null && spr_SymbolPozabud_slo_ID != DBNull.Value)
            parameters.Add(new SimpleParameter("spr_SymbolPozabud_slo_ID", spr_SymbolPozabud_slo_ID));
         if (spr_dz_ID != null && spr_dz_ID != DBNull.Value)
            parameters.Add(new SimpleParameter("spr_dz_ID", spr_dz_ID));
         if (spr_roz_ID != null && spr_roz_ID != DBNull.Value)
            parameters.Add(new SimpleParameter("spr_roz_ID", spr_roz_ID));
         // The remaining filters are skipped only on null, so a DBNull.Value passed for any of
         // them is added as a parameter.
         if (spr_AgrJednostki_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_AgrJednostki_slo_ID", spr_AgrJednostki_slo_ID));
         if (spr_DysponentDotacji_jst_ID != null)
            parameters.Add(new SimpleParameter("spr_DysponentDotacji_jst_ID", spr_DysponentDotacji_jst_ID));
         if (spr_RodzajZadania_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_RodzajZadania_slo_ID", spr_RodzajZadania_slo_ID));
         if (atrybutyJO != null)
            parameters.Add(new SimpleParameter("atrybutyJO", atrybutyJO));
         if (spr_SymbolJOP_slo_ID != null)
            parameters.Add(new SimpleParameter("spr_SymbolJOP_slo_ID", spr_SymbolJOP_slo_ID));

         try
         {
            switch (typ)
            {
               case SprawozdaniaJoDoAgregacjiTypZapytania.ZATWIERDZONE_RESULTSET:
                  return GetExtendedTable(parameters, SPRAWOZDANIA_JO_DO_AGREGACJI_ZATWIERDZONE);
               case SprawozdaniaJoDoAgregacjiTypZapytania.WSZYSTKIE_RESULTSET:
                  return GetExtendedTable(parameters, SPRAWOZDANIA_JO_DO_AGREGACJI_WSZYSTKIE);
               case SprawozdaniaJoDoAgregacjiTypZapytania.ZATWIERDZONE_COUNT:
                  return ExecuteScalar(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_ZATWIERDZONE, parameters);
               case SprawozdaniaJoDoAgregacjiTypZapytania.WSZYSTKIE_COUNT:
                  return ExecuteScalar(ILOSC_SPRAWOZDAN_JO_DO_AGREGACJI_WSZYSTKIE, parameters);
               default:
                  return null;
            }
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Sends period, wb and unit constant unchanged and returns the procedure's table as is.
      /// </summary>
      public DataTable SprawozdaniaDoAgregacji(Guid spr_oks_ID, int wb, Guid spr_jst_ConstID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_oks_ID", spr_oks_ID));
         parameters.Add(new SimpleParameter("wb", wb));
         parameters.Add(new SimpleParameter("spr_jst_ConstID", spr_jst_ConstID));

         try
         {
            return GetExtendedTable(parameters, "SprawozdaniaDoAgregacji");
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// czyDlaWszystkichJST is not sent as a parameter. It only picks which of the two procedure
      /// constants is called, and both receive the same three parameters.
      /// </summary>
      public DataTable PodajSprawozdaniaDoWyslania(Guid oks_ID, Guid paczka_ID, bool czyDlaWszystkichJST, 
         bool paczkaZawieraJOP)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("oks_ID", oks_ID));
         parameters.Add(new SimpleParameter("paczka_ID", paczka_ID));
         parameters.Add(new SimpleParameter("paczkaZawieraJOP", paczkaZawieraJOP));

         try
         {
            if (czyDlaWszystkichJST)
               return GetExtendedTable(parameters, SPRAWOZDANIA_DO_WYSLANIA_WSZYSTKIE_JST);
            else
               return GetExtendedTable(parameters, SPRAWOZDANIA_DO_WYSLANIA_ZAZNACZONE_JST);
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Returns the procedure's table for the given period without changes; any exception is
      /// rethrown.
      /// </summary>
      public DataTable SprawozdaniaWOkresieCalosc(Guid oks_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("oks_ID", oks_ID));

         try
         {
            return GetExtendedTable(parameters, "SprawozdaniaWOkresieCalosc");
         }
         catch (Exception ex)
         {
            throw ex;
         }
      }

      /// <summary>
      /// Checks by constant, version and group: 0 in the first cell gives false and any other value
      /// gives true. Like the other count checks, it needs the procedure to return at least one
      /// row.
      /// </summary>
      public bool CzySprawozdaniePosiadaKorekteBezOdrzuconych(Guid spr_ConstID, int spr_Wersja, Guid grupa_ID)
      {
         SimpleParameterCollection parameters = new SimpleParameterCollection();
         parameters.Add(new SimpleParameter("spr_ConstID", spr_ConstID));
         parameters.Add(new SimpleParameter("spr_Wersja", spr_Wersja));
         parameters.Add(new SimpleParameter("grupa_ID", grupa_ID));

         try
         {
            DataTable dtSpr = GetExtendedTable(parameters, "CzySprawozdaniePosiadaKorekteBezOdrzuconych");
            if (Convert.ToInt32(dtSpr.Rows[0][0]) == 0)
               return false;
         }
         catch (Exception ex)
         {
            throw ex;
         }
         return true;
      }
   }
}
