/*
 * A row template for a report type, with an optional report part. It holds a code, symbol,
 * description, order and dates from DataOd to an optional DataDo, along with format, mask, unit of
 * measure and help text. Each Rb28Sd row refers to exactly one template through SzablonWierszaID.
 */
using System;

namespace Model.EF
{
    public class SzablonWiersza
    {
        public System.Guid ID { get; set; }
        public System.Guid TypSprawozdaniaID { get; set; }
        public Nullable<System.Guid> CzescSprawozdaniaID { get; set; }
        public string Kod { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public int Kolejnosc { get; set; }
        public System.DateTime DataOd { get; set; }
        public Nullable<System.DateTime> DataDo { get; set; }
        /// <summary>
        /// TypJednostki, NiedostepneKomorki, Okres and KomorkiTylkoDoOdczytu are stored as plain
        /// long values.
        /// </summary>
        public long TypJednostki { get; set; }
        public long NiedostepneKomorki { get; set; }
        public long Okres { get; set; }
        public long KomorkiTylkoDoOdczytu { get; set; }
        public bool MoznaUszczeg { get; set; }
        public string TrescPomocy { get; set; }
        public string DBF { get; set; }
        public string Format { get; set; }
        public string Maska { get; set; }
        public string JednMiary { get; set; }
        /// <summary>
        /// The three Czy flags are nullable, so each has an unset state besides true and false.
        /// </summary>
        public Nullable<bool> CzySprawozdanieJOP { get; set; }
        public Nullable<bool> CzyIngorujWDokumentacji { get; set; }
        public Nullable<bool> CzySprawozdaniaJednostkowe { get; set; }
    
        public virtual PozycjaSlownika TypSprawozdania { get; set; }
        public virtual PozycjaSlownika CzescSprawozdania { get; set; }
    }
}
