using System;
using Model.Common;

namespace Model.Subwencje
{
    /// <summary>
    /// Rata realizacji rezerwy (sub_Rata).
    /// </summary>
    public class Rata : Element
    {
        public Rata(Guid rat_ID)
            : base(rat_ID, new DBWrapper.Subwencje.DBRata())
        {
        }
    }

    /// <summary>
    /// Wybrany podział administracyjny.
    /// </summary>
    public class AfterPodzialAdministracyjnySelectedArgs : EventArgs
    {
    }
}
