using System;
using System.Collections;
using System.Data;
using System.Globalization;
using DBWrapper.Administracja;

namespace DBWrapper.CacheManager
{
	/// <summary>
	/// The units the logged user may reach (the session's #dostepneJst, built by DBJednostkaCache
	/// for the domain JednostkaOrganizacyjna), read once and kept for the session.
	/// </summary>
	public class JednostkaCache
	{
		private static JednostkaCache _instance;
		private DataTable _tabelaJednostek;

		private JednostkaCache()
		{
		}

		/// <summary>
		/// Makes the wrapper that builds the session's tables: the installation's own
		/// (SubSystemFactory.MakeDBJednostkaCache, set by the model), else DBJednostkaCache.
		/// </summary>
		public static Func<DBJednostkaCache> Wrapper = () => new DBJednostkaCache();

		public static JednostkaCache Instance
		{
			get
			{
				if (_instance == null)
					_instance = new JednostkaCache();
				return _instance;
			}
		}

		public DataTable TabelaJednostek
		{
			get
			{
				if (_tabelaJednostek == null)
					StworzListe();
				return _tabelaJednostek;
			}
		}

		/// <summary>
		/// Builds the session's tables of reachable units again and reads the list.
		/// </summary>
		public void StworzListe()
		{
			DBJednostkaCache db = Wrapper();
			db.Stworz(Guid.Empty, Rola(), DBWrapper.ACL.JednostkaOrganizacyjna.Domain.Id, Maska());
			_tabelaJednostek = db.getJednostki();
		}

		/// <summary>
		/// Reads the list again after units or rights changed.
		/// </summary>
		public void OdswiezListe()
		{
			if (_tabelaJednostek == null)
			{
				StworzListe();
				return;
			}
			DBJednostkaCache db = Wrapper();
			db.Odswiez(Guid.Empty, Rola(), DBWrapper.ACL.JednostkaOrganizacyjna.Domain.Id, Maska());
			_tabelaJednostek = db.getJednostki();
		}

		/// <summary>
		/// The row of the unit version (jst_ID): from the list, else from the database; null for an unknown id.
		/// </summary>
		public DataRow PodajJednostke(Guid id)
		{
			DataRow row = TabelaJednostek.Rows.Find(id);
			if (row != null)
				return row;
			DataTable table = new DBJednostkaCache().getJednostka(id);
			return table.Rows.Count > 0 ? table.Rows[0] : null;
		}

		/// <summary>
		/// The unit versions valid on the day.
		/// </summary>
		public DataView PodajViewJednostek(DateTime data)
		{
			return PodajViewJednostek(data, null);
		}

		/// <summary>
		/// The unit versions valid on the day, of the given types (dictionary ids or type codes) where given.
		/// </summary>
		public DataView PodajViewJednostek(DateTime data, ArrayList typy)
		{
			string dzien = data.ToString("#MM/dd/yyyy HH:mm:ss#", CultureInfo.InvariantCulture);
			string filtr = NameFactory.ad_Jednostka.DataOd + " <= " + dzien + " AND (" + NameFactory.ad_Jednostka.DataDo + " >= " + dzien
				+ " OR " + NameFactory.ad_Jednostka.DataDo + " IS NULL)";
			if (typy != null && typy.Count > 0)
			{
				string lista = string.Empty;
				foreach (object typ in typy)
				{
					if (typ is Guid)
						lista += (lista.Length > 0 ? " OR " : string.Empty) + NameFactory.ad_Jednostka.Typ_slo_ID + " = '" + typ + "'";
					else if (typ != null)
						lista += (lista.Length > 0 ? " OR " : string.Empty) + "TypJST = '" + typ.ToString().Replace("'", "''") + "'";
				}
				if (lista.Length > 0)
					filtr += " AND (" + lista + ")";
			}
			return new DataView(TabelaJednostek, filtr, null, DataViewRowState.CurrentRows);
		}

		private static Guid Rola()
		{
			var acl = DBWrapper.ACL.Manager.Acl;
			return acl.LoggedUser != null ? acl.LoggedUser.Role.Id : Guid.Empty;
		}

		/// <summary>
		/// The mask of the verb Dostęp of the domain; every verb where it has none.
		/// </summary>
		private static long Maska()
		{
			DataRow verb = DBWrapper.ACL.JednostkaOrganizacyjna.Dostep.Row;
			if (verb == null || !verb.Table.Columns.Contains("vrb_Mask") || verb["vrb_Mask"] == DBNull.Value)
				return -1L;
			return Convert.ToInt64(verb["vrb_Mask"]);
		}
	}
}
