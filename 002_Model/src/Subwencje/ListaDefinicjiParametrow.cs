/*
 * Holds a list of parameter definitions, the ParametrDefinicja element it opens, and a list of one
 * parameter's values for one year. The definition list reloads when any ParametrDefinicja raises
 * its static DatabaseChanged event, and Close detaches it. ListaParametrow reads all value rows
 * and filters them in memory by year and parameter.
 */
using System;
using System.Data;
using Model.Common;

namespace Model.Subwencje
{
    /// <summary>
    /// Definicje parametrów subwencji (sub_ParametrDefinicja).
    /// </summary>
    public class ListaDefinicjiParametrow : Lista
    {
        public ListaDefinicjiParametrow()
        {
            dbWrapper = new DBWrapper.Subwencje.DBParametr();
            NazwaListy = "Parametry";
            Title = "Parametry";
            // Static subscription; Close removes it.
            ParametrDefinicja.DatabaseChanged += DatabaseChanged;
            PobierzDane();
        }

        /// <summary>
        /// The parameterless constructor runs first, so the data are already loaded when
        /// RodzajListy is set.
        /// </summary>
        public ListaDefinicjiParametrow(RodzajListy rodzajListy)
            : this()
        {
            RodzajListy = rodzajListy;
        }

        public override Element Dodaj()
        {
            return new ParametrDefinicja(Guid.Empty);
        }

        /// <summary>
        /// Loads the definition, marks its row deleted, writes that single row and reloads the
        /// list.
        /// </summary>
        public override void Usun(Guid ID)
        {
            ParametrDefinicja parametr = new ParametrDefinicja(ID);
            parametr.Row.Delete();
            dbWrapper.UpdateRow(parametr.Row);
            OdswiezDane();
        }

        public override Element Edytuj(Guid ID)
        {
            return new ParametrDefinicja(ID);
        }

        public override void Close()
        {
            ParametrDefinicja.DatabaseChanged -= DatabaseChanged;
        }
    }

    /// <summary>
    /// Definicja parametru subwencji: nazwa (używana w kodzie algorytmów), opis i typ (grupa).
    /// </summary>
    public class ParametrDefinicja : Element
    {
        /// <summary>
        /// The event is static, so one subscription hears changes to every definition, not just to
        /// one instance.
        /// </summary>
        public static event DomainObjectChangedEventHandler DatabaseChanged;

        public ParametrDefinicja(Guid sprm_ID)
            : base(sprm_ID, new DBWrapper.Subwencje.DBParametr())
        {
        }

        public string Nazwa
        {
            get { return Utils.ConvertDBNullToStr(Row["sprm_Nazwa"]); }
            set { Row["sprm_Nazwa"] = value; }
        }

        public string Opis
        {
            get { return Utils.ConvertDBNullToStr(Row["sprm_Opis"]); }
            set { Row["sprm_Opis"] = value; }
        }

        /// <summary>
        /// Typ (grupa) parametru: pozycja słownika.
        /// </summary>
        public object TypParametru
        {
            get { return Row["sprm_Grupa_slo_ID"]; }
            // Null is stored as DBNull, which clears the dictionary link.
            set { Row["sprm_Grupa_slo_ID"] = value ?? DBNull.Value; }
        }

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (DatabaseChanged != null)
                DatabaseChanged(this, dbargs);
        }
    }

    /// <summary>
    /// Wartości jednego parametru w roku (sub_ParametrWartosc) dla wszystkich jednostek.
    /// </summary>
    public class ListaParametrow : Lista
    {
        private readonly object _rokID;
        private readonly object _typParametru;
        private readonly object _parametrID;

        /// <summary>
        /// The fields are set before PobierzDane, so the overridden loader sees the year and the
        /// parameter.
        /// </summary>
        public ListaParametrow(object rokID, object typParametru, object parametrID)
        {
            _rokID = rokID;
            _typParametru = typParametru;
            _parametrID = parametrID;
            dbWrapper = new DBWrapper.Subwencje.DBParametrWartosc();
            NazwaListy = "Wartości parametru";
            PobierzDane();
        }

        public override void PobierzDane()
        {
            DataTable wartosci = dbWrapper.GetExtendedTable(_parameters);
            // The loop walks backwards, so removing a row does not shift rows that are still to be
            // checked.
            for (int i = wartosci.Rows.Count - 1; i >= 0; i--)
            {
                DataRow wiersz = wartosci.Rows[i];
                if (!Rowne(wiersz["pwa_rok_ID"], _rokID) || !Rowne(wiersz["pwa_sprm_ID"], _parametrID))
                    wartosci.Rows.Remove(wiersz);
            }
            // Commits the table, so later UpdateTable calls send only edits made after loading.
            wartosci.AcceptChanges();
            Tabela = wartosci;
        }

        /// <summary>
        /// Compares text forms, so a Guid and its string form are equal. A null on either side
        /// never matches.
        /// </summary>
        private static bool Rowne(object a, object b)
        {
            return a != null && b != null && a.ToString() == b.ToString();
        }

        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid ID)
        {
            // Find looks the row up by primary key. An unknown ID leaves the table unchanged.
            DataRow wiersz = Tabela.Rows.Find(ID);
            if (wiersz == null)
                return;
            // Delete only marks the row; UpdateTable then sends the deletion to the database.
            wiersz.Delete();
            dbWrapper.UpdateTable(Tabela);
        }

        public override Element Edytuj(Guid ID)
        {
            return null;
        }
    }
}
