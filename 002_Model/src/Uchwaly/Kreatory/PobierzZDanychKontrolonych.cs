/*
 * Imports control data for the document's JST, budget year and quarter into the position table.
 * Each control row becomes one new position, with its plan value put into PoZmianie. The
 * DodawajTeSamePozycje and ZastepujTeSamePozycje flags are switched to false and true for the
 * import and restored in finally, even when an error escapes.
 */
using System;
using System.Data;
using DBWrapper.Administracja;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    public class PobierzZDanychKontrolonych : AbstractKreator
    {
        public PobierzZDanychKontrolonych(Element element)
            : base(element)
        {
        }

        public override String PodajNazwe()
        {
            return "Pobierz z danych kontrolnych";
        }

        public override AbstractDomainClass Wykonaj()
        {
            DBPozycjaKontrolna dBPozycjaKontrolna = new DBPozycjaKontrolna();
            Pozycje pozycje = ((Pozycje)_element);
            // The quarter comes from the entry month. May gives 5/3 = 1.67, rounded up to 2;
            // December gives 4.
            int kw = Convert.ToInt32(Math.Ceiling(((float)((DateTime)pozycje.Dokument.DataWejscia).Month / 3)));
            DataTable dataTable = dBPozycjaKontrolna.PodajDaneKontrolneDlaJSTWgOkresu((Guid)pozycje.Dokument.jstConstId, Convert.ToInt32(pozycje.Dokument.RokBudzetowy), kw);
            Boolean tempBool = pozycje.DodawajTeSamePozycje;
            Boolean tempBool2 = pozycje.ZastepujTeSamePozycje;
            pozycje.DodawajTeSamePozycje = false;
            pozycje.ZastepujTeSamePozycje = true;
            try
            {
                foreach (DataRow dtRow in dataTable.Rows)
                {
                    DataRow drPozycja = pozycje.TabelaPozycji.NewRow();
                    drPozycja[DBWrapper.NameFactory.uch_Pozycja.dz_ID] = dtRow[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.dz_ID];
                    drPozycja[DBWrapper.NameFactory.uch_Pozycja.roz_ID] = dtRow[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.roz_ID];
                    drPozycja[DBWrapper.NameFactory.uch_Pozycja.par_ID] = dtRow[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.par_ID];
                    drPozycja[DBWrapper.NameFactory.uch_Pozycja.fp_ID] = dtRow[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.fp_ID];
                    // Plan is cast straight to Decimal, so it must not be DBNull.
                    drPozycja["PoZmianie"] = (Decimal)dtRow[DBWrapper.NameFactory.ad_DanaKontrolnaPozycja.Plan];
                    try
                    {
                        // An ExistingRowException is ignored, so that row is dropped and the loop
                        // goes on. Any other exception is rethrown, and the finally block still
                        // restores both flags.
                        pozycje.TabelaPozycji.Rows.Add(drPozycja);
                    }
                    catch (ExistingRowException)
                    { }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            finally { pozycje.DodawajTeSamePozycje = tempBool; pozycje.ZastepujTeSamePozycje = tempBool2; }

            return null;
        }
    }
}
