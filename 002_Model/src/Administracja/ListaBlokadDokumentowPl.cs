using System;
using System.Data;
using Model.Common;
using DBWrapper.Administracja;

namespace Model.Administracja
{
    /// <summary>
    /// Blokady dokumentów planistycznych i ich załączników (wiersze ad_Blokada z dokumentem).
    /// </summary>
    public class ListaBlokadDokumentowPl : Lista
    {
        public ListaBlokadDokumentowPl()
            : base(null, ACL.Administracja_Blokada.Czytanie, null, ACL.Administracja_Blokada.Usuwanie)
        {
            BlokadaDokumentu.BlokadaChanged += new DomainObjectChangedEventHandler(DatabaseChanged);
            dbWrapper = new DBBlokadaDokumentuPl();
            PobierzDane();
        }

        public override void Close()
        {
            BlokadaDokumentu.BlokadaChanged -= new DomainObjectChangedEventHandler(DatabaseChanged);
        }

        /// <summary>
        /// Blokady dokumentu założone przez innych użytkowników.
        /// </summary>
        public static DataTable PodajIDBlokdadyDlaDokumentu(Guid dokumentID)
        {
            return new DBBlokadaDokumentuPl().PodajID_DlaDokumentu(dokumentID, null);
        }

        /// <summary>
        /// Blokady załącznika dokumentu założone przez innych użytkowników.
        /// </summary>
        public static DataTable PodajIDBlokdadyDlaDokumentuZalacznika(Guid dokumentID, Guid zalacznikID)
        {
            return new DBBlokadaDokumentuPl().PodajID_DlaDokumentu(dokumentID, zalacznikID);
        }

        public override Element Dodaj()
        {
            throw new NotImplementedException();
        }

        public override void Usun(Guid ID)
        {
            new BlokadaDokumentu(ID).Usun();
        }

        public override Element Edytuj(Guid ID)
        {
            return new BlokadaDokumentu(ID);
        }
    }
}
