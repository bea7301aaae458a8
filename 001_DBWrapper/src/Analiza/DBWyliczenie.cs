/*
 * Works out year and quarter bounds for an indicator from its calculation records in
 * ma_WskaznikWyliczenie. Both the Od and Do methods use the query that picks the latest year with
 * calculations in one given status and the highest quarter in that year. The Od methods return the
 * quarter after that one, and the Do methods return it unchanged. The four single-value helpers
 * each run the query again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBWrapper;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Analiza
{
    public class DBWyliczenie : AbstractMSSQLWrapper
    {
        public DBWyliczenie()
        {
            this.selectCommand = createSelectCommand("ma_WskaznikWyliczenie");
            SqlCommand selectCmd = new SqlCommand(@"SELECT *
				FROM ma_WskaznikWyliczenie
				WHERE (wsw_ID=@id OR @id IS NULL)");
			selectCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
            setExtendedSelectCommand(selectCmd, DBWrapper.NameFactory.ma_WskaznikWyliczenie.ID);


			// Grouping by year, ordering years downward and taking TOP 1 gives the latest year
			// together with its highest quarter.
			selectCmd = new SqlCommand(@"SELECT TOP 1 wsw_Rok, MAX(wsw_Kwartal) AS wsw_Kwartal
				FROM ma_WskaznikWyliczenie
				WHERE wsw_wsd_ID=@id
				AND wsw_Status_slo_ID='21E9AEA1-9791-4064-A75E-7591220016F3'
				GROUP BY wsw_Rok
				ORDER BY wsw_Rok DESC");
			selectCmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
			this.setExtendedSelectCommand(@"getRokKwartalMin", selectCmd);
        }

		/// <summary>
		/// With no matching calculation, both out values are DBNull.
		/// </summary>
		public void getRokKwartalOd(Guid id, out object outRok, out object outKwartal)
        {
			this.attachParameterToExtendedCommand(@"getRokKwartalMin", "@id", id);
			DataTable tab = this.GetExtendedTable(@"getRokKwartalMin");
			if (tab.Rows.Count>0)
			{
				// Quarter / 4 is 1 only for quarter 4, so year R with quarter 4 becomes year R+1
				// with quarter 1, while quarter 2 becomes year R with quarter 3.
				outRok = ((int)tab.Rows[0][NameFactory.ma_WskaznikWyliczenie.Rok])+(((int)tab.Rows[0][NameFactory.ma_WskaznikWyliczenie.Kwartal])/4);
				outKwartal = ((int)tab.Rows[0][NameFactory.ma_WskaznikWyliczenie.Kwartal])+1;
				// For stored quarters 1 to 4 the value is at most 5, so this loop runs at most
				// once.
				while((int)outKwartal>4)
				{
					outKwartal = ((int)outKwartal)-4;
				}
			}
			else
			{
				outRok = DBNull.Value;
				outKwartal = DBNull.Value;
			}
		}

		/// <summary>
		/// Returns the latest year and quarter as stored, or DBNull for both when there are none.
		/// </summary>
		public void getRokKwartalDo(Guid id, out object outRok, out object outKwartal)
		{
			this.attachParameterToExtendedCommand(@"getRokKwartalMin", "@id", id);
			DataTable tab = this.GetExtendedTable(@"getRokKwartalMin");
			if (tab.Rows.Count>0)
			{
				outRok = (int)tab.Rows[0][NameFactory.ma_WskaznikWyliczenie.Rok];
				outKwartal = (int)tab.Rows[0][NameFactory.ma_WskaznikWyliczenie.Kwartal];
			}
			else
			{
				outRok = DBNull.Value;
				outKwartal = DBNull.Value;
			}
		}
		
		public object getRokOd(Guid id)
		{
			object rok, kwartal;
			this.getRokKwartalOd(id, out rok, out kwartal);
			return rok;
		}
		
		public object getKwartalOd(Guid id)
		{
			object rok, kwartal;
			this.getRokKwartalOd(id, out rok, out kwartal);
			return kwartal;
		}
		
		public object getRokDo(Guid id)
		{
			object rok, kwartal;
			this.getRokKwartalDo(id, out rok, out kwartal);
			return rok;
		}
		
		public object getKwartalDo(Guid id)
		{
			object rok, kwartal;
			this.getRokKwartalDo(id, out rok, out kwartal);
			return kwartal;
		}
    }
}
