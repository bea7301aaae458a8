/*
 * Grouping definition, either static or dynamic, stored as one row of ad_GrupowanieJstDefinicja. A
 * new grouping starts as static with Atrybut 0. Grupy returns a list class chosen by the type.
 * Deleting removes unit assignments first, then groups, then the row. Every database change
 * refreshes the shared jstSelector groupings before the static DatabaseChanged event is raised.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using DBWrapper.Administracja;
using DBWrapper;

namespace Model.Administracja
{
    public class Grupowanie : Common.Element
    {


        public static event Common.DomainObjectChangedEventHandler DatabaseChanged;

        public string Nazwa
        {
            get
            {
                return this.Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Nazwa].ToString();
            }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Nazwa] = value;
                // Setting the name clears earlier name errors, so the form stops showing them
                // before validation runs again.
                this.ErrorList.ClearErrorForProperty("Nazwa");
            }
        }
        public DataView SlownikTypy
        {
            get
            {
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.typyGrupowan);
            }
        }
        public Object Typ
        {
            get
            {
                return this.Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Typ_slo_ID];
            }
            set
            {
                this.Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Typ_slo_ID] = value;
                this.ErrorList.ClearErrorForProperty("Typ");
            }
        }
        public Int64 Atrybuty
        {
            get
            {
                return (Int64)Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Atrybut];
            }
            set
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Atrybut] = value;
            }
        }

        public DataView SlownikAtrybuty
        {
            get
            {
                return SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.atrybutyGrupowan);
            }
        }
        public Grupowanie(Guid guid): base(guid,new DBGrupowanie())  
        {
            // Guid.Empty marks a new grouping. It gets Atrybut 0 and the "Statyczne" type, so a
            // new grouping counts as static unless the type is changed.
            if (guid == Guid.Empty)
            {
                Row[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Atrybut] = 0;
                Typ = SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyGrupowan, "Statyczne").ID;
            }
        }

        /// <summary>
        /// Grupy tego grupowania: dynamiczne albo statyczne, według jego typu.
        /// </summary>
        public ListaGrup Grupy()
        {
            // Only an exact match with the "Dynamiczne" entry gives a dynamic list. Any other
            // value, including an unset type, gives a static list.
            if (SlownikHelper.GetInstance().PodajPozycjeSlownika(SlownikHelper.Kod.typyGrupowan, "Dynamiczne").ID.Equals(Typ))
                return new ListaGrupDynamiczna(this);
            return new ListaGrupStatyczna(this);
        }

        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            if (Nazwa == String.Empty)
            {
                ErrorList.Add(new Model.Common.Error("Podaj nazwę grupowania", "Nazwa"));
            }
            if (Typ == DBNull.Value)
            {
                ErrorList.Add(new Model.Common.Error("Podaj typ grupowania", "Typ"));
            }
            // Name uniqueness is checked only for a new grouping. It uses an exact, case-sensitive
            // string comparison against every stored name, and stops at the first match. Renaming
            // an existing grouping is not checked here.
            ListaGrupowan l = new ListaGrupowan();
            l.PobierzDane();
            if (this.CzyNowy)
            {
                foreach (DataRow r in l.Tabela.Rows)
                {
                    if (r[DBWrapper.NameFactory.ad_GrupowanieJstDefinicja.Nazwa].ToString() == Nazwa)
                    {
                        ErrorList.Add(new Model.Common.Error("Już istnieje grupownie o nazwie " + Nazwa, "Nazwa"));
                        break;
                    }
                }
            }
            l.Dispose();
            return ErrorList.Count == 0;
        }

        public void Usun()
        {
            // Group-unit assignments go first, then groups, then the grouping row. The event args
            // are filled before Row.Delete, and the event fires only after ZapiszDoBazy has saved
            // the deletion.
            new DBGrupaJednostka().UsunGrupowanie(ID);
            new DBGrupa().UsunGrupowanie(ID);
            Model.Common.DomainObjectChangedEventArgs args = new Model.Common.DomainObjectChangedEventArgs();
            args.Type = Model.Common.DomainObjectChangedEventArgs.ActionType.deleted;
            args.ID = ID;
            args.ModifiedObject = this;
            Row.Delete();
            ZapiszDoBazy();
            OnDatabaseChanged(args);
        }


        public override void OnDatabaseChanged(Common.DomainObjectChangedEventArgs dbargs)
        {
            // The shared selector reloads its groupings before listeners are told, so handlers see
            // the current list.
            jstSelector.GetInstance().OdswiezGrupowania();
            if (DatabaseChanged != null)
            {
                Grupowanie.DatabaseChanged(this, dbargs);
            }
        }
    }
}
