using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The regulations of the budget classification (ad_Rozporzadzenie). After a new classification
	/// comes in, the data that name a section, chapter or paragraph are pointed at the version valid
	/// on their own day.
	/// </summary>
	public class DBRozporzadzenie : AbstractMSSQLWrapper
	{
		private const string DODAJ = "DodajRozporzadzenie";

		/// <summary>
		/// Report headers: the version of their section and chapter valid on the report's day.
		/// </summary>
		private const string NAPRAWA_NAGLOWKOW = @"UPDATE sb_Sprawozdanie SET
				spr_dz_ID = ISNULL((SELECT TOP 1 n.dz_ID FROM ad_Dzial s INNER JOIN ad_Dzial n ON n.dz_ConstID = s.dz_ConstID
					WHERE s.dz_ID = sb_Sprawozdanie.spr_dz_ID AND n.dz_DataOd <= sb_Sprawozdanie.spr_DataSprawozdania
						AND (n.dz_DataDo >= sb_Sprawozdanie.spr_DataSprawozdania OR n.dz_DataDo IS NULL) ORDER BY n.dz_DataOd DESC), spr_dz_ID),
				spr_roz_ID = ISNULL((SELECT TOP 1 n.roz_ID FROM ad_Rozdzial s INNER JOIN ad_Rozdzial n ON n.roz_ConstID = s.roz_ConstID
					WHERE s.roz_ID = sb_Sprawozdanie.spr_roz_ID AND n.roz_DataOd <= sb_Sprawozdanie.spr_DataSprawozdania
						AND (n.roz_DataDo >= sb_Sprawozdanie.spr_DataSprawozdania OR n.roz_DataDo IS NULL) ORDER BY n.roz_DataOd DESC), spr_roz_ID)
			WHERE spr_DataSprawozdania IS NOT NULL AND (spr_dz_ID IS NOT NULL OR spr_roz_ID IS NOT NULL)";

		public DBRozporzadzenie()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Rozporzadzenie");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				this.setCustomCommand("NaprawaNaglowkow", new SqlCommand(NAPRAWA_NAGLOWKOW));
				// Control data lines name the classification by symbol; their ids follow the versions valid on the set's day.
				this.setCustomCommand("NaprawaDanych", new SqlCommand(NAPRAWA_NAGLOWKOW + @"
					UPDATE p SET
						dkp_dz_ID = (SELECT TOP 1 dz_ID FROM ad_Dzial WHERE dz_Symbol = p.dkp_Dzial AND dz_DataOd <= d.dk_Data AND (dz_DataDo >= d.dk_Data OR dz_DataDo IS NULL) ORDER BY dz_DataOd DESC),
						dkp_roz_ID = (SELECT TOP 1 roz_ID FROM ad_Rozdzial WHERE roz_Symbol = p.dkp_Rozdzial AND roz_DataOd <= d.dk_Data AND (roz_DataDo >= d.dk_Data OR roz_DataDo IS NULL) ORDER BY roz_DataOd DESC),
						dkp_par_ID = (SELECT TOP 1 par_ID FROM ad_Paragraf WHERE par_Symbol = p.dkp_Paragraf AND par_DataOd <= d.dk_Data AND (par_DataDo >= d.dk_Data OR par_DataDo IS NULL) ORDER BY par_DataOd DESC)
					FROM ad_DanaKontrolnaPozycja p INNER JOIN ad_DanaKontrolna d ON p.dkp_dk_ID = d.dk_ID
					WHERE d.dk_Data IS NOT NULL"));
			}
		}

		/// <summary>
		/// Saves the regulation of the package importer over the one of its id, or adds it.
		/// </summary>
		public void Dodaj(DataRow dr)
		{
			this.setCustomCommand(DODAJ, WierszImportu.Polecenie("ad_Rozporzadzenie", NameFactory.ad_Rozporzadzenie.ID, dr));
			this.executeNonQuery(DODAJ, WierszImportu.Parametry(dr));
		}

		public void NaprawaKlasyfikacjiWNaglowkachSprawozdan()
		{
			this.executeNonQuery("NaprawaNaglowkow");
		}

		public void NaprawaKlasyfikacjiWDanych()
		{
			this.executeNonQuery("NaprawaDanych");
		}
	}
}
