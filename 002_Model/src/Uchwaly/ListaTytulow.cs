/*
 * Lists titles of one type given to the constructor. The type goes into the query parameters, and
 * a write-only Rok property narrows the loaded view to titles valid in a given year. Edits and
 * saves of Tytul objects reach the list through the static Tytul.Changed event, which Close
 * unsubscribes.
 */
using System;
using DBWrapper;
using DBWrapper.Uchwaly;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    public partial class ListaTytulow : Common.Lista
    {
        /// <summary>
        /// The type is passed to new Tytul objects. It stays Guid.Empty when the parameterless
        /// constructor is used.
        /// </summary>
        private Guid _typ;

        public ListaTytulow(Guid typ)
            :base()
        {
            _typ = typ;
            // The parameter and the wrapper are set before PobierzDane runs.
            parameters.Add(new SimpleParameter("typ", _typ));
            dbWrapper = new DBTytul();
            PobierzDane();
            Tytul.Changed += new Common.DomainObjectChangedEventHandler(DatabaseChanged);
        }

        /// <summary>
        /// Sets up no wrapper, parameter or subscription.
        /// </summary>
        public ListaTytulow()
        {

        }
        
        public override Common.Element Dodaj()
        {
            return new Tytul(Guid.Empty, _typ);
        }

        public override void Usun(Guid id)
        {
        }

        public override Common.Element Edytuj(Guid ID)
        {
            // The ID argument is ignored; the row selected in the list decides which title is
            // opened.
            return new Tytul((Guid)SelectedRowGuid, _typ);
        }

        public override void Close()
        {
            Tytul.Changed -= new Common.DomainObjectChangedEventHandler(DatabaseChanged);
        }

        public int Rok
        {
            set
            {
                // Setting 2024 builds the filter "RokOd<=2024 AND RokDo>=2024" with the real
                // column names from NameFactory. Only titles whose range covers that year stay
                // visible.
                _sourceDataView.RowFilter = NameFactory.ad_Tytul.RokOd + "<=" + value.ToString() +
                    " AND " + NameFactory.ad_Tytul.RokDo + ">=" + value.ToString();
            }
        }
        

    }
}
