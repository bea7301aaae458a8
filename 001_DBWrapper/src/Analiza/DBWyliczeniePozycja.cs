/*
 * Handles the calculated values of indicators per unit in ma_WskaznikWyliczeniePozycja. getPozycje
 * returns each stored value with the named, coloured range it falls into for the unit's group
 * thresholds. getPrzedzial does the same range lookup for a value that is not stored, and
 * usunPozycje removes all values of one calculation. Ranges are half-open: a value v matches when
 * v >= wp_Minimum and v < wp_Maksimum, and a null bound is unlimited.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;
using Velletec.Library.DataAccess;

namespace DBWrapper.Analiza
{
    public class DBWyliczeniePozycja : AbstractMSSQLWrapper
    {
        public DBWyliczeniePozycja()
        {
			// Turns off the base class's caching for this instance.
			this.useCache = false;
            this.selectCommand = this.createSelectCommand("ma_WskaznikWyliczeniePozycja");
            // Joins the local temp table #zaznaczoneJst, which must exist in the same SQL Server
            // session when this runs. Results are limited to one recipient type.
            SqlCommand selectCmd = new SqlCommand(@"SELECT ad_Jednostka.*
					FROM ad_Jednostka
					INNER JOIN #zaznaczoneJst
					ON ad_Jednostka.jst_ID=#zaznaczoneJst.jst_ID
					WHERE jst_TypOdbiorcy_slo_ID='5D07DE69-A056-403D-A32C-AE08B2343A44'");
			this.setExtendedSelectCommand("jednostki", selectCmd, DBWrapper.NameFactory.ad_Jednostka.ID);

			// A unit in several groups, or matching several ranges, gives one row per match. With
			// thresholds 10 to 20, the value 10 matches and the value 20 does not.
			selectCmd = new SqlCommand(@"SELECT ad_Jednostka.*, ma_WskaznikWyliczeniePozycja.*, pwd_Nazwa, pwd_Kolor
				FROM ma_WskaznikWyliczeniePozycja
				LEFT JOIN ad_Jednostka
				ON wwp_jst_ID=jst_ID

				INNER JOIN ma_WskaznikWyliczenie
				ON wsw_ID=wwp_wsw_ID
				INNER JOIN ma_PrzedzialDefinicja
				ON pwd_wsd_ID=wsw_wsd_ID

				INNER JOIN ad_GrupaJst
				ON gjst_jst_ID=jst_ID
				INNER JOIN ma_WartoscProgowa
				ON (wp_grp_ID=gjst_grp_ID AND wp_pwd_ID=pwd_ID)

				WHERE wwp_wsw_ID=@wyliczenie
				AND (wp_Minimum IS NULL OR wwp_Wartosc>=wp_Minimum)
				AND (wp_Maksimum IS NULL OR wwp_Wartosc<wp_Maksimum)");
			selectCmd.Parameters.Add(@"@wyliczenie", SqlDbType.UniqueIdentifier);
			this.setExtendedSelectCommand(@"getPozycje", selectCmd, NameFactory.ma_WskaznikWyliczeniePozycja.ID);

			// Removes every position of the given calculation.
			selectCmd = new SqlCommand(@"DELETE FROM ma_WskaznikWyliczeniePozycja
				WHERE wwp_wsw_ID=@wyliczenie");
			selectCmd.Parameters.Add("@wyliczenie", SqlDbType.UniqueIdentifier);
			this.setCustomCommand(@"usunPozycje", selectCmd);

			// Returns the name and colour of the ranges that hold @wartosc for this unit's groups
			// and indicator, using the same half-open bounds as getPozycje.
			selectCmd = new SqlCommand(@"SELECT pwd_Nazwa, pwd_Kolor
				FROM ma_PrzedzialDefinicja
				INNER JOIN ma_WartoscProgowa
				ON wp_pwd_ID=pwd_ID
				INNER JOIN ad_GrupaJst
				ON wp_grp_ID=gjst_grp_ID
				WHERE gjst_jst_ID=@jednostka
				AND pwd_wsd_ID=@wskaznik
				AND (wp_Minimum IS NULL OR @wartosc>=wp_Minimum)
				AND (wp_Maksimum IS NULL OR @wartosc<wp_Maksimum)");
			selectCmd.Parameters.Add("@jednostka", SqlDbType.UniqueIdentifier);
			selectCmd.Parameters.Add("@wskaznik", SqlDbType.UniqueIdentifier);
			selectCmd.Parameters.Add("@wartosc", SqlDbType.Float);
			this.setExtendedSelectCommand(@"getKolor", selectCmd);
		}
		
		public DataTable getPozycje(Guid wyliczenie)
		{
			this.attachParameterToExtendedCommand(@"getPozycje", "@wyliczenie", wyliczenie);
			return this.GetExtendedTable(@"getPozycje");
		}
		
		public void usunPozycje(Guid wyliczenie)
		{
			this.attachParameterValueToCustomCommand(@"usunPozycje", "@wyliczenie", wyliczenie);
			this.executeNonQuery(@"usunPozycje");
		}
		
        /// <summary>
        /// The decimal value is bound to a parameter declared as Float.
        /// </summary>
        public DataTable getPrzedzial(Guid jednostka, Guid wskaznik, decimal wartosc)
        {
            this.attachParameterToExtendedCommand(@"getKolor", "@jednostka", jednostka);
            this.attachParameterToExtendedCommand(@"getKolor", "@wskaznik", wskaznik);
            this.attachParameterToExtendedCommand(@"getKolor", "@wartosc", wartosc);
            return this.GetExtendedTable(@"getKolor");
        }
	}
}
