/*
 * Manages which units belong to which group in ad_GrupaJst. A select lists the units of one group,
 * and insert and delete commands are built per call. Unit ID arrays become numbered parameters
 * through getJednostki, which must write into the same SqlCommand that later runs the text it
 * returns. Each public method registers its command under a fixed name and runs it immediately.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;
using System.Text;

namespace DBWrapper.Administracja
{
	public class DBGrupaJednostka : AbstractMSSQLWrapper
	{
        #region Constructor
        public DBGrupaJednostka()
		{			
			selectCommand = createSelectCommand("ad_GrupaJst");

			// The inner join to the temp table #dostepneJst limits the result to units listed
			// there. That table must exist on the same connection before this select runs, or the
			// query fails. It also cancels the LEFT JOIN for memberships whose unit is missing.
			SqlCommand cmd = new SqlCommand(@"SELECT ad_Jednostka.*
				FROM ad_GrupaJst
				LEFT JOIN ad_Jednostka
				ON gjst_jst_ID=jst_ID
				INNER JOIN #dostepneJst
				ON ad_Jednostka.jst_ID=#dostepneJst.jst_ID
				WHERE gjst_grp_ID=@grupa
				AND (gjst_ID=@id OR @id IS NULL)");

            cmd.Parameters.Add("@grupa", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);

            setExtendedSelectCommand(cmd, NameFactory.ad_Jednostka.ID); 
		}
        #endregion Constructor

        #region private
        private String getJednostki(SqlCommand cmd, Guid[] jednostki)
        {
            StringBuilder sb = new StringBuilder();
            // An empty array gives "IN (NULL)", which matches no rows.
            for (int i = 0; i < jednostki.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                string nazwa = "@jst" + i.ToString();
                sb.Append(nazwa);
                cmd.Parameters.Add(nazwa, SqlDbType.UniqueIdentifier).Value = jednostki[i];
            }

            return sb.Length > 0 ? sb.ToString() : "NULL";
        }
        #endregion private

        #region public
        /// <summary>
        /// Inserts a membership row with a new ID for each listed unit found in ad_Jednostka. IDs
        /// not in that table are skipped silently. The INSERT has no column list, so the select
        /// order must match the column order of ad_GrupaJst.
        /// </summary>
        public void DodajJednostki(Guid grupa, Guid[] jednostki)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = @"INSERT INTO ad_GrupaJst
				SELECT NewID(), jst_id, jst_ConstID, @grupa
				FROM ad_Jednostka
				WHERE jst_ID IN (" + getJednostki(cmd, jednostki) + @")";
            cmd.Parameters.Add("@grupa", SqlDbType.UniqueIdentifier).Value = grupa;

            setCustomCommand("dodajJednostki", cmd);
            executeNonQuery("dodajJednostki");
        }

        /// <summary>
        /// Removes the listed units from every group of the grouping, not from a single group.
        /// </summary>
        public void UsunJednostki(Guid grupowanie, Guid[] jednostki)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = @"DELETE FROM ad_GrupaJst
				WHERE gjst_grp_id IN (SELECT grp_ID
					FROM ad_Grupa
					WHERE grp_gjd_ID=@grupowanie)
				AND gjst_jst_ID IN (" + getJednostki(cmd, jednostki) + ")";
            cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier).Value = grupowanie;

            setCustomCommand("usunJednostki", cmd);
            executeNonQuery("usunJednostki");
        }

        /// <summary>
        /// Usuwa grupę o danym ID
        /// </summary>
        /// <param name="grupa">ID grupy do usunięcia</param>
        public void UsunGrupe(Guid grupa)
        {
            SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_GrupaJst
				WHERE gjst_grp_ID=@grupa"
                ); 
            cmd.Parameters.Add("@grupa", SqlDbType.UniqueIdentifier).Value = grupa;
            
            setCustomCommand("usunGrupe", cmd);
            executeNonQuery("usunGrupe");
        }

        /// <summary>
        /// Usuwa wszystkie grupy istniejące w danym grupowaniu
        /// </summary>
        /// <param name="grupowanie">ID grupowania ze wszystkimi grupami do usunięcia</param>
        public void UsunGrupowanie(Guid grupowanie)
        {
            // Finds the groups through ad_Grupa. Run it before DBGrupa.UsunGrupowanie deletes
            // those groups, or the subquery finds none and no membership is removed.
            SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_GrupaJst
				WHERE gjst_grp_id IN (SELECT grp_ID
					FROM ad_Grupa
					WHERE grp_gjd_ID=@grupowanie)"
                ); 
            cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier).Value = grupowanie;

            setCustomCommand("usunGrupowanie", cmd);
            executeNonQuery("usunGrupowanie");
        }
        #endregion public
    }
}
