/*
 * Holds only a Guid key and an int year.
 */
using System;

namespace Model.EF
{
    public class RokBazowyWPF
    {
        public System.Guid ID { get; set; }
        public int Rok { get; set; }
    }
}
