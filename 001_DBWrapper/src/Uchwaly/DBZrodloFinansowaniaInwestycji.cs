/*
 * Reads financing sources from uch_ZrodlaFinInwest. The constructor registers three commands: a
 * default extended select limited to the units in #zaznaczoneJst, a named list that merges one
 * unit's sources with the entries of one ad_Slownik dictionary, and a usage count against
 * uch_pozycja. PodajNazwePozycji and PodajGuidPozycji load the merged list and search it in memory
 * with a DataView filter, turning an id into a name or a name into an id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Uchwaly
{
    public class DBZrodloFinansowaniaInwestycji : AbstractMSSQLWrapper
    {
        public DBZrodloFinansowaniaInwestycji()
        {
            this.selectCommand = this.createSelectCommand("uch_ZrodlaFinInwest");

            #region wstawienie domyslnych komend
            // Needs #zaznaczoneJst to exist on the connection when the command runs. The LEFT join
            // keeps sources that have no level, giving them a NULL poziom. A NULL @id returns
            // every source.
            string cmd =
				@"SELECT uch_ZrodlaFinInwest.*, ad_Jednostka.*, SlownikPoziomu.slo_Kod AS poziom
				FROM uch_ZrodlaFinInwest
				JOIN ad_Jednostka
				ON ad_Jednostka.jst_ID = zfi_jst_ID
				JOIN #zaznaczoneJst
				ON ad_Jednostka.jst_ConstID = #zaznaczoneJst.jst_ConstID 
				LEFT outer JOIN
				ad_Slownik SlownikPoziomu ON uch_ZrodlaFinInwest.zfi_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID
				WHERE (zfi_ID = @id OR @id IS NULL)";
            SqlCommand cmda = new SqlCommand(cmd);
            cmda.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setExtendedSelectCommand(cmda, NameFactory.uch_ZrodlaFinInwest.ID);
            // UNION names the result columns after the first SELECT, so source rows come back
            // under slo_ID and slo_Nazwa alongside the dictionary entries. Dictionary entries have
            // a NULL poziom, and identical rows appear only once.
            cmd = @" SELECT slo_ID as slo_ID , slo_Nazwa as slo_Nazwa , null as poziom
					FROM ad_Slownik
					where slo_mslo_ID = '{1B3F3D37-0ED3-415B-AF66-88F51A0F4361}'
					UNION
					SELECT zfi_ID  , zfi_Nazwa , SlownikPoziomu.slo_Kod 
					FROM  uch_ZrodlaFinInwest
					LEFT outer JOIN
					ad_Slownik SlownikPoziomu ON uch_ZrodlaFinInwest.zfi_PoziomSystemu_slo_ID = SlownikPoziomu.slo_ID
					WHERE     (zfi_jst_ConstID = @jstConstID)";
            
            cmda = new SqlCommand(cmd);
            this.setExtendedSelectCommand(LISTA_ZRODEL_UZYTKOWNIKA_Z_SYSTEMOWYMI, cmda);
            this.attachParametersToExtendedCommand(LISTA_ZRODEL_UZYTKOWNIKA_Z_SYSTEMOWYMI, new SqlParameter("@jstConstID", SqlDbType.UniqueIdentifier));
            // Counts uch_pozycja rows by poz_zfi_ID. ZwiazaneZUchwalami reads this count and
            // treats any value above zero as true.
            cmd = "SELECT COUNT(*)\r\n\t\t\t\tFROM uch_pozycja\r\n\t\t\t\tWHERE poz_zfi_ID = @id";
            cmda = new SqlCommand(cmd);
            cmda.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            this.setCustomCommand(ZWIAZANE_Z_UCHWALAMI, cmda);
            #endregion
        }
        public const string LISTA_ZRODEL_UZYTKOWNIKA_Z_SYSTEMOWYMI = "ListaZrodelUzytkownikaZSystemowymi";
        public const string ZWIAZANE_Z_UCHWALAMI = "ZrodloZwiazaneZUchwalami";

        public DataTable PodajListeZrodelFinansowaniaInwestycji(Guid jstConstID)
        {
            SimpleParameterCollection spc = new SimpleParameterCollection();
            spc.Add("jstConstID", jstConstID);
            return GetExtendedTable(spc, LISTA_ZRODEL_UZYTKOWNIKA_Z_SYSTEMOWYMI);
        }

        public bool ZwiazaneZUchwalami(Guid ID)
        {
            this.attachParameterValueToCustomCommand(ZWIAZANE_Z_UCHWALAMI, "@id", ID);
            return ((int)this.ExecuteScalar(ZWIAZANE_Z_UCHWALAMI) > 0);
        }

        /// <summary>
        /// Returns the name of the first matching row, or String.Empty when the id is in neither
        /// part of the merged list.
        /// </summary>
        public string PodajNazwePozycji(Guid jstConstId, Guid zfi_ID)
        {
            DataTable dt = PodajListeZrodelFinansowaniaInwestycji(jstConstId);
            DataView dv = dt.DefaultView;
            dv.RowFilter = NameFactory.ad_Slownik.ID + " = '" + zfi_ID.ToString() + "'";
            if (dv.Count > 0) return dv[0][NameFactory.ad_Slownik.Nazwa].ToString();
            return String.Empty;
        }

        public Guid PodajGuidPozycji(Guid jstConstId, string nazwa)
        {
            DataTable dt = PodajListeZrodelFinansowaniaInwestycji(jstConstId);
            DataView dv = dt.DefaultView;
            // Apostrophes are doubled to escape them inside the filter literal, so "a'b" becomes
            // 'a''b', and a null nazwa searches for an empty name. Returns Guid.Empty when nothing
            // matches.
            dv.RowFilter = NameFactory.ad_Slownik.Nazwa + " = '" + (nazwa ?? string.Empty).Replace("'", "''") + "'";
            if (dv.Count > 0)
                return (Guid)dv[0][NameFactory.ad_Slownik.ID];
            return Guid.Empty;
        }
    }
}
