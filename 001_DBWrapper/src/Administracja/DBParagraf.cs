using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Paragraphs of the budget classification (ad_Paragraf) and their links to paragraph groups (ad_GpPar).
	/// </summary>
	public class DBParagraf : DBWystepujeWTypieJednostki
	{
		private const string DODAJ_POWIAZANIE = "DodajPowiazanieZGrupaParagrafow";
		private const string USUN_POWIAZANIE = "UsunPowiazanieZGrupaParagrafow";

		public DBParagraf()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Paragraf");
				this.setExtendedSelectCommand(this.selectCommand, NameFactory.ad_Paragraf.ID);

				// A paragraph is linked to a group once; linking it again changes nothing.
				SqlCommand cmd = new SqlCommand(@"IF NOT EXISTS (SELECT * FROM ad_GpPar WHERE gpp_par_ID = @par_ID AND gpp_gp_ID = @gp_ID)
					INSERT INTO ad_GpPar (gpp_ID, gpp_par_ID, gpp_gp_ID) VALUES (NEWID(), @par_ID, @gp_ID)");
				cmd.Parameters.Add("@par_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(DODAJ_POWIAZANIE, cmd);

				cmd = new SqlCommand("DELETE FROM ad_GpPar WHERE gpp_par_ID = @par_ID AND gpp_gp_ID = @gp_ID");
				cmd.Parameters.Add("@par_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@gp_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(USUN_POWIAZANIE, cmd);
			}
		}

		/// <summary>
		/// Links the paragraph to the group (of the given kind, for the unit, as of the date).
		/// </summary>
		public void DodajPowiazanieZGrupaParagrafow(Guid par_ID, Guid gp_ID, object jstConstID, DateTime stanNa, Guid rodzajGrupyID)
		{
			this.attachParameterValueToCustomCommand(DODAJ_POWIAZANIE, "@par_ID", par_ID);
			this.attachParameterValueToCustomCommand(DODAJ_POWIAZANIE, "@gp_ID", gp_ID);
			this.executeNonQuery(DODAJ_POWIAZANIE);
		}

		public void UsunPowiazanieZGrupaParagrafow(Guid par_ID, Guid gp_ID)
		{
			this.attachParameterValueToCustomCommand(USUN_POWIAZANIE, "@par_ID", par_ID);
			this.attachParameterValueToCustomCommand(USUN_POWIAZANIE, "@gp_ID", gp_ID);
			this.executeNonQuery(USUN_POWIAZANIE);
		}
	}
}
