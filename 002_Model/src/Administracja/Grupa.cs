/*
 * Grupa wraps a row of the group table through DBGrupa. Validation requires a non-empty name that
 * is unique among the groups of the grouping stored in gjd_ID, loaded with ListaGrup. Deletion
 * saves the deleted row, refreshes the groupings in jstSelector and then raises the static
 * DatabaseChanged event. GrupaDynamiczna only adds the Warunek column.
 */
using System.Data;
using Model.Common;
using Velletec.Library.Utils2;

namespace Model.Administracja
{
	public class Grupa:Element
	{
		public string Nazwa
		{
			get { return Row[DBWrapper.NameFactory.ad_Grupa.Nazwa].ToString(); }
			set
			{
				Row[DBWrapper.NameFactory.ad_Grupa.Nazwa] = value;
				ErrorList.ClearErrorForProperty("Nazwa");
			}
		}

		/// <summary>
		/// The property can only be written. WeryfikujDane parses gjd_ID into a Guid, so this value
		/// must be set before validation.
		/// </summary>
		public System.Guid Grupowanie
		{
			set	{Row[DBWrapper.NameFactory.ad_Grupa.gjd_ID] = value;}
		}

		public static event DomainObjectChangedEventHandler DatabaseChanged;

		public Grupa(System.Guid guid) : base(guid, new DBWrapper.Administracja.DBGrupa()) { }

		public override bool WeryfikujDane()
		{
			ErrorList.Clear();
			if (Nazwa == string.Empty)
			{
				ErrorList.Add(new Error("Podaj nazwę grupy", "Nazwa"));
			}
			
			ListaGrup lg = new ListaGrup(new Grupowanie(new System.Guid(Row[DBWrapper.NameFactory.ad_Grupa.gjd_ID].ToString())));
			lg.PobierzDane();
			// The group's own row is skipped, so a saved group keeps its name.
			foreach (DataRow row in lg.Tabela.Rows)
			{
				if (row[DBWrapper.NameFactory.ad_Grupa.Nazwa].ToString() == Nazwa && !ID.Equals(row[DBWrapper.NameFactory.ad_Grupa.ID]))
				{
					ErrorList.Add(new Error("Już istnieje grupa o nazwie " + Nazwa, "Nazwa"));
					break;
				}
			}
			lg.Dispose();

			return ErrorList.Count == 0;
		}

		public virtual void Usun()
		{
			// The arguments are filled before Row.Delete, because the row's values cannot be read
			// once it is marked deleted.
			var args = new DomainObjectChangedEventArgs();
			args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
			args.ID = ID;
			args.ModifiedObject = this;
			Row.Delete();
			ZapiszDoBazy();
			OnDatabaseChanged(args);
		}

		public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
		{
			jstSelector.GetInstance().OdswiezGrupowania();
			if (DatabaseChanged != null) DatabaseChanged(this, dbargs);
		}
	}

	public class GrupaDynamiczna:Grupa
	{
		public string Warunek
		{
			get { return Row[DBWrapper.NameFactory.ad_Grupa.Warunek].ToString(); }
			set { Row[DBWrapper.NameFactory.ad_Grupa.Warunek] = value; }
		}

		public GrupaDynamiczna(System.Guid ID)
			: base(ID)
		{
		}
	}
}
