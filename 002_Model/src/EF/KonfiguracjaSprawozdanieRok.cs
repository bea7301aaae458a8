/*
 * Ties a PozycjaSlownika report type, held both as TypSprawozdaniaID and as the TypSprawozdania
 * navigation, to a year range with two nullable flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class KonfiguracjaSprawozdanieRok
    {
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid TypSprawozdaniaID
        {
            get;
            set;
        }
        public int RokOd
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a range can start at RokOd with no upper year. For RokOd 2020 and RokDo
        /// null, only the lower bound is set.
        /// </summary>
        public Nullable<int> RokDo
        {
            get;
            set;
        }
        public Nullable<bool> WylacznieAgregacja
        {
            get;
            set;
        }
        public Nullable<bool> WysylkaDoGus
        {
            get;
            set;
        }
        public virtual PozycjaSlownika TypSprawozdania
        {
            get;
            set;
        }
    }
}
