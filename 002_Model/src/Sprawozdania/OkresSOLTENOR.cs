/*
 * Validates a new reporting period, given as a year plus a quarterly or monthly dictionary
 * position, before it is opened. WeryfikujDane runs its checks only when some period already
 * exists and both Rok and OkresSpr are set. It first rejects periods earlier than the first
 * initialized one, then asks the distribution service for the latest period it allows, then runs
 * the monthly or quarterly prerequisite checks. Errors collect in ErrorList, which is cleared at
 * the start, and base validation gives the final result, except when the service call fails and
 * false is returned directly.
 */
using System;
using System.Data;
using DBWrapper.Sprawozdania;
using System.Linq;
using Model.Administracja;
using Model.Common;
using Model.DistributionServiceReference;
using Model.EF;
using PozycjaSlownika = Model.Administracja.PozycjaSlownika;
using Model.Komunikacja;

namespace Model.Sprawozdania
{
    public class OkresSOLTENOR : Okres
    {
        private bool Komunikat = true;

        public OkresSOLTENOR()
        {
            System.Data.DataView widok = new System.Data.DataView(new DBOkres().SlownikOkresowKwMies());
            OkresyDataView = widok;
        }

        public override bool WeryfikujDane()
        {
            Guid? ostatni = ((DBOkres)this.dbWrapper).PodajGuidSloOstatniegoOkresu();

            ErrorList.Clear();

            // When no period has been created yet, this whole chain is skipped, so a first period
            // meets only the check near the end and base validation.
            if (((DBOkres)this.dbWrapper).PodajGuidOstatniegoOkresu() != null)
            {
                if (Rok != DBNull.Value && OkresSpr != DBNull.Value)
                {
                    if (_czyOkresWczesniejszyNizPierwszyZainicjowany())
                    {
                        PozycjaSlownika slo = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);
                        // typOkresu is true only for the monthly type; every other type takes the
                        // quarterly branch below.
                        bool typOkresu = (Guid)TypOkresu == SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac");
                        OkresDostepnyDoOtwarcia okresDostepny = null;

                        // A failed service call ends validation with false without running base
                        // validation. A successful call that returns no period skips the limit
                        // check entirely.
                        if (!_pobierzDostepnyOkresSprSD(out okresDostepny))
                        {
                            this.ErrorList.Add(new Error("Nie udało się pobrać z serwisu dystrybucyjnego informacji o dozwolonej dacie otwarcia okresu sprawozdawczego", ErrorTypes.Error, "OkresSpr"));
                            return false;
                        }
                        else
                        {
                            if (okresDostepny != null)
                            {
                                using (Entities context = new Entities(Entities.ConnectionString))
                                {
                                    // Kolejnosc, read from the view for both the allowed and the
                                    // chosen period, is what orders periods within a year in the
                                    // comparison below.
                                    var okresDostepnyEf =
                                        context.vOkresKwMiesSlownik.Where(slownik => slownik.slo_ID == okresDostepny.Okres_ID).
                                            FirstOrDefault();
                                    var okresWybranyEf =
                                        context.vOkresKwMiesSlownik.Where(slownik => slownik.slo_ID == (Guid)OkresSpr).FirstOrDefault();
                                  
                                    // Blocks a later year, or a period of the allowed year with a
                                    // higher Kolejnosc than the allowed one.
                                    if (((int)Rok > okresDostepny.Rok) || ((int)Rok == okresDostepny.Rok && okresDostepnyEf.Kolejnosc < okresWybranyEf.Kolejnosc))
                                    {
                                        this.ErrorList.Add(new Error("Ustawienia serwisu dystrybucyjnego nie zezwalają jeszcze na otwarcie tego okresu " +
                                            string.Format("(aktualnie dostępny: '{0}' {1})",okresDostepnyEf.slo_Nazwa, okresDostepny.Rok),
                                            ErrorTypes.Error, "OkresSpr"));
                                        // Returning here skips the monthly and quarterly
                                        // prerequisite checks, and the error is already in
                                        // ErrorList when base validation runs.
                                        return base.WeryfikujDane();
                                    }
                                }
                            }
                        }

                        DateTime dateNow = DateTime.Now;

                        if (typOkresu)//miesieczna
                        {
                            if (!CzyMoznaZainicjowacOkresMiesieczny())
                            {
                                ErrorList.Add(new Error("Ten okres miesięczny będzie można zainicjować dopiero po inicjalizacji odpowiedniego okresu kwartalnego!", ErrorTypes.Error, "OkresSpr"));
                            }

                            CzyMoznaZainicjowacOkresMiesiecznyWedlugDatyBiezacej();
                        }
                        else//kwartalna
                        {
                            if (!CzyMoznaZainicjowacOkresKwartalny())
                            {
                                ErrorList.Add(new Error("Ten okres kwartalny będzie można zainicjować dopiero po inicjalizacji wcześniejszego okresu kwartalnego", ErrorTypes.Error, "OkresSpr"));
                            }

                            CzyMoznaZainicjowacOkresKwartalnyWedlugDatyBiezacej();
                        }
                    }
                    else
                    {
                        ErrorList.Add(new Error("Nie można założyć okresu sprawozdawczego wcześniejszego niż ten który był zainicjowany jako pierwszy!", ErrorTypes.Error, "OkresSpr"));
                    }

                    
                }
            }

            // This runs whether or not earlier periods exist and for either period type, as long
            // as Rok and OkresSpr are set.
            if (Rok !=  DBNull.Value && OkresSpr != DBNull.Value && SprawdzCzyMoznaDodacMiesiecznyOkres == false)
            {
                ErrorList.Add(new Error("Od 2014 roku nie można dodać tego okresu miesięcznego", ErrorTypes.Error, "OkresSpr"));
            }

            return base.WeryfikujDane();
        }

        /// <summary>
        /// Returns true whenever the service reports no error. okresDostepny may still be null
        /// then, and WeryfikujDane then applies no upper limit.
        /// </summary>
        private bool _pobierzDostepnyOkresSprSD(out OkresDostepnyDoOtwarcia okresDostepny)
        {
            okresDostepny = null;

            KomSerwSettings komSettings = new KomSerwSettings();
            Exception error;

            okresDostepny = KomunikacjaSD.Instance.PodajOkresDostepnyDoOtwarcia(komSettings, out error);

            if (error == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false when the chosen period lies before the first initialized one and true
        /// otherwise. Years are compared first. Within the same year, both codes become month
        /// numbers: an M or Z prefix is dropped, and a position with the Kwartal attribute has its
        /// number multiplied by 3, so quarter 2 becomes 6 and compares against month M06.
        /// </summary>
        private bool _czyOkresWczesniejszyNizPierwszyZainicjowany()
        {
            int bitowy2 = Convert.ToInt32(SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.OkresSpr).WartoscBitowa);
            string slo_kod = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.OkresSpr).Kod.ToString();
            int kod = 0;
            // Codes must be numeric once the prefix is stripped, or Convert.ToInt32 throws a
            // FormatException.
            if (slo_kod.StartsWith("M") || slo_kod.StartsWith("Z"))
                kod = Convert.ToInt32(slo_kod.Substring(1));
            else
                kod = Convert.ToInt32(slo_kod);

            PozycjaSlownika pozycja = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)this.OkresSpr);
            if (SlownikHelper.GetInstance(this.StanSlownikaNaDzien).SprawdzAtrybutPozycjiSlownika(pozycja, "Kwartal"))//okres wprowadzany jest kwartalnie
                kod = kod * 3;
            //znajdz okres o najmniejszej wartosci bitowej i roku
            DataTable okres_dt = ((DBOkres)this.dbWrapper).PodajTablePierwszegoOkresu();
            // Only the first row is read. WeryfikujDane calls this only after
            // PodajGuidOstatniegoOkresu has returned a value.
            if (Convert.ToInt32(okres_dt.Rows[0]["oks_Rok"]) == (int)Rok)
            {
                // This one pair of WartoscBitowa values, 4096 for the first period and 2048 for
                // the chosen one, is accepted without comparing codes.
                if (Convert.ToInt32(okres_dt.Rows[0]["slo_WartoscBitowa"]) == 4096 && bitowy2 == 2048)
                    return true;

                string nrMiesaca = string.Empty;
                int kod_db = 0;
                // The M and Z prefixes are stripped as for the chosen period.
                if (okres_dt.Rows[0]["slo_Kod"].ToString().StartsWith("M") || okres_dt.Rows[0]["slo_Kod"].ToString().StartsWith("Z"))
                    kod_db = Convert.ToInt32(okres_dt.Rows[0]["slo_Kod"].ToString().Substring(1));
                else
                    kod_db = Convert.ToInt32(okres_dt.Rows[0]["slo_Kod"]);


                PozycjaSlownika pozycja2 = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika(new Guid(okres_dt.Rows[0]["oks_okres_slo_ID"].ToString()));
                if (SlownikHelper.GetInstance(this.StanSlownikaNaDzien).SprawdzAtrybutPozycjiSlownika(pozycja2, "Kwartal"))//okres wprowadzany jest kwartalnie
                    kod_db = kod_db * 3;

                // Example: if the first period is quarter 2 (6) and the chosen one is M05 (5),
                // then 6 > 5 and the period is rejected. M06 gives 6 > 6, which is false, so it is
                // accepted.
                if (kod_db > kod)
                {
                    return false;
                }
            }

            // A first period in a later year rejects the chosen one, and a first period in an
            // earlier year accepts any code.
            if (Convert.ToInt32(okres_dt.Rows[0]["oks_Rok"]) > (int)Rok)
            {
                return false;
            }

            return true;
        }
    }
}
