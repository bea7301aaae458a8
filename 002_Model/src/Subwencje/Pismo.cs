/*
 * Models a subwencja letter row and a filtered list of letters. ListaPism passes four filter
 * values to the DBPismo query, with DBNull for any that is left open. It reloads when any Pismo
 * raises the static DatabaseChanged event and presets new letters with the list's year and type.
 */
using System;
using Model.Common;

namespace Model.Subwencje
{
    /// <summary>
    /// Pismo (decyzja) w sprawie subwencji (sub_Pismo): numer, rok, rodzaj i data wygenerowania.
    /// </summary>
    public class Pismo : Element
    {
        /// <summary>
        /// Rodzaje pism (psm_Typ).
        /// </summary>
        public const int PrzyznanieRezerwy = 1;
        public const int Inna = 2;

        public Pismo(Guid psm_ID)
            : base(psm_ID, new DBWrapper.Subwencje.DBPismo())
        {
        }

        /// <summary>
        /// The event is static: every letter instance raises the same event, which ListaPism
        /// subscribes to.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }

        public string Numer
        {
            get { return Utils.ConvertDBNullToStr(Row[DBWrapper.NameFactory.sub_Pismo.Numer]); }
            set { Row[DBWrapper.NameFactory.sub_Pismo.Numer] = value; }
        }

        public object Rok_ID
        {
            get { return Row[DBWrapper.NameFactory.sub_Pismo.rok_ID]; }
            // Null is stored as DBNull, so the row never holds a CLR null.
            set { Row[DBWrapper.NameFactory.sub_Pismo.rok_ID] = value ?? DBNull.Value; }
        }

        public object Typ
        {
            get { return Row[DBWrapper.NameFactory.sub_Pismo.Typ]; }
            set { Row[DBWrapper.NameFactory.sub_Pismo.Typ] = value ?? DBNull.Value; }
        }

        /// <summary>
        /// Data wygenerowania pisma, DBNull gdy go nie wygenerowano.
        /// </summary>
        public object DataWygenerowania
        {
            get { return Row[DBWrapper.NameFactory.sub_Pismo.DataWygenerowania]; }
            set { Row[DBWrapper.NameFactory.sub_Pismo.DataWygenerowania] = value ?? DBNull.Value; }
        }
    }

    /// <summary>
    /// Pisma roku do wyboru; DBNull w parametrze nie zawęża listy.
    /// </summary>
    public class ListaPism : Lista
    {
        /// <summary>
        /// Passes DBNull, leaving the attachment template and the type unfiltered.
        /// </summary>
        public ListaPism(object tmp_ID, object rok_ID)
            : this(tmp_ID, rok_ID, DBNull.Value, DBNull.Value)
        {
        }

        public ListaPism(object tmp_ID, object rok_ID, object zalacznik_tmp_ID, object typ)
        {
            dbWrapper = new DBWrapper.Subwencje.DBPismo();
            NazwaListy = "Pisma";
            Title = "Pisma";
            _parameters = new Velletec.Library.DbWrapper.SimpleParameterCollection();
            // Null arguments become DBNull, so the query always receives all four parameters.
            _parameters.Add("tmp_ID", tmp_ID ?? DBNull.Value);
            _parameters.Add("rok_ID", rok_ID ?? DBNull.Value);
            _parameters.Add("Zalacznik_tmp_ID", zalacznik_tmp_ID ?? DBNull.Value);
            _parameters.Add("Typ", typ ?? DBNull.Value);
            // Detached in Close. A list that is not closed keeps receiving events.
            Pismo.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        /// <summary>
        /// Nowe pismo roku i rodzaju listy.
        /// </summary>
        public override Element Dodaj()
        {
            // The new letter copies the list's year and type filters. When the type filter is
            // DBNull, the new letter has no type.
            Pismo pismo = new Pismo(Guid.Empty);
            pismo.Rok_ID = _parameters["rok_ID"].Value;
            pismo.Typ = _parameters["Typ"].Value;
            return pismo;
        }

        public override void Close()
        {
            Pismo.DatabaseChanged -= DatabaseChanged;
        }

        /// <summary>
        /// Loads the letter, marks its row deleted, saves that row and reloads the list.
        /// </summary>
        public override void Usun(Guid ID)
        {
            Pismo pismo = new Pismo(ID);
            pismo.Row.Delete();
            dbWrapper.UpdateRow(pismo.Row);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new Pismo(ID);
        }
    }
}
