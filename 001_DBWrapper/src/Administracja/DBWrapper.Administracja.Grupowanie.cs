/*
 * Lists groups of one grouping in ad_Grupa through an extended select, and deletes all groups of a
 * grouping with a command built on each call. Both commands filter by grp_gjd_ID.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using System.Data.SqlClient;

namespace DBWrapper.Administracja
{
	public class DBGrupa : AbstractMSSQLWrapper
	{
        #region Constructor
        public DBGrupa()
		{			
			selectCommand = createSelectCommand("ad_Grupa");

			// @grupowanie has no IS NULL fallback, so a grouping ID is required. Only @id is an
			// optional filter.
			SqlCommand cmd = new SqlCommand(@"SELECT *
				FROM ad_Grupa
				WHERE grp_gjd_ID=@grupowanie
				AND (grp_ID=@id OR @id IS NULL)");

            cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier);
			cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier);

            setExtendedSelectCommand(cmd, NameFactory.ad_Grupa.ID);
		}
		#endregion Constructor

        #region public
        /// <summary>
        /// Pass a real grouping ID. A null makes grp_gjd_ID = NULL, which matches no row.
        /// </summary>
        public DataTable getListaGrup(object grupowanie)
        {
            SimpleParameterCollection paramCol = new SimpleParameterCollection();
            paramCol.Add("grupowanie", grupowanie);

            return GetExtendedTable(paramCol);
        }

        /// <summary>
        /// Usuwa Grupowanie o danym ID
        /// </summary>
        /// <param name="grupowanie">ID usuwanego grupowania</param>
        public void UsunGrupowanie(Guid grupowanie)
        {
            SqlCommand cmd = new SqlCommand(@"DELETE FROM ad_Grupa
				WHERE grp_gjd_ID=@grupowanie"
                );
            cmd.Parameters.Add("@grupowanie", SqlDbType.UniqueIdentifier).Value = grupowanie;

            setCustomCommand("usunGrupe", cmd);
            executeNonQuery("usunGrupe");
        }
        #endregion public
    }
}
