/*
 * A flat row made of an lp number and a Kolejnosc, followed by the fields of a dictionary entry
 * under the slo_ prefix. The fields mirror PozycjaSlownika, so each row is one entry together with
 * its place in a list.
 */
using System;

namespace Model.EF
{
    public class vOkresKwMiesSlownik
    {
        public int lp { get; set; }
        /// <summary>
        /// This Kolejnosc is separate from slo_Kolejnosc, so the row's order and the entry's own
        /// order can differ.
        /// </summary>
        public int Kolejnosc { get; set; }
        public System.Guid slo_ID { get; set; }
        public System.Guid slo_mslo_ID { get; set; }
        public string slo_Kod { get; set; }
        public long slo_WartoscBitowa { get; set; }
        public string slo_Nazwa { get; set; }
        public int slo_Kolejnosc { get; set; }
        public System.DateTime slo_DataOd { get; set; }
        public Nullable<System.DateTime> slo_DataDo { get; set; }
        public long slo_Atrybut { get; set; }
        public long slo_Atrybut2 { get; set; }
        public Nullable<System.Guid> slo_Nadrzedny_slo_ID { get; set; }
        public string slo_LiczbaMnoga { get; set; }
        public string slo_NazwaIkonki { get; set; }
        public string slo_Tag { get; set; }
        public string slo_Opis { get; set; }
    }
}
