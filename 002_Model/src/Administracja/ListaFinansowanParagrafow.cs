/*
 * A list of paragraph financings (FinansowanieParagrafu). A constructor picks the mode: full list,
 * one regulation, one regulation and dictionary type, or a supplied table such as the hierarchy
 * from PodajListeParagrafowHierarchicznie. The stored ids and _pelnaLista decide how
 * DatabaseChanged reloads after each FinansowanieParagrafu change. Dodaj presets the ids that are
 * not empty onto new items. Kopiuj makes a new version of an existing financing.
 */
using System;

using DBWrapper.Administracja;
using Model.Common;
using System.Data;
using Velletec.Library.UserAccess.AclElements;
using Velletec.Library.DbWrapper;

namespace Model.Administracja
{
    public class ListaFinansowanParagrafow:Lista
    {

        private Guid _rozporzadzenieID;
        public Guid RozporzadzenieID
        {
            get { return _rozporzadzenieID; }
            set { _rozporzadzenieID = value; }
        }

        private Guid _typSlownikaID;
        public Guid TypSlownikaID
        {
            get { return _typSlownikaID; }
            set { _typSlownikaID = value; }
        }


        /// <summary>
        /// True only after the parameterless constructor; it sends reloads to GetTable when no
        /// regulation is set.
        /// </summary>
        private bool _pelnaLista;

        private void Inicjuj()
        {
            // Subscribed for the list's lifetime; Close removes it.
            FinansowanieParagrafu.DomainObjectChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBWrapper.Administracja.DBFinansowanieParagrafu();
            
        }

        public override void Close()
        {
            FinansowanieParagrafu.DomainObjectChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
            base.Close();
        }


        public ListaFinansowanParagrafow()
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            _pelnaLista = true;
            // Loads through its own wrapper instance of the same type as dbWrapper.
            Tabela = new DBWrapper.Administracja.DBFinansowanieParagrafu().GetTable();
        }

        public ListaFinansowanParagrafow(Guid rozporzadzenieID)
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            _rozporzadzenieID = rozporzadzenieID;
            // Only the regulation is stored, so reloads use the regulation-only query.
            Tabela = ((DBWrapper.Administracja.DBFinansowanieParagrafu)dbWrapper).PodajListeFinansowanParagrafowDanegoRozporzadzenia(rozporzadzenieID);
        }

        public ListaFinansowanParagrafow(DataTable tabela)
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            // No ids are stored and _pelnaLista stays false, so a reload builds the hierarchy for
            // TypSlownikaID.
            Tabela = tabela;
        }

        /// <summary>
        /// This overload stores both ids, so Dodaj presets them here.
        /// </summary>
        public ListaFinansowanParagrafow(Guid rozporzadzenieID, Guid typSlownikaID)
            : base(ACL.Administracja_KlasyfikacjaSystemowa.Domain)
        {
            Inicjuj();
            _rozporzadzenieID = rozporzadzenieID;
            _typSlownikaID = typSlownikaID;
            // The cast works because Inicjuj has just set dbWrapper to a DBFinansowanieParagrafu.
            Tabela = ((DBWrapper.Administracja.DBFinansowanieParagrafu)dbWrapper).PodajListeFinansowanParagrafowDanegoRozporzadzenia(rozporzadzenieID, typSlownikaID);
        }

        #region IDBService Members

        public override Common.Element Dodaj()
        {
            FinansowanieParagrafu kp = new FinansowanieParagrafu(Guid.Empty);
            // Each id is copied only when it is not Guid.Empty, so a new item keeps its own
            // defaults otherwise.
            if (!_rozporzadzenieID.Equals(Guid.Empty))
                kp.RozporzadzenieID = _rozporzadzenieID;
            if (!_typSlownikaID.Equals(Guid.Empty))
                kp.TypSlownikaID = _typSlownikaID;

            return kp;
        }

        public override void Usun(Guid ID)
        {
            // Always throws; EnableDeleting reports deletion as off.
            throw new NotImplementedException();
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }

        public override Model.Common.Element Edytuj(Guid ID)
        {
            return new FinansowanieParagrafu(ID);
        }

        #endregion

        public static ListaFinansowanParagrafow PodajListeParagrafowHierarchicznie(Guid typ)
        {
            // The initializer sets TypSlownikaID after the table constructor, so later reloads
            // rebuild the hierarchy for this type.
            return new ListaFinansowanParagrafow(new DBFinansowanieParagrafu().PodajParagrafyHierarchicznie(typ)) { TypSlownikaID = typ };
        }

        /// <summary>
        /// Reloads the list the way it was built: by regulation and type, by regulation, in full,
        /// or as the hierarchy by TypSlownikaID.
        /// </summary>
        public override void DatabaseChanged(object sender, DomainObjectChangedEventArgs e)
        {
            DBFinansowanieParagrafu db = new DBFinansowanieParagrafu();
            // Example: a regulation set with an empty type takes the second branch. A list from
            // PodajListeParagrafowHierarchicznie has both ids empty and _pelnaLista false, so it
            // reaches the last branch.
            if (!_rozporzadzenieID.Equals(Guid.Empty) && !_typSlownikaID.Equals(Guid.Empty))
                this.Tabela = db.PodajListeFinansowanParagrafowDanegoRozporzadzenia(_rozporzadzenieID, _typSlownikaID);
            else if (!_rozporzadzenieID.Equals(Guid.Empty))
                this.Tabela = db.PodajListeFinansowanParagrafowDanegoRozporzadzenia(_rozporzadzenieID);
            else if (_pelnaLista)
                this.Tabela = db.GetTable();
            else
                this.Tabela = db.PodajParagrafyHierarchicznie(TypSlownikaID);
        }

        public FinansowanieParagrafu Kopiuj(FinansowanieParagrafu paragraf)
        {
            if (paragraf != null)
            {
                FinansowanieParagrafu fp = new FinansowanieParagrafu(Guid.Empty);
                {
                    fp.Atrybut = paragraf.Atrybut;
                    fp.ConstID = paragraf.ConstID;
                    // The copy's RozporzadzeniaNowszeOd is taken from the source's
                    // DataRozporzadzenia.
                    fp.RozporzadzeniaNowszeOd = paragraf.DataRozporzadzenia;
                    fp.DataOd = DateTime.Today;
                    fp.Symbol = paragraf.Symbol;
                    fp.Tekst = paragraf.Tekst;
                    fp.TypSlownikaID = paragraf.TypSlownikaID;
                    fp.Uwagi = paragraf.Uwagi;
                    fp.WystepujeWTypieJednostki = paragraf.WystepujeWTypieJednostki;
                    fp.WartoscBitowa = paragraf.WartoscBitowa;
                    // Example: copying version 2 gives an unsaved financing of version 3, dated
                    // today, with the same type and bit value.
                    fp.Wersja = paragraf.Wersja + 1;
                }
                return fp;
            }
            // A null source gives a new financing with the list's ids preset, as Dodaj does.
            return (FinansowanieParagrafu)Dodaj();
        }

    }
}
