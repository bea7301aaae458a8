/*
 * Handles a reporting period of the "OkresMF" type. Both constructors apply the same type and
 * dictionary setup. Validation covers only new periods with year and period chosen. Codes starting
 * with "P" skip the quarterly checks. A separate method decides whether the period may start now.
 * It uses server time, or the local clock as a fallback. It also considers the last initialised
 * year and adds an error for each rule that fails.
 */
using System;
using Model.Administracja;
using Model.Common;
using Model.Exceptions;
using Model.Finanse;
using DBWrapper.Finanse;
using DBWrapper.Sprawozdania;
using Model.Komunikacja;
using Dalnerix.Common.Web.Finance.DataContracts;
using System.ServiceModel;

namespace Model.Sprawozdania
{
    public class OkresMF : Okres
    {
        public OkresMF()
            : base()
        {
            inicjalizacja();
        }

        public OkresMF(Guid id, bool edycjaDatyZamkniecia)
            : base(id, edycjaDatyZamkniecia)
        {
            inicjalizacja();
        }

        /// <summary>
        /// Both constructors share this setup, so both produce the same period type and the same
        /// period list.
        /// </summary>
        private void inicjalizacja()
        {
            TypOkresu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF");
            OkresyDataView = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.okresyMF);
        }

        public bool CzyMoznaZainicjowacOkresPodatkowyWedlugDatyBiezacej()
        {
            // Casting throws if Rok is still DBNull, so Rok must be set before this is called.
            int year = (Int32)Rok;

            DateTime dataTerazPosta = new DateTime();

            DateTime dataTera;
            // Server time is preferred. The local clock is used only when PobierzCzas reports
            // failure.
            if (Komunikacja.Komunikacja.Instance.KomunikacjaMng.PobierzCzas(out dataTerazPosta))
            {
                dataTera = dataTerazPosta;
            }
            else
            {
                dataTera = DateTime.Now;
            }

            Boolean byloRokWczesniej = true;
            var ostatniRokInicjalizowany = ((DBOkres)dbWrapper).PodajRokOstatniegoOkresu();
            // The flag is cleared only when the last initialised year is behind the current year
            // and Rok does not directly follow it. For example, last 2019, now 2021 and Rok 2021
            // gives a gap of 2, so the flag is cleared and the month gates below are skipped.
            if (ostatniRokInicjalizowany < dataTera.Year && ((Int32)Rok - ostatniRokInicjalizowany) != 1)
            {
                byloRokWczesniej = false;
            }
            PozycjaSlownika okres = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr);            

            int miesiacOkresu = 0;            
            // The first character of the code is dropped and the rest is parsed. Convert.ToInt32
            // throws if the rest is not numeric.
            miesiacOkresu = Convert.ToInt32(okres.Kod.ToString().Substring(1));

            // This fails if either the current year or Rok is before 2018.
            if (dataTera.Year < 2018 || ((Int32)Rok) < 2018)
            {
                ErrorList.Add(new Error("Ten okres będzie można zainicjować od 2018 roku", ErrorTypes.Error, "OkresSpr"));
                return false;
            }
            else
            {
                // Only values 1 and 2 are gated, to February and June of the current clock. Any
                // other value passes.
                if (miesiacOkresu == 1)
                {
                    if (byloRokWczesniej && dataTera.Month < 2)
                    {
                        ErrorList.Add(new Error("Ten okres będzie można zainicjować od 01.02", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }
                else if (miesiacOkresu == 2)
                {
                    if (byloRokWczesniej && dataTera.Month < 6)
                    {
                        ErrorList.Add(new Error("Ten okres będzie można zainicjować od 01.06", ErrorTypes.Error, "OkresSpr"));
                        return false;
                    }
                }                
            }
            return true;
        }


        public override bool WeryfikujDane()
        {
            ErrorList.Clear();
            // Only new periods are checked, so editing an existing period skips these rules.
            if (IsNew && Rok != DBNull.Value && OkresSpr != DBNull.Value)
            {
                if (!SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OkresSpr).Kod.ToString().StartsWith("P"))
                {
                    if (!CzyMoznaZainicjowacOkresKwartalny())
                    {
                        ErrorList.Add(new Error("Ten okres kwartalny będzie można zainicjować dopiero po inicjalizacji wcześniejszego okresu kwartalnego", ErrorTypes.Error, "OkresSpr"));
                    }

                    // The boolean result is discarded, and any errors it adds stay in ErrorList
                    // for the base check.
                    CzyMoznaZainicjowacOkresKwartalnyWedlugDatyBiezacej();
                }
            }
            return base.WeryfikujDane();
        }
    }

}
