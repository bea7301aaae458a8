/*
 * Lists the pattern definitions of attachment detail, loading its table from
 * DBSzczegolowoscZalacznikowWzor when it is constructed. Through this list an item can only be
 * opened for editing: Edytuj builds a SzczegolowoscZalacznikaWzor by ID, Dodaj returns null, and
 * Usun does nothing.
 */
using System;
using DBWrapper.Uchwaly;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    public class ListaSzczegolowoscZalacznikowWzor : Lista
    {
        private DBSzczegolowoscZalacznikowWzor _dbDef;
        
        public static event DomainObjectChangedEventHandler UsunietoDefinijce;

        public ListaSzczegolowoscZalacznikowWzor()
        {
            NazwaListy = "Lista wzorcowej definicji szczegółowości";
            // One wrapper instance serves both as the base dbWrapper and as the typed field, so
            // PodajListe can be called on it.
            dbWrapper = _dbDef = new DBSzczegolowoscZalacznikowWzor();
            Tabela = _dbDef.PodajListe();
        }

        #region Lista Members

        public override Element Dodaj()
        {
            return null;
        }

        public override void Usun(Guid ID)
        {
            
        }

        public override Element Edytuj(Guid ID)
        {
            SzczegolowoscZalacznikaWzor definicjaCechyJST = new SzczegolowoscZalacznikaWzor(ID);
            return definicjaCechyJST;
        }


        public override void Close()
        {
            base.Close();
        }

        void DefinicjaCechyJST_DomainObjectChanged(object sender, DomainObjectChangedEventArgs e)
        {
        }
        #endregion
    }
}
