/*
 * Static group whose unit assignments are loaded once, in the constructor, by the group's row ID.
 * Jednostki returns that table as loaded. Deleting removes those assignments through
 * DBGrupaJednostka before the base class deletes the group itself.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using DBWrapper.Administracja;
using DBWrapper;

namespace Model.Administracja
{
    public class GrupaStatyczna : Grupa
    {
        private DBGrupaJednostka dbGrupaJednostka;
        private DataTable grupaJednostka;
        public DataTable Jednostki
        {
            get
            {
                return this.grupaJednostka;
            }
        }
        public GrupaStatyczna(Guid ID) : base(ID)
        {
            dbGrupaJednostka = new DBGrupaJednostka();
            SimpleParameterCollection p = new SimpleParameterCollection();
            p.Add(new SimpleParameter("grupa", Row[DBWrapper.NameFactory.ad_Grupa.ID]));
            grupaJednostka = dbGrupaJednostka.GetExtendedTable(p);
        }

        public override void Usun()
        {
            dbGrupaJednostka.UsunGrupe(ID);
            base.Usun();
        }
    }
}
