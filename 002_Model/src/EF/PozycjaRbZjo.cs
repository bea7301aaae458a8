/*
 * One RbZjo row tied to a Sprawozdanie, holding Lp and Regon as strings, with JST and RIO remarks.
 */
using System;

namespace Model.EF
{
    public class PozycjaRbZjo
    {
        public System.Guid ID { get; set; }
        public System.Guid SprawozdanieID { get; set; }
        public string Lp { get; set; }
        public string Regon { get; set; }
        public string UwagaJST { get; set; }
        public string UwagaRIO { get; set; }
    
        public virtual Sprawozdanie Sprawozdanie { get; set; }
    }
}
