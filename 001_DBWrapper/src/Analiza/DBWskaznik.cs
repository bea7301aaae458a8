/*
 * Reads indicator definitions from ma_WskaznikDefinicja. Each definition has versions sharing a
 * wsd_ConstID, and a version is open when wsd_RokDo and wsd_KwartalDo are both null. The
 * constructor registers named commands for the current list, the history of closed versions,
 * lookups by code or ConstID, the newest version of computable indicators, and a code-clash check.
 * Each public method fills the parameters of one command and runs it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
    public class DBWskaznik : AbstractMSSQLWrapper
    {
        public DBWskaznik()
        {
            this.selectCommand = this.createSelectCommand("ma_WskaznikDefinicja");
			// AND binds tighter than OR here, so a given @id returns that row whether or not it is
			// closed, while a null @id returns only open versions.
			SqlCommand selectCmd = new SqlCommand(@"SELECT ma_WskaznikDefinicja.*,
				sloGrupa.slo_Nazwa AS grupa, sloGrupowanie.gjd_Nazwa as grupowanie
				FROM ma_WskaznikDefinicja
				LEFT JOIN ad_Slownik sloGrupa
				ON wsd_Grupa_slo_ID=sloGrupa.slo_ID
				LEFT JOIN ad_GrupowanieJstDefinicja sloGrupowanie
				ON wsd_Grupowanie_gjd_ID=sloGrupowanie.gjd_ID
				WHERE wsd_ID=@id OR @id IS NULL
				AND wsd_RokDo IS NULL
				AND wsd_KwartalDo IS NULL");
			selectCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
			this.setExtendedSelectCommand(selectCmd, DBWrapper.NameFactory.ma_WskaznikDefinicja.ID);

			// Closed versions only. Those whose ConstID still has an open version carry wsd_tmp =
			// their ConstID; the rest carry a fixed marker GUID in wsd_tmp instead.
			selectCmd = new SqlCommand(@"SELECT ma_WskaznikDefinicja.*,
				sloGrupa.slo_Nazwa AS grupa, sloGrupowanie.gjd_Nazwa as grupowanie,
				wsd_ConstID as wsd_tmp
				FROM ma_WskaznikDefinicja
				LEFT JOIN ad_Slownik sloGrupa
				ON wsd_Grupa_slo_ID=sloGrupa.slo_ID
				LEFT JOIN ad_GrupowanieJstDefinicja sloGrupowanie
				ON wsd_Grupowanie_gjd_ID=sloGrupowanie.gjd_ID
				WHERE (wsd_ID=@id OR @id IS NULL)
				AND wsd_RokDo IS NOT NULL
				AND wsd_KwartalDo IS NOT NULL
				AND wsd_ConstID IN (SELECT wsd_ConstID FROM ma_WskaznikDefinicja WHERE wsd_RokDo IS NULL AND wsd_KwartalDo IS NULL)
				UNION ALL
				SELECT ma_WskaznikDefinicja.*,
				sloGrupa.slo_Nazwa AS grupa, sloGrupowanie.gjd_Nazwa as grupowanie,
				CAST('00000000-0000-0000-0000-000000000001' AS UNIQUEIDENTIFIER) as wsd_tmp
				FROM ma_WskaznikDefinicja
				LEFT JOIN ad_Slownik sloGrupa
				ON wsd_Grupa_slo_ID=sloGrupa.slo_ID
				LEFT JOIN ad_GrupowanieJstDefinicja sloGrupowanie
				ON wsd_Grupowanie_gjd_ID=sloGrupowanie.gjd_ID
				WHERE (wsd_ID=@id OR @id IS NULL)
				AND wsd_RokDo IS NOT NULL
				AND wsd_KwartalDo IS NOT NULL
				AND wsd_ConstID NOT IN (SELECT wsd_ConstID FROM ma_WskaznikDefinicja WHERE wsd_RokDo IS NULL AND wsd_KwartalDo IS NULL)");
			selectCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
			// Starts as DBNull, so "historia" returns all closed versions until an ID is set.
			selectCmd.Parameters["@id"].Value = DBNull.Value;
			this.setExtendedSelectCommand("historia", selectCmd, DBWrapper.NameFactory.ma_WskaznikDefinicja.ID);

			selectCmd = new SqlCommand(@"SELECT wsd_ConstID
				FROM ma_WskaznikDefinicja
				WHERE wsd_Kod=@kod");
			selectCmd.Parameters.Add("@kod", SqlDbType.NVarChar);
			this.setCustomCommand(@"getConstId", selectCmd);

			selectCmd = new SqlCommand(@"SELECT *
				FROM ma_WskaznikDefinicja
				WHERE wsd_ConstID=@ConstID");
			selectCmd.Parameters.Add("@ConstID", SqlDbType.UniqueIdentifier);
			this.setExtendedSelectCommand(@"getWskazniki", selectCmd);

			// Keeps, for each ConstID, only the row with the highest wsd_Wersja, and only in the
			// four listed group codes.
			selectCmd = new SqlCommand(@"SELECT *,
				sloGrupa.slo_Nazwa AS grupa
				FROM ma_WskaznikDefinicja
				LEFT JOIN ad_Slownik sloGrupa
				ON wsd_Grupa_slo_ID=sloGrupa.slo_ID
				WHERE (sloGrupa.slo_Kod = 'kategorieEkonomiczne'
					OR sloGrupa.slo_Kod = 'wskazniki'
					OR sloGrupa.slo_Kod = 'scoring'
					OR sloGrupa.slo_Kod = 'inne')
				AND wsd_Wersja = (SELECT MAX(wsd_Wersja)
					FROM ma_WskaznikDefinicja wersje
					WHERE wersje.wsd_ConstID=ma_WskaznikDefinicja.wsd_ConstID)");
			this.setExtendedSelectCommand(@"getWskaznikiObliczeniowe", selectCmd);

			// Finds any definition using the same code under a different ConstID, so a
			// definition's own versions never count as a clash.
			selectCmd = new SqlCommand(@"SELECT wsd_ID
				FROM ma_WskaznikDefinicja
				WHERE wsd_ConstID <> @ConstID
				AND wsd_Kod = @kod");
			selectCmd.Parameters.Add("@kod", SqlDbType.NVarChar);
			selectCmd.Parameters.Add("@ConstID", SqlDbType.UniqueIdentifier);
			this.setCustomCommand(@"czyIstnieje", selectCmd);
		}

		/// <summary>
		/// GetItem is expected to return the rows for this ID. Zero or several rows both give null,
		/// so only an exact single match is returned.
		/// </summary>
		public DataRow getWskaznik(Guid ID)
		{
			DataTable tab = this.GetItem(ID);
			if (tab.Rows.Count == 1)
			{
				return tab.Rows[0];
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Any exception, whether from running the query or from casting its result to Guid, yields
		/// Guid.Empty.
		/// </summary>
		public Guid getConstId(string kod)
		{
			this.attachParameterValueToCustomCommand(@"getConstId", "@kod", kod);
			try
			{
				return (Guid)this.executeScalar(@"getConstId");
			}
			catch (Exception)
			{
				return Guid.Empty;
			}
		}
		
		public DataTable getWskazniki(Guid ConstID)
		{
			this.attachParameterToExtendedCommand("getWskazniki", "@ConstID", ConstID);
			DataTable tab = this.GetExtendedTable("getWskazniki");
			return tab;
		}

		public bool czyIstnieje(string kod, Guid id)
		{
			this.attachParameterValueToCustomCommand(@"czyIstnieje", "@kod", kod);
			this.attachParameterValueToCustomCommand(@"czyIstnieje", "@ConstID", id);
			return (this.executeScalar("czyIstnieje") as Guid?) != null;
		}
    }
}
