/*
 * Handles a monthly reporting period. The constructor tags it as the "Miesiac" period type and
 * loads the month dictionary. Validation adds month-specific errors to ErrorList, then leaves the
 * final verdict to the base check.
 */
using System;
using Model.Administracja;
using Model.Common;
using Model.Exceptions;

namespace Model.Sprawozdania
{
    public class OkresJST : Okres
    {
        public OkresJST()
            : base()
        {
            TypOkresu = SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOkresowSprawozdawczych, "Miesiac");
            OkresyDataView = SlownikHelper.GetInstance().PodajSlownik(SlownikHelper.Kod.miesiace);
        }

        public override bool WeryfikujDane()
        {
            // Clearing the list first keeps errors from an earlier validation from being reported
            // again.
            ErrorList.Clear();
            // The month checks need both year and period. If either is still DBNull, they are
            // skipped.
            if (Rok != DBNull.Value && OkresSpr != DBNull.Value)
            {
                if (!CzyMoznaZainicjowacOkresMiesieczny())
                {
                    ErrorList.Add(new Error("Ten okres miesięczny będzie można zainicjować dopiero po inicjalizacji odpowiedniego okresu kwartalnego!", ErrorTypes.Error, "OkresSpr"));
                }

                // The return value is ignored. SprawdzCzyMoznaDodacMiesiecznyOkres is read right
                // after this call.
                CzyMoznaZainicjowacOkresMiesiecznyWedlugDatyBiezacej();


                if (!SprawdzCzyMoznaDodacMiesiecznyOkres)
                {
                    ErrorList.Add(new Error("Od 2014 roku nie można dodać tego okresu miesięcznego", ErrorTypes.Error, "OkresSpr"));
                }

            }

            return base.WeryfikujDane();

        }


    }

}
