using System;
using System.Data;
using System.Linq;
using System.Xml;

using DBWrapper.Uchwaly;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly
{
    /// <summary>
    /// Obiekt domeny reprezentujący rok budżetowy.
    /// </summary>
    public class RokBudzetowy : Element, ISkladnikPaczkiKom
    {
        public static event DomainObjectChangedEventHandler Changed;

        private bool _zaladowanyZXml = false;

        #region Construktory
        ///<remarks>
        ///Inicjalizuje instancję klasy RokBudzetowy
        ///</remarks>
        public RokBudzetowy() : this(Guid.Empty)
        {
        }

        public RokBudzetowy(Guid id)
            : base(id, new DBRokBudzetowy())
        {
        }

        /// <summary>
        /// Loads by year. When no row exists, a detached new row with a new ID is made, and the
        /// year is not written into it.
        /// </summary>
        public RokBudzetowy(int rok)
        {
            dbWrapper = new DBRokBudzetowy();
            PobierzDane(rok);
            if (_sourceDataTable.Rows.Count == 0)
            {
                Row = _sourceDataTable.NewRow();
                ID = Guid.NewGuid();
            }
            else
            {
                Row = _sourceDataTable.Rows[0];
            }
        }
        #endregion Construktory

        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (Changed != null)
                Changed(this, dbargs);
        }

        /// <summary>
        /// Metoda tworząca nowy rok budżetowy. 
        /// </summary>
        /// <remarks>Obiekt jest tworzony na kolejny rok, np. jeżeli w bazie
        /// istnieje rok 2010 to nowy obiekt będzie początkowo miał rok 2011.</remarks>
        /// <returns>Nowo utworzony obiekt RokBudzetowy</returns>
        public static RokBudzetowy StworzNastepnyRok()
        {
            // The next year is one after the last year in the database; the lookup is done when
            // the object is created.
            return new RokBudzetowy(Guid.Empty)
                {
                    Rok = (new DBRokBudzetowy().PodajOstatniRok() + 1)
                };
        }

        /// <summary>
        /// Metoda usuwająca rok budżetowy
        /// </summary>
        /// <param name="id">GUID obiektu rok budżetowy do usunięcia</param>
        /// <returns>Kod zakończenia operacji. 0 - powodzenie operacji, 1 - nie udało się usunąć
        /// ponieważ aktualnie używane jest dla niego w systemie, 2 - nie udało się usunąć ze względu
        /// na błąd SQL</returns>
        public static DBRokBudzetowy.ReturnCode UsunRok(Guid id)
        {
            DBRokBudzetowy.ReturnCode returnCode = (new DBRokBudzetowy())
                .UsunRok(id);
            if (
                returnCode == DBRokBudzetowy.ReturnCode.Ok)
            {
                DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
                args.ID = id;
                args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                // Subscribers are told only on success and get a null sender, since no instance
                // exists in a static call.
                if (Changed != null)
                    Changed(null, args);
            }
            return returnCode;
        }

        public void PobierzDane(int rok)
        {
            _sourceDataTable = ((DBRokBudzetowy) dbWrapper).GetTable(rok);
        }

        public static int Najwiekszy
        {
            get
            {
                using (Model.EF.Entities en = new Model.EF.Entities(Model.EF.Entities.ConnectionString))
                    return Convert.ToInt16(en.LataBudzetowe.Max(lata => lata.Rok));
            }
        }

        /// <summary>
        /// Enkapsulacja pola  uch_RokBudzetowy.Rok
        /// </summary>
        public int Rok
        {
            get
            {
                //jeżeli nie jest to SOLTENOR, czyli SKO to każdorazowo pobieraj
                //najwiekszy dostępny rok (z baz lokalnych)
                if (SubSystemFactory.Concrete.getNazwaDlaPoziomu() != "SOLTENOR BeSTia")
                {
                    // Outside this subsystem name, a detached row returns the last year from the
                    // database instead of the row's value, so the value just set in Rok is not
                    // returned until the row is attached.
                    if (Row.RowState == DataRowState.Detached)
                    {
                        //pobierz najwiekszy dostępny rok - gdy tworzony jest nowy obiekt
                        DBRokBudzetowy dbr = new DBRokBudzetowy();
                        return dbr.PodajOstatniRok();
                    }
                    else
                        return (int)Row[NameFactory.uch_RokBudzetowy.Rok]; //na istniejącym wierszu
                }
                else
                    return (int)Row[NameFactory.uch_RokBudzetowy.Rok]; 
            }
            set
            {
                Row[NameFactory.uch_RokBudzetowy.Rok] = value;
            }
        }

        #region serializacja/deserializacja
        /// <summary>
        /// Zapisuje obiekt rok budżetowy do xml.
        /// </summary>
        /// <param name="xml">writer, do którego mają być zapisane dane</param>
        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                Xml.SerializatorRokBudzetowy.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Wczytuje informacje dotyczące roku budżetowego z dokumentu Xml i zapisuje w bazie danych.
        /// </summary>
        public void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                Model.Uchwaly.Xml.SerializatorRokBudzetowy.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Implementacja metody z interfejsu ISkladnikPaczkiKom.
        /// </summary>
        /// <returns>Nazwa w postaci string.</returns>
        public string PobierzNazwe()
        {
            
            // Reads the row directly rather than through Rok, so the name shows the stored year
            // even on a detached row.
            return "Rok budżetowy" + " " + this.Row[NameFactory.uch_RokBudzetowy.Rok].ToString();
            
        }

        /// <summary>
        /// Implementacja metody z interfejsu ISkladnikPaczkiKom.
        /// </summary>
        /// <returns>NazwKlasy w postaci string.</returns>
        public string PobierzNazweKlasy()
        {
            return this.ToString();
        }

        /// <summary>
        /// Implementacja metody z interfejsu ISkladnikPaczkiKom.
        /// </summary>
        /// <returns>null.</returns>
        public object Przetworz(PrzetworzInfo info)
        {
            // Saves only when no year with this ID exists yet, so processing the same package
            // again does not add a duplicate.
            if (!new DBRokBudzetowy().CzyRokBudzetowyIstniejeGuid(this.ID))
                this.ZapiszDane();

            return null;
        }

        /// <summary>
        /// Implementacja metody z interfejsu ISkladnikPaczkiKom.
        /// </summary>
        /// <returns>Numer wersji.</returns>
        public int PobierzWersje()
        {
            return 10;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            get
            {
                return this._zaladowanyZXml;
            }
            set
            {
                this._zaladowanyZXml = value;
            }
        }

        public bool DostepnyPodglad
        {
            get { return false; }
        }
    }
}
