/*
 * Combines a Rok with two PozycjaSlownika references, TypOkresu and Okres, each also kept as a
 * Guid key, and collects the Sprawozdanie rows attached to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class OkresSprawozdawczy
    {
        /// <summary>
        /// Starts Sprawozdania as an empty set, so a new instance can be enumerated or added to
        /// without a null check.
        /// </summary>
        public OkresSprawozdawczy()
        {
            this.Sprawozdania = new HashSet<Sprawozdanie>();
        }
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid TypOkresuID
        {
            get;
            set;
        }
        public int Rok
        {
            get;
            set;
        }
        public System.Guid OkresID
        {
            get;
            set;
        }
        public virtual ICollection<Sprawozdanie> Sprawozdania
        {
            get;
            set;
        }
        public virtual PozycjaSlownika TypOkresu
        {
            get;
            set;
        }
        public virtual PozycjaSlownika Okres
        {
            get;
            set;
        }
    }
}
