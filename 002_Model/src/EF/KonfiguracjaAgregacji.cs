/*
 * Stores a nullable WylacznieAgregacja flag for each Rok under its own Guid ID, where null is a
 * state distinct from false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class KonfiguracjaAgregacji
    {
        public System.Guid ID
        {
            get;
            set;
        }
        public int Rok
        {
            get;
            set;
        }
        public System.Nullable<bool> WylacznieAgregacja
        {
            get;
            set;
        }
    }
}
