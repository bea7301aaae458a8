/*
 * Describes one GrupaParagrafow row with a symbol, text, notes, version, a DataOd–DataDo range and
 * several Guid keys. Navigation properties link the group to other groups, to PozycjaRb28S rows
 * and to two separate sets of PozycjaDokumentu. The constructor creates all four collections
 * empty, so none of them is null on a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class GrupaParagrafow
    {
        public GrupaParagrafow()
        {
            this.ad_GrupaParagrafow1 = new HashSet<GrupaParagrafow>();
            this.sb_Rb28s = new HashSet<PozycjaRb28S>();
            this.uch_Pozycja = new HashSet<PozycjaDokumentu>();
            this.uch_Pozycja1 = new HashSet<PozycjaDokumentu>();
        }
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid ConstID
        {
            get;
            set;
        }
        public System.Guid rozp_ID
        {
            get;
            set;
        }
        public string Symbol
        {
            get;
            set;
        }
        public string Tekst
        {
            get;
            set;
        }
        public System.Guid RodzajGrupy_slo_ID
        {
            get;
            set;
        }
        public System.Guid TypGrupy_slo_ID
        {
            get;
            set;
        }
        public string Uwagi
        {
            get;
            set;
        }
        public int Wersja
        {
            get;
            set;
        }
        public System.DateTime DataOd
        {
            get;
            set;
        }
        public System.Nullable<DateTime> DataDo
        {
            get;
            set;
        }
        public long Atrybut
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a group can exist without a value here. The non-nullable Guid keys above
        /// read as Guid.Empty when unset instead.
        /// </summary>
        public System.Nullable<System.Guid> gp_ID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> jst_ID
        {
            get;
            set;
        }
        public System.Nullable<System.Guid> jst_ConstID
        {
            get;
            set;
        }
        public long WystepujeWTypieJednostki
        {
            get;
            set;
        }
        /// <summary>
        /// The type refers to itself twice, as a collection here and as the single
        /// ad_GrupaParagrafow2 below, so groups can be linked to one another in both directions.
        /// </summary>
        public virtual ICollection<GrupaParagrafow> ad_GrupaParagrafow1
        {
            get;
            set;
        }
        public virtual GrupaParagrafow ad_GrupaParagrafow2
        {
            get;
            set;
        }
        public virtual ICollection<PozycjaRb28S> sb_Rb28s
        {
            get;
            set;
        }
        /// <summary>
        /// Two collections of the same PozycjaDokumentu type are kept apart, so each describes its
        /// own relationship and items must be added to the one that matches.
        /// </summary>
        public virtual ICollection<PozycjaDokumentu> uch_Pozycja
        {
            get;
            set;
        }
        public virtual ICollection<PozycjaDokumentu> uch_Pozycja1
        {
            get;
            set;
        }
    }
}
