/*
 * Holds the list of subordinate units as of a chosen date. Setting StanNa reloads the table
 * through DBJednostkaPodlegla and raises DataSourceChanged, and Pozycje wraps whichever table was
 * loaded last in a fresh DataView.
 */
using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;
using DBWrapper.NameFactory;


namespace Model.Administracja
{
    public class ListaJednostekPodleglych : Element
    {
        private static ListaJednostekPodleglych _listaPodleglych;
        private DateTime _stanNa;
        private DBJednostkaPodlegla _dbWrapper;

        /// <summary>
        /// Created on first read and then shared, although the public constructor still allows
        /// separate instances.
        /// </summary>
        public static ListaJednostekPodleglych Instance
        {
            get
            {
                if (_listaPodleglych == null)
                {
                    _listaPodleglych = new ListaJednostekPodleglych();
                }
                return _listaPodleglych;
            }
        }

        public object StanNa
        {
            get
            {
                return _stanNa;
            }
            set
            {
                // A value that is not a DateTime leaves the date unchanged, but the list is still
                // reloaded.
                if (value is DateTime)
                    _stanNa = (DateTime)value;

                OdswiezPozycje();
            }
        }
        public DataView Pozycje
        {
            get
            {
                return new DataView(tabela);
            }
        }

        public event EventHandler DataSourceChanged;
        public void onDataSourceChanged()
        {
            if (DataSourceChanged != null)
                DataSourceChanged(this, EventArgs.Empty);
        }

        DataView tabela_Dv;
        private DataTable tabela = new DataTable();

        /// <summary>
        /// _dbWrapper must be set before StanNa, because the setter reloads the list through it.
        /// </summary>
        public ListaJednostekPodleglych()
        {
            _dbWrapper = new DBJednostkaPodlegla();

            StanNa = DateTime.Now;
            this.tabela_Dv = new DataView(tabela);
        }

        private DataTable PodajListe()
        {
            return _dbWrapper.PodajListe(StanNa);
        }

        public void OdswiezPozycje()
        {
            // The table is replaced rather than refilled, so views taken earlier from Pozycje keep
            // the old rows.
            tabela = PodajListe();
            if (DataSourceChanged != null)
            {
                this.onDataSourceChanged();
            }
        }
    }
}
