/*
 * One Rb28Sd row: decimals P and W for one SzablonWiersza within one Sprawozdanie, with JST and
 * RIO remarks. Both keys are required.
 */
using System;

namespace Model.EF
{
    public class PozycjaRb28Sd
    {
        public System.Guid ID { get; set; }
        public System.Guid SprawozdanieID { get; set; }
        public System.Guid SzablonWierszaID { get; set; }
        public decimal P { get; set; }
        public decimal W { get; set; }
        public string UwagaJST { get; set; }
        public string UwagaRIO { get; set; }
    
        public virtual Sprawozdanie Sprawozdanie { get; set; }
        public virtual SzablonWiersza SzablonWiersza { get; set; }
    }
}
