/*
 * Pairs a JednostkaConstID with an OdbiorcaConstID under its own ID, as three plain Guids with no
 * navigation properties or logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class JednostkaOdbiorca
    {
        public System.Guid ID
        {
            get;
            set;
        }
        public System.Guid JednostkaConstID
        {
            get;
            set;
        }
        public System.Guid OdbiorcaConstID
        {
            get;
            set;
        }
    }
}
