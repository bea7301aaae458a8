/*
 * Manages the lock rows of ad_Blokada through SQL commands that the constructor registers under
 * names whenever isInCache() returns false. The default extended list shows locks without a
 * document, with the holder's login, filtered by the one filter named in PoleFiltrowania. The
 * other named queries return a user's login locks, the locks on a report, all locks of a user, or
 * every lock. A scalar command counts locks on reports of a period, and an insert writes back a
 * lock with all its columns. Each public method fills a SimpleParameterCollection, or binds one
 * value, and runs a single command by its name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// Locks (ad_Blokada) that users hold on logging in and on reports, documents and attachments.
	/// </summary>
	public class DBBlokada : AbstractMSSQLWrapper
	{
		/// <summary>
		/// Names of the filters of the list: blokadaLogowania 1 gives login locks, 0 report locks (document locks have
		/// their own list, DBBlokadaDokumentuPl).
		/// </summary>
		public enum PoleFiltrowania
		{
			blokadaLogowania
		}

		private const string BLOKADY_LOGOWANIA_UZYTKOWNIKA = "BlokadyLogowaniaUzytkownika";
		private const string BLOKADY_SPRAWOZDANIA = "BlokadySprawozdania";
		private const string BLOKADY_UZYTKOWNIKA = "BlokadyUzytkownika";
		private const string WSZYSTKIE = "Wszystkie";
		private const string CZY_BLOKADA_W_OKRESIE = "CzyBlokadaWOkresie";
		private const string WSTAW = "Wstaw";

		public DBBlokada()
		{
			if (!isInCache())
			{
				// The plain select of the whole table; each extended command below also names
				// ad_Blokada.ID as its key column.
				this.selectCommand = this.createSelectCommand("ad_Blokada");

				// The LEFT OUTER JOIN keeps locks whose user has no AppUser row, with usr_Login
				// NULL. blk_dok_ID IS NULL leaves out document locks, and a NULL @blokadaLogowania
				// returns both login and report locks.
				SqlCommand cmd = new SqlCommand(@"SELECT ad_Blokada.*, usr_Login FROM ad_Blokada LEFT OUTER JOIN AppUser ON usr_ID = blk_usr_ID
					WHERE (blk_BlokadaLogowania = @blokadaLogowania OR @blokadaLogowania IS NULL) AND blk_dok_ID IS NULL ORDER BY blk_DataUstawienia");
				cmd.Parameters.Add("@blokadaLogowania", SqlDbType.Bit);
				this.setExtendedSelectCommand(cmd, NameFactory.ad_Blokada.ID);

				// Returns only the ids, so a caller can check whether the user has any login lock
				// or delete them one by one.
				cmd = new SqlCommand("SELECT blk_ID FROM ad_Blokada WHERE blk_usr_ID = @usr_ID AND blk_BlokadaLogowania = 1");
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(BLOKADY_LOGOWANIA_UZYTKOWNIKA, cmd, NameFactory.ad_Blokada.ID);

				// Without a user, the locks of every user on the report.
				cmd = new SqlCommand("SELECT blk_ID, blk_usr_ID FROM ad_Blokada WHERE blk_spr_ID = @spr_ID AND (blk_usr_ID = @usr_ID OR @usr_ID IS NULL)");
				cmd.Parameters.Add("@spr_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(BLOKADY_SPRAWOZDANIA, cmd, NameFactory.ad_Blokada.ID);

				// Unlike the default list, this one has no blk_dok_ID condition, so it also
				// returns the user's document and attachment locks.
				cmd = new SqlCommand("SELECT * FROM ad_Blokada WHERE blk_usr_ID = @usr_ID");
				cmd.Parameters.Add("@usr_ID", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand(BLOKADY_UZYTKOWNIKA, cmd, NameFactory.ad_Blokada.ID);

				this.setExtendedSelectCommand(WSZYSTKIE, new SqlCommand("SELECT * FROM ad_Blokada"), NameFactory.ad_Blokada.ID);

				// The INNER JOIN drops every lock without a report (blk_spr_ID NULL), so login and
				// document locks never count. Two locks on reports of the period give 2.
				cmd = new SqlCommand("SELECT COUNT(*) FROM ad_Blokada INNER JOIN sb_Sprawozdanie ON spr_ID = blk_spr_ID WHERE spr_oks_ID = @oks_ID");
				cmd.Parameters.Add("@oks_ID", SqlDbType.UniqueIdentifier);
				this.setCustomCommand(CZY_BLOKADA_W_OKRESIE, cmd);

				// Every column is supplied by the caller, blk_ID included, so a restored lock
				// keeps the id it had before.
				cmd = new SqlCommand(@"INSERT INTO ad_Blokada (blk_ID, blk_usr_ID, blk_DataUstawienia, blk_BlokadaLogowania, blk_spr_ID, blk_dok_ID, blk_zal_ID, blk_pl_zalaczniki)
					VALUES (@blk_ID, @blk_usr_ID, @blk_DataUstawienia, @blk_BlokadaLogowania, @blk_spr_ID, @blk_dok_ID, @blk_zal_ID, @blk_pl_zalaczniki)");
				cmd.Parameters.Add("@blk_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@blk_usr_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@blk_DataUstawienia", SqlDbType.DateTime);
				cmd.Parameters.Add("@blk_BlokadaLogowania", SqlDbType.Bit);
				cmd.Parameters.Add("@blk_spr_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@blk_dok_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@blk_zal_ID", SqlDbType.UniqueIdentifier);
				cmd.Parameters.Add("@blk_pl_zalaczniki", SqlDbType.NVarChar);
				this.setCustomCommand(WSTAW, cmd);
			}
		}

		public DataTable PodajIDBlokdadyLogowaniaDlaUzytkownika(Guid uzytkownikID)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("usr_ID", uzytkownikID);
			return GetExtendedTable(parametry, BLOKADY_LOGOWANIA_UZYTKOWNIKA);
		}

		public DataTable PodajIDBlokdadyDlaSprawozdania(Guid? uzytkownikID, Guid sprawozdanieID)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("spr_ID", sprawozdanieID);
			parametry.Add("usr_ID", uzytkownikID);
			return GetExtendedTable(parametry, BLOKADY_SPRAWOZDANIA);
		}

		public DataTable PodajBlokadyUzytkownika(Guid uzytkownikID)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("usr_ID", uzytkownikID);
			return GetExtendedTable(parametry, BLOKADY_UZYTKOWNIKA);
		}

		public DataTable PodajBlokady()
		{
			return GetExtendedTable(WSZYSTKIE);
		}

		/// <summary>
		/// A report of the period is locked.
		/// </summary>
		public bool CzyBlokadawOkresie(Guid okresID)
		{
			// The value is bound to the registered command itself, so it stays there until the
			// next call sets it again.
			attachParameterValueToCustomCommand(CZY_BLOKADA_W_OKRESIE, "@oks_ID", okresID);
			// COUNT(*) comes back as an int, which is why the direct unboxing cast works. Any
			// result above zero means at least one report of the period is locked.
			return (int)executeScalar(CZY_BLOKADA_W_OKRESIE) > 0;
		}

		/// <summary>
		/// Puts back a lock as it was before the database was restored.
		/// </summary>
		public void InsertBlokadyPoBackup(Guid id, Guid uzytkownikID, DateTime dataUstawienia, byte blokadaLogowania, object sprawozdanieID, object dokumentID, object zalacznikID, object zalacznikiSum)
		{
			SimpleParameterCollection parametry = new SimpleParameterCollection();
			parametry.Add("blk_ID", id);
			parametry.Add("blk_usr_ID", uzytkownikID);
			parametry.Add("blk_DataUstawienia", dataUstawienia);
			// The byte becomes the bit column: 0 gives false, and any other value, 1 or 2 alike,
			// gives true.
			parametry.Add("blk_BlokadaLogowania", blokadaLogowania != 0);
			parametry.Add("blk_spr_ID", sprawozdanieID);
			parametry.Add("blk_dok_ID", dokumentID);
			parametry.Add("blk_zal_ID", zalacznikID);
			parametry.Add("blk_pl_zalaczniki", zalacznikiSum);
			executeNonQuery(WSTAW, parametry);
		}
	}
}
