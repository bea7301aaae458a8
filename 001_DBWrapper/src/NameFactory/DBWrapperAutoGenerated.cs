/*
 * Holds fixed column-name strings for a set of tables, one class per table. Each class exposes
 * read-only static properties whose getters return a literal: the table's prefix, an underscore
 * and the property name. Most classes have a private constructor, so they cannot be instantiated.
 * No state is shared and call order never matters. Properties named after another prefix, such as
 * wpp_ID, return a string whose suffix equals what that class's ID returns, which ties related
 * classes together by name.
 */
namespace DBWrapper.NameFactory {
    /// <summary>
    /// Prefix wpfr. wpfp_ID returns wpfr_wpfp_ID: the own prefix followed by another prefix plus
    /// _ID. Every property named after another prefix in this file follows this pattern.
    /// </summary>
    public class uch_WPFPozycjaRok {
        private uch_WPFPozycjaRok() {}
        public static string ID {
            get { return "wpfr_ID"; }
        }
        public static string wpfp_ID {
            get { return "wpfr_wpfp_ID"; }
        }
        public static string Rok {
            get { return "wpfr_Rok"; }
        }
        public static string Prognoza {
            get { return "wpfr_Prognoza"; }
        }
        public static string PoprzPrognoza {
            get { return "wpfr_PoprzPrognoza"; }
        }
    }

    /// <summary>
    /// plan_ID and wpfw_ID follow the prefix pattern. ZalacznikZmieniany_ID keeps its whole
    /// property name after wpp_.
    /// </summary>
    public class uch_WPFPrzedsiewziecia {
        private uch_WPFPrzedsiewziecia() {}
        public static string ID {
            get { return "wpp_ID"; }
        }
        public static string plan_ID {
            get { return "wpp_plan_ID"; }
        }
        public static string wpfw_ID {
            get { return "wpp_wpfw_ID"; }
        }
        public static string Opis {
            get { return "wpp_Opis"; }
        }
        public static string OstRokLimituWydatkow {
            get { return "wpp_OstRokLimituWydatkow"; }
        }
        public static string ZalacznikZmieniany_ID {
            get { return "wpp_ZalacznikZmieniany_ID"; }
        }
    }

    /// <summary>
    /// wpp_ID returns wppp_wpp_ID, whose suffix is exactly what uch_WPFPrzedsiewziecia.ID returns.
    /// The Poprz properties sit beside their current counterparts, for example PoprzLimit returns
    /// wppp_PoprzLimit next to Limit, which returns wppp_Limit.
    /// </summary>
    public class uch_WPFPrzedsiewzieciaPozycja {
        private uch_WPFPrzedsiewzieciaPozycja() {}
        public static string ID {
            get { return "wppp_ID"; }
        }
        public static string wpp_ID {
            get { return "wppp_wpp_ID"; }
        }
        public static string wpfpw_ID {
            get { return "wppp_wpfpw_ID"; }
        }
        public static string Naklady {
            get { return "wppp_Naklady"; }
        }
        public static string Limit {
            get { return "wppp_Limit"; }
        }
        public static string PoprzNaklady {
            get { return "wppp_PoprzNaklady"; }
        }
        public static string PoprzLimit {
            get { return "wppp_PoprzLimit"; }
        }
    }

    /// <summary>
    /// wppp_ID returns wppr_wppp_ID, whose suffix matches uch_WPFPrzedsiewzieciaPozycja.ID.
    /// </summary>
    public class uch_WPFPrzedsiewzieciaPozycjaRok {
        private uch_WPFPrzedsiewzieciaPozycjaRok() {}
        public static string ID {
            get { return "wppr_ID"; }
        }
        public static string wppp_ID {
            get { return "wppr_wppp_ID"; }
        }
        public static string Rok {
            get { return "wppr_Rok"; }
        }
        public static string LimitWydatkow {
            get { return "wppr_LimitWydatkow"; }
        }
        public static string PoprzLimitWydatkow {
            get { return "wppr_PoprzLimitWydatkow"; }
        }
    }

    /// <summary>
    /// The prefix wpppw is one letter longer than wppp, and wppp_ID returns wpppw_wppp_ID, so the
    /// two prefixes must be kept apart when members are added. Every getter here returns wpppw_
    /// plus the property name.
    /// </summary>
    public class uch_WPFPrzedsiewziecieWPF {
        private uch_WPFPrzedsiewziecieWPF() {}
        public static string ID {
            get { return "wpppw_ID"; }
        }
        public static string wppp_ID {
            get { return "wpppw_wppp_ID"; }
        }
        public static string pds_ID {
            get { return "wpppw_pds_ID"; }
        }
        public static string NazwaCel {
            get { return "wpppw_NazwaCel"; }
        }
        public static string jst_ConstID {
            get { return "wpppw_jst_ConstID"; }
        }
        public static string jst_Nazwa {
            get { return "wpppw_jst_Nazwa"; }
        }
        public static string RokOd {
            get { return "wpppw_RokOd"; }
        }
        public static string RokDo {
            get { return "wpppw_RokDo"; }
        }
        public static string Naklady {
            get { return "wpppw_Naklady"; }
        }
        public static string LimitZobowiazan {
            get { return "wpppw_LimitZobowiazan"; }
        }
        /// <summary>
        /// The Poprz and JestPoprzWersja properties follow the same rule, so PoprzNaklady returns
        /// wpppw_PoprzNaklady beside wpppw_Naklady.
        /// </summary>
        public static string JestPoprzWersja {
            get { return "wpppw_JestPoprzWersja"; }
        }
        public static string PoprzNaklady {
            get { return "wpppw_PoprzNaklady"; }
        }
        public static string PoprzLimitZobowiazan {
            get { return "wpppw_PoprzLimitZobowiazan"; }
        }
        public static string Kolejnosc {
            get { return "wpppw_Kolejnosc"; }
        }
        public static string PoprzNazwaCel {
            get { return "wpppw_PoprzNazwaCel"; }
        }
        public static string NowePrz_ID {
            get { return "wpppw_NowePrz_ID"; }
        }
        public static string UjeteWSymulacji {
            get { return "wpppw_UjeteWSymulacji"; }
        }
    }

    /// <summary>
    /// wpppw_ID returns wpppr_wpppw_ID, whose suffix matches uch_WPFPrzedsiewziecieWPF.ID.
    /// </summary>
    public class uch_WPFPrzedsiewziecieWPFRok {
        private uch_WPFPrzedsiewziecieWPFRok() {}
        public static string ID {
            get { return "wpppr_ID"; }
        }
        public static string wpppw_ID {
            get { return "wpppr_wpppw_ID"; }
        }
        public static string Rok {
            get { return "wpppr_Rok"; }
        }
        public static string LimitWydatkow {
            get { return "wpppr_LimitWydatkow"; }
        }
        public static string PoprzLimitWydatkow {
            get { return "wpppr_PoprzLimitWydatkow"; }
        }
    }

    /// <summary>
    /// wpppw_ID and zad_ID return names ending in the values returned by
    /// uch_WPFPrzedsiewziecieWPF.ID and uch_Zadanie.ID. roz_ID and Rozdzial are separate columns,
    /// wppz_roz_ID and wppz_Rozdzial.
    /// </summary>
    public class uch_WPFZadanie {
        private uch_WPFZadanie() {}
        public static string ID {
            get { return "wppz_ID"; }
        }
        public static string wpppw_ID {
            get { return "wppz_wpppw_ID"; }
        }
        public static string zad_ID {
            get { return "wppz_zad_ID"; }
        }
        public static string Nazwa {
            get { return "wppz_Nazwa"; }
        }
        public static string jst_ConstID {
            get { return "wppz_jst_ConstID"; }
        }
        public static string jst_Nazwa {
            get { return "wppz_jst_Nazwa"; }
        }
        public static string RokOd {
            get { return "wppz_RokOd"; }
        }
        public static string RokDo {
            get { return "wppz_RokDo"; }
        }
        public static string roz_ID {
            get { return "wppz_roz_ID"; }
        }
        public static string Rozdzial {
            get { return "wppz_Rozdzial"; }
        }
        public static string Naklady {
            get { return "wppz_Naklady"; }
        }
        public static string LimitZobowiazan {
            get { return "wppz_LimitZobowiazan"; }
        }
        public static string JestPoprzWersja {
            get { return "wppz_JestPoprzWersja"; }
        }
        public static string PoprzNaklady {
            get { return "wppz_PoprzNaklady"; }
        }
        public static string PoprzLimitZobowiazan {
            get { return "wppz_PoprzLimitZobowiazan"; }
        }
    }

    /// <summary>
    /// wppz_ID returns wppzr_wppz_ID, whose suffix matches uch_WPFZadanie.ID.
    /// </summary>
    public class uch_WPFZadanieRok {
        private uch_WPFZadanieRok() {}
        public static string ID {
            get { return "wppzr_ID"; }
        }
        public static string wppz_ID {
            get { return "wppzr_wppz_ID"; }
        }
        public static string Rok {
            get { return "wppzr_Rok"; }
        }
        public static string LimitWydatkow {
            get { return "wppzr_LimitWydatkow"; }
        }
        public static string PoprzLimitWydatkow {
            get { return "wppzr_PoprzLimitWydatkow"; }
        }
    }

    /// <summary>
    /// wpppw_ID and wpfpw_ID follow the prefix pattern. Rodzaj_slo_ID returns wpps_Rodzaj_slo_ID,
    /// keeping the whole property name after the prefix.
    /// </summary>
    public class uch_WPFPozycjaSymulacji {
        private uch_WPFPozycjaSymulacji() {}
        public static string ID {
            get { return "wpps_ID"; }
        }
        public static string wpppw_ID {
            get { return "wpps_wpppw_ID"; }
        }
        public static string Rodzaj_slo_ID {
            get { return "wpps_Rodzaj_slo_ID"; }
        }
        public static string JestPoprzWersja {
            get { return "wpps_JestPoprzWersja"; }
        }
        public static string wpfpw_ID {
            get { return "wpps_wpfpw_ID"; }
        }
    }

    /// <summary>
    /// wpps_ID returns wppsr_wpps_ID, whose suffix matches uch_WPFPozycjaSymulacji.ID.
    /// </summary>
    public class uch_WPFPozycjaSymulacjiRok {
        private uch_WPFPozycjaSymulacjiRok() {}
        public static string ID {
            get { return "wppsr_ID"; }
        }
        public static string wpps_ID {
            get { return "wppsr_wpps_ID"; }
        }
        public static string Rok {
            get { return "wppsr_Rok"; }
        }
        public static string Wartosc {
            get { return "wppsr_Wartosc"; }
        }
        public static string PoprzWartosc {
            get { return "wppsr_PoprzWartosc"; }
        }
    }

    /// <summary>
    /// The largest class. Each property returns zad_ plus its own name unchanged, including the
    /// lower-case ones such as dzial, rozdzial, paragraf and finpar, so property and string differ
    /// only by the prefix.
    /// </summary>
    public class uch_Zadanie {
        private uch_Zadanie() {}
        public static string ID {
            get { return "zad_ID"; }
        }
        public static string Nazwa {
            get { return "zad_Nazwa"; }
        }
        public static string Symbol {
            get { return "zad_Symbol"; }
        }
        public static string Opis {
            get { return "zad_Opis"; }
        }
        public static string Osoba {
            get { return "zad_Osoba"; }
        }
        public static string JO_jst_ID {
            get { return "zad_JO_jst_ID"; }
        }
        public static string JO_jst_ConstID {
            get { return "zad_JO_jst_ConstID"; }
        }
        public static string jst_ID {
            get { return "zad_jst_ID"; }
        }
        public static string jst_ConstID {
            get { return "zad_jst_ConstID"; }
        }
        public static string Program_pro_ID {
            get { return "zad_Program_pro_ID"; }
        }
        public static string pds_ID {
            get { return "zad_pds_ID"; }
        }
        public static string KlasyfUE_Program_pw_ID {
            get { return "zad_KlasyfUE_Program_pw_ID"; }
        }
        public static string KlasyfUE_Priorytet_pw_ID {
            get { return "zad_KlasyfUE_Priorytet_pw_ID"; }
        }
        public static string KlasyfUE_Dzialanie_pw_ID {
            get { return "zad_KlasyfUE_Dzialanie_pw_ID"; }
        }
        public static string KlasyfUE_Schemat_pw_ID {
            get { return "zad_KlasyfUE_Schemat_pw_ID"; }
        }
        public static string WystWPI {
            get { return "zad_WystWPI"; }
        }
        public static string WystZI {
            get { return "zad_WystZI"; }
        }
        public static string WystZU {
            get { return "zad_WystZU"; }
        }
        public static string WartoscCalkowita {
            get { return "zad_WartoscCalkowita"; }
        }
        public static string RokOd {
            get { return "zad_RokOd"; }
        }
        public static string RokDo {
            get { return "zad_RokDo"; }
        }
        public static string Typ_slo_ID {
            get { return "zad_Typ_slo_ID"; }
        }
        public static string dz_ID {
            get { return "zad_dz_ID"; }
        }
        public static string dzial {
            get { return "zad_dzial"; }
        }
        public static string roz_ID {
            get { return "zad_roz_ID"; }
        }
        public static string rozdzial {
            get { return "zad_rozdzial"; }
        }
        public static string par_ID {
            get { return "zad_par_ID"; }
        }
        public static string paragraf {
            get { return "zad_paragraf"; }
        }
        public static string fp_ID {
            get { return "zad_fp_ID"; }
        }
        public static string finpar {
            get { return "zad_finpar"; }
        }
        public static string PoziomSystemu_slo_ID {
            get { return "zad_PoziomSystemu_slo_ID"; }
        }
        public static string RokZamkniecia {
            get { return "zad_RokZamkniecia"; }
        }
    }

    /// <summary>
    /// Both document properties return zdt_ plus the property name.
    /// </summary>
    public class uch_ZaleznoscDokumentow {
        private uch_ZaleznoscDokumentow() {}
        public static string ID {
            get { return "zdt_ID"; }
        }
        public static string Dokument_pl_ID {
            get { return "zdt_Dokument_pl_ID"; }
        }
        public static string DokumentZwiazany_pl_ID {
            get { return "zdt_DokumentZwiazany_pl_ID"; }
        }
    }

    /// <summary>
    /// ID returns jst_ID, the same column name on which DBBestiaDane joins #zaznaczoneJst. Note
    /// ConstId here, spelled with a lower-case d.
    /// </summary>
    public class zaznaczoneJst {
        private zaznaczoneJst() {}
        public static string ID {
            get { return "jst_ID"; }
        }
        public static string ConstId {
            get { return "jst_ConstId"; }
        }
        public static string Nazwa {
            get { return "jst_Nazwa"; }
        }
    }

    /// <summary>
    /// Only one member: ID returns spr_ID.
    /// </summary>
    public class zaznczoneSpr {
        private zaznczoneSpr() {}
        public static string ID {
            get { return "spr_ID"; }
        }
    }

    /// <summary>
    /// Two members, returning rbwpf_ID and rbwpf_Rok.
    /// </summary>
    public class uch_RokBazowyWPF {
        private uch_RokBazowyWPF() {}
        public static string ID {
            get { return "rbwpf_ID"; }
        }
        public static string Rok {
            get { return "rbwpf_Rok"; }
        }
    }

    /// <summary>
    /// Wzorzec_ssi_ID returns ssi_Wzorzec_ssi_ID, whose suffix equals this class's own ID value.
    /// </summary>
    public class sb_SzablonImportu {
        private sb_SzablonImportu() {}
        public static string ID {
            get { return "ssi_ID"; }
        }
        public static string Kod {
            get { return "ssi_Kod"; }
        }
        public static string Nazwa {
            get { return "ssi_Nazwa"; }
        }
        public static string Szablon {
            get { return "ssi_Szablon"; }
        }
        public static string CzyWzorcowy {
            get { return "si_CzyWzorcowy"; }
        }
        public static string Wzorzec_ssi_ID {
            get { return "ssi_Wzorzec_ssi_ID"; }
        }
        public static string TypSprawozdania_slo_ID {
            get { return "ssi_TypSprawozdania_slo_ID"; }
        }
    }

    /// <summary>
    /// Unlike the other classes, this one has no private constructor, so it can be instantiated.
    /// Its getters return agr_ plus the property name.
    /// </summary>
    public class sb_Agregacja {
        public static string ID {
            get {return "agr_ID"; }
        }
        public static string spr_ID {
            get {return "agr_spr_ID"; }
        }
        public static string Wersja {
            get {return "agr_Wersja"; }
        }
        public static string Regon {
            get {return "agr_Regon"; }
        }
    }
}
