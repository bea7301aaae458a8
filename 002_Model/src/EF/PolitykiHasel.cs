/*
 * Holds one PolitykiHasel row under a Guid ID and an int Typ. It stores integer day, minute,
 * length and threshold limits, a long Zlozonosc, nullable flags and four plain bool switches named
 * CzyAktywna_ and CzyGrupa. There is no logic or range checking, so zero or negative limits are
 * stored exactly as given.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.EF
{
    public class PolitykiHasel
    {
        public System.Guid ID
        {
            get;
            set;
        }
        public int Typ
        {
            get;
            set;
        }
        public System.Nullable<bool> Wymuszaj
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable ints default to 0 on a new instance, so an unfilled policy carries zeros
        /// rather than null for every limit.
        /// </summary>
        public int DlugoscHistorii
        {
            get;
            set;
        }
        public int MaksLiczbaDniWaznosc
        {
            get;
            set;
        }
        public int MinLiczbaDniWaznosc
        {
            get;
            set;
        }
        public int MinDlugosc
        {
            get;
            set;
        }
        public long Zlozonosc
        {
            get;
            set;
        }
        public int ProgBlokadyKonta
        {
            get;
            set;
        }
        public int LiczbaMinutBlokadyKonta
        {
            get;
            set;
        }
        public int LiczbaMinutOpoznNieudLogowan
        {
            get;
            set;
        }
        public int LiczbaDniOstrzPrzedWygasnieciem
        {
            get;
            set;
        }
        /// <summary>
        /// These three are nullable bools and can be null as well as true or false, unlike the four
        /// CzyAktywna_ and CzyGrupa flags below.
        /// </summary>
        public System.Nullable<bool> BlokujTozsamoscLoginuiIHasla
        {
            get;
            set;
        }
        public System.Nullable<bool> BlokujZawieranieHaslaWLoginie
        {
            get;
            set;
        }
        public System.Nullable<bool> BlokadaCzasowa
        {
            get;
            set;
        }
        public bool CzyAktywna_LiczbaDniOstrzPrzedWygasnieciem
        {
            get;
            set;
        }
        public bool CzyGrupaHistorii
        {
            get;
            set;
        }
        public bool CzyGrupaBlokady
        {
            get;
            set;
        }
        public bool CzyGrupaZlozonosci
        {
            get;
            set;
        }
    }
}
