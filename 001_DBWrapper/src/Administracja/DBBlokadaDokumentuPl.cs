/*
 * Reads the document and attachment locks of ad_Blokada through named queries that the constructor
 * registers whenever isInCache() returns false. The default list shows only rows with a document,
 * and the other queries return lock ids for a document or attachment. Two lookups take the logged
 * user from Manager.Acl and leave out that user's own locks. When nobody is logged in, they pass
 * DBNull, and the NULL test in the SQL then returns every user's locks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rows of ad_Blokada; a NULL identifier selects them all, and changed rows are saved by the
	/// commands the library builds from the table.
	/// </summary>
	public class DBBlokadaDokumentuPl : AbstractMSSQLWrapper
	{
		public DBBlokadaDokumentuPl()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_Blokada");
				// blk_dok_ID IS NOT NULL keeps this list apart from the one in DBBlokada, which
				// takes only rows without a document.
				SqlCommand lista = new SqlCommand(@"SELECT ad_Blokada.*, usr_Login FROM ad_Blokada LEFT OUTER JOIN AppUser ON usr_ID = blk_usr_ID
					WHERE blk_dok_ID IS NOT NULL AND (blk_ID = @id OR @id IS NULL) ORDER BY blk_DataUstawienia");
				lista.Parameters.Add("@id", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("defaultExtendedAdapter", lista, "blk_ID");

				// The locks other users hold on attachments of the document.
				SqlCommand cmd = new SqlCommand("SELECT blk_ID FROM ad_Blokada WHERE blk_dok_ID = @dok_ID AND blk_zal_ID IS NOT NULL AND (blk_usr_ID <> @usr_ID OR @usr_ID IS NULL)");
				cmd.Parameters.Add("@dok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("BlokadyZalacznikow", cmd, "blk_ID");

				// The locks other users hold on the document, or on one attachment of it.
				cmd = new SqlCommand("SELECT blk_ID FROM ad_Blokada WHERE blk_dok_ID = @dok_ID AND (blk_zal_ID = @zal_ID OR @zal_ID IS NULL) AND (blk_usr_ID <> @usr_ID OR @usr_ID IS NULL)");
				cmd.Parameters.Add("@dok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@zal_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("BlokadyDokumentu", cmd, "blk_ID");

				// The locks the user holds on one attachment of the document.
				cmd = new SqlCommand("SELECT blk_ID FROM ad_Blokada WHERE blk_dok_ID = @dok_ID AND blk_zal_ID = @zal_ID AND blk_usr_ID = @usr_ID");
				cmd.Parameters.Add("@dok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@zal_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("BlokadyUzytkownikaZalacznika", cmd, "blk_ID");
			}
		}

		public DataTable PodajID_DlaZalacznika(Guid dokumentID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("dok_ID", dokumentID);
			// The user is read at each call, not kept, so a change of the logged user takes effect
			// at once.
			var uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
			pc.Add("usr_ID", uzytkownik != null ? (object)uzytkownik.Id : DBNull.Value);
			return this.GetExtendedTable(pc, "BlokadyZalacznikow");
		}

		public DataTable PodajID_DlaDokumentu(Guid dokumentID, Guid? zalacznikID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("dok_ID", dokumentID);
			// A null attachment makes @zal_ID NULL, which matches every lock on the document, on
			// the whole document or on any of its attachments.
			pc.Add("zal_ID", zalacznikID.HasValue ? (object)zalacznikID.Value : DBNull.Value);
			var uzytkownik = DBWrapper.ACL.Manager.Acl.LoggedUser;
			pc.Add("usr_ID", uzytkownik != null ? (object)uzytkownik.Id : DBNull.Value);
			return this.GetExtendedTable(pc, "BlokadyDokumentu");
		}

		/// <summary>
		/// No parameter can be NULL here, so the query never widens. It returns rows only when this
		/// user holds a lock on exactly this attachment.
		/// </summary>
		public DataTable PodajID_UzytkownikaDlaZalacznika(Guid dokumentID, Guid zalacznikID, Guid uzytkownikID)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			pc.Add("dok_ID", dokumentID);
			pc.Add("zal_ID", zalacznikID);
			pc.Add("usr_ID", uzytkownikID);
			return this.GetExtendedTable(pc, "BlokadyUzytkownikaZalacznika");
		}
	}
}
