/*
 * Lists grouping–paragraph definitions, loaded from the extended table of
 * DBGrupowanieParagrafDefinicja. New and existing definitions are returned as
 * GrupowanieParagrafDefinicja objects, and EnableDeleting switches deletion off. The list listens
 * to the static DomainObjectChanged event from construction until Close.
 */
using System;
using DBWrapper.Administracja;
using DBWrapper;
using Model.Common;
using Velletec.Library.Utils2;

namespace Model.Administracja
{
    public class ListaGrupowanParagrafowDefinicji : Lista
    {
        public ListaGrupowanParagrafowDefinicji()
        {
            // Must run first, because it sets the dbWrapper that the next line reads.
            Inicjuj();
            Tabela = dbWrapper.GetExtendedTable();
        }

        #region Metody prywatne

        private void Inicjuj()
        {
            GrupowanieParagrafDefinicja.DomainObjectChanged += DatabaseChanged;
            dbWrapper = new DBGrupowanieParagrafDefinicja();
        }
        #endregion

        /// <summary>
        /// Wylacza sluchanie zdarzen bazy danych
        /// </summary>
        public override void Close()
        {
            GrupowanieParagrafDefinicja.DomainObjectChanged -= DatabaseChanged;
            base.Close();
        }

        public override Element Dodaj()
        {
            return new GrupowanieParagrafDefinicja(System.Guid.Empty);
        }
        public override void Usun(Guid ID)
        {
            throw new NotImplementedException();
        }

        public override bool EnableDeleting
        {
            get { return false; }
        }


        public override Element Edytuj(Guid ID)
        {
            return new GrupowanieParagrafDefinicja(ID);
        }
    }
}
