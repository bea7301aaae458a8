/*
 * Holds only a Guid key and an int year.
 */
using System;

namespace Model.EF
{
    public class RokBudzetowy2
    {
        public System.Guid ID { get; set; }
        public int Rok { get; set; }
    }
}
