/*
 * Wraps one row of an authorization dictionary, loaded through DBSlownikUpowaznien, as an editable
 * domain object with a date range, a name, a data type and a meta-dictionary reference. Each
 * setter clears the stored error for its own property before it writes the row. WeryfikujDane
 * rebuilds the whole error list. The type and meta-dictionary fields are linked: only the type
 * entry coded "SlownikPozycji" uses a meta-dictionary, so picking any other type clears it, and
 * validation requires one for that type.
 */
using System;
using System.Data;

using DBWrapper;
using DBWrapper.Uchwaly;
using Velletec.Library.DbWrapper;

using Model.Common;
using Model.Administracja;

namespace Model.Uchwaly
{
    public class Upowaznienie : Element
    {
        /// <summary>
        /// Static, so subscribers hear about every instance; OnDatabaseChanged raises it with
        /// EventArgs.Empty in the sender position.
        /// </summary>
        public static event DomainObjectChangedEventHandler Changed;
        private DataView _slownikTypow, _slownikMetaSlownikow;
        /// <summary>
        /// Both lookup views are read once here, after the base constructor, using the
        /// StanSlownikaNaDzien value at that time; this class does not reload them.
        /// </summary>
        public Upowaznienie(Guid id) : base(id, new DBSlownikUpowaznien())
        {
            _slownikTypow = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.typyDanychDoUpowaznien);
            _slownikMetaSlownikow = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajMetaSlownik();
        }

        public object DataOd
        {
            get { return Row[NameFactory.uch_czRegulacyjnaSlownik.DataOd]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataOd");
                Row[NameFactory.uch_czRegulacyjnaSlownik.DataOd] = value;
            }
        }

        public object DataDo
        {
            get { return Row[NameFactory.uch_czRegulacyjnaSlownik.DataDo]; }
            set
            {
                ErrorList.ClearErrorForProperty("DataDo");
                Row[NameFactory.uch_czRegulacyjnaSlownik.DataDo] = value;
            }
        }

        public string Nazwa
        {
            get
            {
                // Null and DBNull both yield an empty string, so the emptiness check in
                // WeryfikujDane also catches an unset name.
                if (Row[NameFactory.uch_czRegulacyjnaSlownik.Nazwa] == null ||
                    Row[NameFactory.uch_czRegulacyjnaSlownik.Nazwa] == DBNull.Value)
                    return "";
                return Utils.ConvertDBNullToStr(Row[NameFactory.uch_czRegulacyjnaSlownik.Nazwa]);
            }
            set
            {
                ErrorList.ClearErrorForProperty("Nazwa");
                Row[NameFactory.uch_czRegulacyjnaSlownik.Nazwa] = value;
            }
        }

        public object Typ
        {
            get { return Row[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("Typ");
                // A null type is stored as DBNull.Value so the row column holds a database null.
                if (value == null)
                {
                    Row[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID] = DBNull.Value;
                }
                else
                {
                    Row[NameFactory.uch_czRegulacyjnaSlownik.Typ_slo_ID] = value;
                }
                // Runs after the new type is written, so MetaSlownikReadOnly already sees it; any
                // type other than the "SlownikPozycji" entry drops the meta-dictionary.
                if (MetaSlownikReadOnly)
                {
                    MetaSlownik = DBNull.Value;
                }
            }
        }

        public object MetaSlownik
        {
            get { return Row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID]; }
            set
            {
                ErrorList.ClearErrorForProperty("MetaSlownik");
                Row[NameFactory.uch_czRegulacyjnaSlownik.mslo_ID] = value;
            }
        }

        public DataView SlownikTypow { get { return _slownikTypow; } }
        public DataView SlownikMetaSlownikow { get { return _slownikMetaSlownikow; } }

        public bool MetaSlownikReadOnly
        {
            get
            {
                // False while Typ is not a Guid, so the meta-dictionary stays editable until a
                // type is chosen.
                return Typ is Guid && (Guid)Typ != SlownikHelper.GetInstance(StanSlownikaNaDzien).
                    PodajPozycjeSlownika(SlownikHelper.Kod.typyDanychDoUpowaznien, "SlownikPozycji").ID;
            }
        }

        private bool _typReadOnly;

        public bool TypReadOnly
        {
            get { return _typReadOnly; }
        }

        #region DomainObject

        /// <summary>
        /// Does nothing when no handler is attached to Changed.
        /// </summary>
        public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
        {
            if (Changed != null)
            {
                Changed(EventArgs.Empty, dbargs);
            }
        }

        public override bool WeryfikujDane()
        {
            // Cleared first so that errors from an earlier run cannot remain after the data has
            // been corrected.
            ErrorList.Clear();

            if (Nazwa == string.Empty)
            {
                ErrorList.Add(new Error("Pole Nazwa nie może być puste", "Nazwa"));
            }
            // The check runs only when both dates are set and DataOd is a DateTime; a DataDo
            // earlier than DataOd reports the error on DataDo.
            if (DataDo != null && DataDo != DBNull.Value && DataOd is DateTime && ((DateTime)DataDo) < ((DateTime)DataOd))
            {
                ErrorList.Add(new Error("Zły zakres dat", "DataDo"));
            }
            // A missing type is reported on Typ. Only the "SlownikPozycji" type additionally needs
            // MetaSlownik to be a Guid.
            if (!(Typ is Guid))
            {
                ErrorList.Add(new Error("Proszę wybrać typ danych", "Typ"));
            }
            else if ((Guid)Typ == SlownikHelper.GetInstance(StanSlownikaNaDzien).
                    PodajPozycjeSlownika(SlownikHelper.Kod.typyDanychDoUpowaznien, "SlownikPozycji").ID 
                    && !(MetaSlownik is Guid))
            {
                ErrorList.Add(new Error("Dla tego typu danych należy wybrać słownik", "MetaSlownik"));
            }
            // Returns true only when no rule above added an error.
            if (ErrorList.Count > 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
