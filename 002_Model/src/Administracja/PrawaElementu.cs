/*
 * Holds editable permission tables for the access-control layer and writes the edits back to
 * roles. PrawaElementu lists each non-system role against one document, with three columns for
 * each verb of a domain: the inherited privilege, the explicit grant or revoke, and the effective
 * privilege derived from those two. PrawaJednostki and PrawaStatusy show one role's privilege for
 * each organisational unit or status, and their RowChanged handlers recompute a Result column as
 * the user edits IsSet. Each ZapiszDane reads only changed rows from GetChanges and calls
 * SetInheritedPrivilege only where the role's stored privilege differs from the edited value.
 */
using System;
using System.Data;
using Model.Common;
using Velletec.Library.UserAccess;
using Velletec.Library.UserAccess.AclElements;

namespace Model.Administracja
{

	public class PrawaElementu : Model.Common.Element
	{
		/// <summary>
		/// Domain whose verbs define the column triples; the constructor and ZapiszDane also
		/// compare it with the organisational-unit domain.
		/// </summary>
		AclDomain domena;
		/// <summary>
		/// Identifier of the document whose privileges are read and saved.
		/// </summary>
		Guid docID;
		DataTable dataTable;
		int visibleMask;
		string desc;

		public DataTable Tabela
		{
			get { return dataTable; }
		}

		public int VisibleMask
		{
			get { return visibleMask; }
		}

		public string Description
		{
			get
			{
				return desc;
			}
		}

		public PrawaElementu(Velletec.Library.UserAccess.AclElements.AclDomain domena, Guid docID, string desc, int visibleMask)
		{
			this.domena = domena;
			this.docID = docID;
			this.visibleMask = visibleMask;
			this.desc = desc;
					
			// Columns are named after the verb, so a verb X gets "X dziedziczone", "X
			// nadaj/odbierz" and "X prawa", giving 2 + 3 × verb count columns; updateRow and
			// ZapiszDane rebuild the same names to address them.
			dataTable = new DataTable();
			dataTable.Columns.Add("Typ", typeof(string));
			dataTable.Columns.Add("Nazwa", typeof(string));
			foreach (AclVerb verb in domena.Verbs)
			{
				dataTable.Columns.Add(verb.Name + " dziedziczone", typeof(AclPrivilege));
				dataTable.Columns.Add(verb.Name + " nadaj/odbierz", typeof(AclPrivilege));
				dataTable.Columns.Add(verb.Name + " prawa", typeof(AclPrivilege));
			}
			foreach (AclRole role in DBWrapper.ACL.Manager.Acl.Roles)
			{
				// System roles get no row, so they can't be edited or saved from this table.
				if (role.IsSystem) continue;
				DataRow dataRow = dataTable.NewRow();
				dataRow["Typ"] = role.IsUserRole() ? "Użytkownik" : "Rola";
				dataRow["Nazwa"] = role.Name;
				foreach (AclVerb verb in domena.Verbs)
				{
					dataRow[verb.Name + " dziedziczone"] = DBWrapper.ACL.Manager.GetInheritedPrivilege(role, verb, docID);
					dataRow[verb.Name + " nadaj/odbierz"] = role.GetInheritedPrivilege(verb, docID);
				}
				// The effective column is filled explicitly before the row is added, because the
				// RowChanged handler is not attached yet.
				updateRow(dataRow);
				dataTable.Rows.Add(dataRow);
			}
			// Accepting here marks the newly built rows as unchanged, so GetChanges in ZapiszDane
			// returns only rows edited afterwards, or null if there are none.
			dataTable.AcceptChanges();
			
			dataTable.RowChanged += new DataRowChangeEventHandler(dataTable_RowChanged);

			// For the organisational-unit domain, rights to this screen are checked against the
			// unit administration domain.
			if (domena == DBWrapper.ACL.JednostkaOrganizacyjna.Domain)
			{
				PrawaDomain = DBWrapper.ACL.Administracja_Jednostka.Domain;
			}

			WymusZapytanieOZapis = true;
		}

		public override bool ZapiszDane()
		{
			if (dataTable.GetChanges() == null)
			{
				return true;
			}
			// Rows are matched back to roles through the Nazwa column, so role names must be
			// unique in the role collection.
			foreach (DataRow dataRow in dataTable.GetChanges().Rows)
			{
				foreach (AclVerb verb in domena.Verbs)
				{
					// Only the nadaj/odbierz column is persisted; the dziedziczone and prawa
					// columns are for display only.
					if (DBWrapper.ACL.Manager.Acl.Roles[dataRow["Nazwa"].ToString()].GetInheritedPrivilege(verb, docID) != (AclPrivilege)dataRow[verb.Name + " nadaj/odbierz"])
					{
						DBWrapper.ACL.Manager.Acl.Roles[dataRow["Nazwa"].ToString()].SetInheritedPrivilege(verb, (AclPrivilege)dataRow[verb.Name + " nadaj/odbierz"], docID);
					}
				}
			}
			if (domena == DBWrapper.ACL.JednostkaOrganizacyjna.Domain)
			{
				// Unit access decides which units the selector offers, so the selector reloads its
				// list after a save.
				jstSelector.GetInstance().OdswiezListe();
			}
			return true;
		}
		/// <summary>
		/// Effective privilege: Inherit in the explicit column falls through to the inherited one.
		/// For example, inherited Allow with explicit Inherit gives Allow, while an explicit Deny
		/// gives Deny whatever is inherited.
		/// </summary>
		private void updateRow(DataRow dataRow)
		{
			foreach (AclVerb verb in domena.Verbs)
			{
				if ((AclPrivilege)dataRow[verb.Name + " nadaj/odbierz"] == AclPrivilege.Inherit)
				{ 
					dataRow[verb.Name + " prawa"] = (AclPrivilege)dataRow[verb.Name + " dziedziczone"];
				}
				else
				{
					dataRow[verb.Name + " prawa"] = (AclPrivilege)dataRow[verb.Name + " nadaj/odbierz"];
				}
			}
		}

		private void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// Writing the prawa column raises RowChanged again, so the handler is detached around
			// updateRow to stop the recursion.
			dataTable.RowChanged -= new DataRowChangeEventHandler(dataTable_RowChanged);
			updateRow(e.Row);
			dataTable.RowChanged += new DataRowChangeEventHandler(dataTable_RowChanged);
		}		
	}
	
	public class PrawaJednostki : Model.Common.Element
	{
		AclRole rola;
		DataTable jednostki;
		
		public string NazwaOnTab
		{
			get
			{
				return rola.Name;
			}
		}

		public DataTable Jednostki
		{
			get
			{
				return jednostki;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return rola.IsSystem;
			}
		}

		public PrawaJednostki(Guid guid)
		{
			rola = DBWrapper.ACL.Manager.Acl.Roles[guid];
			jednostki = Prawa.RozszerzTabelePraw(
				new DBWrapper.Administracja.DBPrawa().GetJednostki(guid));
			// The handler derives Result whenever a row changes; its own write to Result raises
			// RowChanged once more, and that nested call stops because Result already matches.
			jednostki.RowChanged += new DataRowChangeEventHandler(jednostki_RowChanged);
			// Level 0 roles are checked against role administration rights and level 1 roles
			// against user administration rights; any other level leaves PrawaDomain unchanged.
			if (rola.Level == 0)
				PrawaDomain = DBWrapper.ACL.Administracja_Rola.Domain;
			if (rola.Level == 1)
				PrawaDomain = DBWrapper.ACL.Administracja_Uzytkownik.Domain;

			WymusZapytanieOZapis = true;
		}

		public override bool ZapiszDane()
		{
			DataTable zmiany = jednostki.GetChanges();
			if (zmiany == null)
			{
				return true;
			}
            
            //Zmiana - paski postępu
            int rekordyPodzielone = 100;
            // Progress is reported in at most 100 steps. With 250 changed rows the step count is
            // 100 and idx is 250 / 100 = 2, so a tick fires on rows 0, 2, 4 and so on; with 40
            // rows idx is 1 and every row ticks.
            if (zmiany.Rows.Count < rekordyPodzielone)
                rekordyPodzielone = zmiany.Rows.Count;
            int idx;
            if (rekordyPodzielone > 0)          //Aby nie wywalić wyjątku przy dzieleniu przez 0
                idx = zmiany.Rows.Count / rekordyPodzielone;
            else
                idx = 1;
            Model.Common.AbstractDomainClass.onProgressStart("Zmiana uprawnień", rekordyPodzielone,true);
            int licznik = 0;

			
			foreach (DataRow dataRow in jednostki.GetChanges().Rows)
			{
				// A unit is identified by its constant ID column, and the privilege compared is
				// unit access (Dostep).
				if (rola.GetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, (Guid)dataRow[DBWrapper.NameFactory.ad_Jednostka.ConstID]) != (AclPrivilege)dataRow["IsSet"])
				{
					rola.SetInheritedPrivilege(DBWrapper.ACL.JednostkaOrganizacyjna.Dostep, (AclPrivilege)dataRow["IsSet"], (Guid)dataRow[DBWrapper.NameFactory.ad_Jednostka.ConstID]);
				}
                
                //Zmiana - paski postępu
                if (licznik++ % idx == 0)
                    Model.Common.AbstractDomainClass.onProgressChanged();
			}

            //Zmiana - paski postępu
            Model.Common.AbstractDomainClass.onProgressStop();

			EventLog.Instance.LogEvent(
				"Zmieniono uprawnienia do jednostek dla: '" + rola.Name + "'",
				EventDomain.Administracja,
				EventType.Normal);

			// Zmiana uprawnień do jednostek włącza/wyłącza konkretne jednostki z listy wyboru 
			// w komponencie jstSelector.

			jstSelector.GetInstance().OdswiezListe();
			return true;
		}
		private void jednostki_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			// An IsSet of Inherit is resolved from the boolean Dostęp column: true gives Allow and
			// false gives Deny. A null value throws, because no effective right can be determined.
			AclPrivilege jo_ap = (AclPrivilege)e.Row["IsSet"];
			if (jo_ap == AclPrivilege.Inherit)
			{
				if (e.Row["Dostęp"] == DBNull.Value)
					throw new Exception("Nie można wyznaczyć uprawnień");
				if (Convert.ToBoolean(e.Row["Dostęp"]))
					jo_ap = AclPrivilege.Allow;
				else
					jo_ap = AclPrivilege.Deny;
			}
			// Result is written only when it differs, so the nested RowChanged raised by this
			// write makes no further write.
			if ((AclPrivilege)e.Row["Result"] != jo_ap)
			{
				e.Row["Result"] = jo_ap;
			}
		}
	}

	public class PrawaStatusy : Model.Common.Element
	{
		AclRole rola;
		DataTable statusy;
		
		public string NazwaOnTab
		{
			get
			{
				return rola.Name;
			}
		}

		public DataTable Statusy
		{
			get
			{
				return statusy;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return rola.IsSystem;
			}
		}

		public PrawaStatusy(Guid guid)
		{
			rola = DBWrapper.ACL.Manager.Acl.Roles[guid];
			statusy = Prawa.RozszerzTabelePraw(
				new DBWrapper.Administracja.DBPrawa().GetStatusy(guid));
			statusy.RowChanged += new DataRowChangeEventHandler(statusy_RowChanged);
			if (rola.Level == 0)
				PrawaDomain = DBWrapper.ACL.Administracja_Rola.Domain;
			if (rola.Level == 1)
				PrawaDomain = DBWrapper.ACL.Administracja_Uzytkownik.Domain;

            WymusZapytanieOZapis = true;
		}
		public override bool ZapiszDane()
		{
			if (statusy.GetChanges() == null)
			{
				return true;
			}
			// The maximum is one more than the number of changed rows, which leaves room for the
			// final tick after the loop.
			Model.Common.AbstractDomainClass.onProgressStart("Zmiana uprawnień", (statusy.GetChanges().Rows.Count + 1), true);

			foreach (DataRow dataRow in statusy.GetChanges().Rows)
			{
				// Each row reports its dictionary name to the progress display before its
				// privilege is compared and saved.
				Model.Common.AbstractDomainClass.onProgressChanged(dataRow[DBWrapper.NameFactory.ad_Slownik.Nazwa].ToString());
				if (rola.GetInheritedPrivilege(DBWrapper.ACL.Status.Nadawanie, (Guid)dataRow[DBWrapper.NameFactory.ad_Slownik.ID]) != (AclPrivilege)dataRow["IsSet"])
				{
					rola.SetInheritedPrivilege(DBWrapper.ACL.Status.Nadawanie, (AclPrivilege)dataRow["IsSet"], (Guid)dataRow[DBWrapper.NameFactory.ad_Slownik.ID]);
				}
			}

			Model.Common.AbstractDomainClass.onProgressChanged();
			Model.Common.AbstractDomainClass.onProgressStop();

			EventLog.Instance.LogEvent(
				"Zmieniono uprawnienia do statusów dla: '" + rola.Name + "'",
				EventDomain.Administracja,
				EventType.Normal);

            // If the logged-in user belongs to the edited role, a warning says the changes take
            // effect only after the application is restarted.
            if (DBWrapper.ACL.Manager.Acl.LoggedUser.IsMemberOfRole(rola))
                onDomainDialog("Zmiany będą dostępne po ponownym uruchomieniu aplikacji.", Model.Common.DomainDialog.MessageType.warning);
                
            return true;
		}

		private void statusy_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			AclPrivilege status = (AclPrivilege)e.Row["IsSet"];
			// An Inherit status is resolved the same way as for units, but from the Nadawanie
			// column, which holds the right to assign the status.
			if (status == AclPrivilege.Inherit)
			{
				if (e.Row["Nadawanie"] == DBNull.Value)
					throw new Exception("Nie można wyznaczyć uprawnień");
				if (Convert.ToBoolean(e.Row["Nadawanie"]))
					status = AclPrivilege.Allow;
				else
					status = AclPrivilege.Deny;
			}
			if ((AclPrivilege)e.Row["Result"] != status)
			{
				e.Row["Result"] = status;
			}
		}
	}
}
