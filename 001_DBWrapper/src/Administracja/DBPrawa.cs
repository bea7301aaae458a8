using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Velletec.Library.DbWrapper;
using Velletec.Library.UserAccess.AclElements;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The rights of a role on single objects (AppAccessControlList rows with acl_EntityID): for each
	/// verb what the role sets itself (acl_Permission: 1 allow, 0 deny, NULL unset), what it takes
	/// from its parent roles and what results (dbo.Acl_FPrivilege: 1 allow, 2 deny, 0 nothing).
	/// </summary>
	public class DBPrawa : AbstractMSSQLWrapper
	{
		private const string PRAWA = "prawa";

		public DBPrawa()
		{
			this.useCache = false;
		}

		/// <summary>
		/// The units (current versions) with the role's access to each.
		/// </summary>
		public DataTable GetJednostki(Guid rola)
		{
			return Prawo(rola, DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, "Dostęp", @"SELECT j.jst_ConstID AS _ID, j.jst_ID, j.jst_ConstID, j.jst_Nazwa, j.jst_KodGUS, j.jst_Regon
				FROM ad_Jednostka j
				WHERE NOT EXISTS (SELECT * FROM ad_Jednostka n WHERE n.jst_ConstID = j.jst_ConstID AND n.jst_DataOd > j.jst_DataOd)", "jst_Nazwa");
		}

		/// <summary>
		/// The entries of the status dictionaries with the role's right to give each.
		/// </summary>
		public DataTable GetStatusy(Guid rola)
		{
			return Prawo(rola, DBWrapper.ACL.Status.Nadawanie, "Nadawanie", @"SELECT s.slo_ID AS _ID, s.slo_ID, s.slo_Kod, s.slo_Nazwa, s.slo_Kolejnosc, m.mslo_Nazwa
				FROM ad_Slownik s INNER JOIN ad_MetaSlownik m ON s.slo_mslo_ID = m.mslo_ID
				WHERE m.mslo_SlownikStatusowy = 1", "mslo_Nazwa, slo_Kolejnosc");
		}

		/// <summary>
		/// The report groups, for each verb of the domain its inherited and its own setting.
		/// </summary>
		public DataTable GetGrupyRaportow(Guid rola)
		{
			return Prawa(rola, DBWrapper.ACL.Raporty_GrupaRaportow.Domain, "SELECT rg_ID AS _ID, rg_name AS Nazwa FROM rt_report_group");
		}

		public DataTable GetRaporty(Guid rola)
		{
			return Prawa(rola, DBWrapper.ACL.Raporty_Raport.Domain, "SELECT rp_ID AS _ID, rp_name AS Nazwa FROM rt_report");
		}

		private DataTable Prawo(Guid rola, AclVerb verb, string kolumnaDziedziczona, string obiekty, string kolejnosc)
		{
			SqlCommand cmd = new SqlCommand(@"SELECT o.*,
					(SELECT acl_Permission FROM AppAccessControlList WHERE acl_rol_ID = @rola AND acl_vrb_ID = @vrb AND acl_EntityID = o._ID) AS acl_Permission,
					ISNULL(" + Dziedziczone("@vrb") + ", 0) AS [" + kolumnaDziedziczona + @"],
					CONVERT(bit, CASE dbo.Acl_FPrivilege(@rola, @vrb, o._ID) WHEN 1 THEN 1 ELSE 0 END) AS acl_Result
				FROM (" + obiekty + ") o ORDER BY " + kolejnosc);
			cmd.Parameters.Add("@rola", SqlDbType.UniqueIdentifier).Value = rola;
			cmd.Parameters.Add("@vrb", SqlDbType.UniqueIdentifier).Value = verb.Id;
			this.setExtendedSelectCommand(PRAWA, cmd, null);
			return this.GetExtendedTable(PRAWA);
		}

		/// <summary>
		/// The columns AbstractPrawa reads: the object (_ID, Nazwa), then one column a verb (named
		/// as the verb) with what the parents give, then one a verb with the role's own setting.
		/// </summary>
		private DataTable Prawa(Guid rola, AclDomain domena, string obiekty)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Add("@rola", SqlDbType.UniqueIdentifier).Value = rola;
			StringBuilder dziedziczone = new StringBuilder(), wlasne = new StringBuilder();
			int i = 0;
			foreach (AclVerb verb in domena.Verbs)
			{
				string v = "@vrb" + i++;
				cmd.Parameters.Add(v, SqlDbType.UniqueIdentifier).Value = verb.Id;
				dziedziczone.Append(", ").Append(Dziedziczone(v)).Append(" AS [").Append(verb.Name.Replace("]", "]]")).Append(']');
				wlasne.Append(", (SELECT acl_Permission FROM AppAccessControlList WHERE acl_rol_ID = @rola AND acl_vrb_ID = ").Append(v)
					.Append(" AND acl_EntityID = o._ID) AS [").Append(verb.Name.Replace("]", "]]")).Append(" ustawione]");
			}
			cmd.CommandText = "SELECT o.*" + dziedziczone + wlasne + " FROM (" + obiekty + ") o ORDER BY o.Nazwa";
			this.setExtendedSelectCommand(PRAWA, cmd, null);
			return this.GetExtendedTable(PRAWA);
		}

		/// <summary>
		/// What the parent roles give for the verb on the object: 1, 0 for a deny, NULL for nothing.
		/// </summary>
		private static string Dziedziczone(string verb)
		{
			return "CONVERT(bit, CASE (SELECT MAX(dbo.Acl_FPrivilege(t.rotr_Parent_rol_ID, " + verb + @", o._ID)) FROM AppRoleTree2 t WHERE t.rotr_Child_rol_ID = @rola)
				WHEN 1 THEN 1 WHEN 2 THEN 0 END)";
		}
	}
}
