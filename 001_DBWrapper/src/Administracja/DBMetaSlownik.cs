/*
 * Reads the dictionary definitions. Unless its commands are cached, the constructor registers the
 * whole-table select and two filtered queries keyed on the ID column, and the Podaj methods run
 * those queries by name. The transaction methods pass straight to the base wrapper's begin, commit
 * and rollback. A caller brackets its saves with RozpocznijTranzakcje and then either
 * ZatwierdzTranzakcje or AnulujTranzakcje.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velletec.Library.DbWrapper;

namespace DBWrapper.Administracja
{
	/// <summary>
	/// The dictionaries (ad_MetaSlownik); a NULL identifier selects them all, and changed rows are
	/// saved by the commands the library builds from the table.
	/// </summary>
	public class DBMetaSlownik : AbstractMSSQLWrapper
	{
		public DBMetaSlownik()
		{
			if (!isInCache())
			{
				this.selectCommand = this.createSelectCommand("ad_MetaSlownik");
				this.setExtendedSelectCommand("defaultExtendedAdapter", this.selectCommand);

				SqlCommand cmd = new SqlCommand("SELECT * FROM ad_MetaSlownik WHERE mslo_TypSlownika_slo_ID = @typ ORDER BY mslo_Nazwa");
				cmd.Parameters.Add("@typ", SqlDbType.UniqueIdentifier);
				this.setExtendedSelectCommand("DanegoTypu", cmd, NameFactory.ad_MetaSlownik.ID);

				this.setExtendedSelectCommand("JakoAtrybutowe", new SqlCommand("SELECT * FROM ad_MetaSlownik WHERE mslo_DostepnyJakoAtrybutowy = 1 ORDER BY mslo_Nazwa"), NameFactory.ad_MetaSlownik.ID);
			}
		}

		public DataTable PodajMetaSlownikiDanegoTypu(Guid typSlownika)
		{
			SimpleParameterCollection pc = new SimpleParameterCollection();
			// The name "typ" is written without the @ and matches the @typ parameter of the
			// DanegoTypu command.
			pc.Add("typ", typSlownika);
			return this.GetExtendedTable(pc, "DanegoTypu");
		}

		public DataTable PodajMetaSlownikiDostepneJakoAtrybutowe()
		{
			return this.GetExtendedTable("JakoAtrybutowe");
		}

		public void RozpocznijTranzakcje()
		{
			this.beginTransaction();
		}

		public void ZatwierdzTranzakcje()
		{
			this.commitTransaction();
		}

		public void AnulujTranzakcje()
		{
			this.rollbackTransaction();
		}
	}
}
