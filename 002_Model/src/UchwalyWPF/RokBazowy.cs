/*
 * Represents one base-year row as a domain element that can also travel inside a communication
 * package. Its XML form is produced and read by SerializatorRokBazowy. The static Changed event is
 * raised in two ways: by OnDatabaseChanged with this instance as sender, and by the static UsunRok
 * with a null sender after a successful delete. Static helpers read the highest stored year and
 * create the next one.
 */
using System;
using System.Data;
using System.Xml;
using DBWrapper;
using DBWrapper.UchwalyWPF;
using Model.Common;
using Model.EF;
using Model.UchwalyWPF.Xml;
using System.Linq;

namespace Model.UchwalyWPF
{
    public class RokBazowy : Element, ISkladnikPaczkiKom
    {
        private bool _zaladowanyZXml;
        /// <summary>
        /// Changed is static, so every subscriber hears about every year. Lists must remove their
        /// handler when they close.
        /// </summary>
        public static event DomainObjectChangedEventHandler Changed;

        public RokBazowy()
            : this(Guid.Empty)
        {
        }


        public RokBazowy(Guid id)
            : base(id, new DBRokBazowy())
        {
        }

        /// <summary>
        /// Loads the row for the given year. If no row exists, a new detached row gets a fresh ID
        /// and this year. Otherwise the first returned row is used.
        /// </summary>
        public RokBazowy(int rok)
        {
            dbWrapper = new DBRokBazowy();

            PobierzDane(rok);
            if (_sourceDataTable.Rows.Count == 0)
            {
                Row = _sourceDataTable.NewRow();
                ID = Guid.NewGuid();
                Row[NameFactory.uch_RokBazowyWPF.Rok] = rok;
            }
            else
                Row = _sourceDataTable.Rows[0];
        }

        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorRokBazowy.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Delegates to SerializatorRokBazowy. The version argument is not passed on.
        /// </summary>
        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                SerializatorRokBazowy.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        public string PobierzNazwe()
        {
            // Builds the label from fixed text, a space and the stored year column value.
            return "Rok bazowy" + " " + Row[NameFactory.uch_RokBazowyWPF.Rok];
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        /// <summary>
        /// The year is saved only when no stored row has this ID, so processing the same package
        /// again adds no duplicate. The method always returns null.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            if (!new DBRokBazowy().CzyRokBazowyIstniejeGuid(ID))
            {
                ZapiszDane();
            }
            return null;
        }

        public bool ZbudowanyZXmlWSkrzynce { get; set; }

        public int PobierzWersje()
        {
            return 10;
        }

        /// <summary>
        /// Forwards the database change to all Changed subscribers, with this instance as sender.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (Changed != null)
                Changed(this, dbargs);
        }

        public void PobierzDane(int rok)
        {
            _sourceDataTable = ((DBRokBazowy)dbWrapper).GetTable(rok);
        }
        
        /// <summary>
        /// Builds an unsaved year one above the highest stored year, for example 8 when the last
        /// stored year is 7.
        /// </summary>
        public static RokBazowy StworzNastepnyRok()
        {
          return new RokBazowy(Guid.Empty)
            {
                Rok = new DBRokBazowy().PodajOstatniRok() + 1
            };
        }

        /// <summary>
        /// Changed is raised only when the wrapper returns Ok, with a null sender and the deleted
        /// action type. Other codes go back to the caller without an event.
        /// </summary>
        public static DBRokBazowy.ReturnCode UsunRok(Guid id)
        {
            DBRokBazowy.ReturnCode result = new DBRokBazowy().UsunRok(id);
            if (result == DBRokBazowy.ReturnCode.Ok)
            {
                DomainObjectChangedEventArgs args = new DomainObjectChangedEventArgs();
                args.ID = id;
                args.Type = DomainObjectChangedEventArgs.ActionType.deleted;
                if (Changed != null)
                    Changed(null, args);
            }
            return result;
        }

        /// <summary>
        /// The Max over a nullable int returns null on an empty set instead of throwing. The result
        /// then passes through Convert.ToInt16, which overflows above 32767.
        /// </summary>
        public static int Najwiekszy
        {
            get
            {
                using (Entities ctx = new Entities(Entities.ConnectionString))
                {
                    var allItems = ctx.LataBazoweWPF;

                    // Without base years, the last year as DBRokBazowy gives it.
                    return Convert.ToInt16(allItems.Max(lata => (int?)lata.Rok) ?? new DBRokBazowy().PodajOstatniRok());
                }
            }
        }

        public int Rok
        {
            get
            {
                // A detached row with no year set has no stored year yet, so the latest stored year
                // is returned instead.
                if (Row.RowState != DataRowState.Detached || !Row.IsNull(NameFactory.uch_RokBazowyWPF.Rok))
                    return (int)Row[NameFactory.uch_RokBazowyWPF.Rok];
                DBRokBazowy dbw = new DBRokBazowy();
                return dbw.PodajOstatniRok();
            }
            set
            {
                // The setter writes the column directly. Nothing is stored until ZapiszDane runs.
                Row[NameFactory.uch_RokBazowyWPF.Rok] = value;
            }
        }


        /// <summary>
        /// Preview is never offered for a base year.
        /// </summary>
        public bool DostepnyPodglad { get { return false; } }    }
}
