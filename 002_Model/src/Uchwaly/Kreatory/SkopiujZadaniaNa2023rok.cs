/*
 * Wizard on a task list that copies tasks to 2023 through ListaZadan.Kopiuj2023. It stops with a
 * warning when CzyWyslanoJuzDoDokument2023 reports true. Otherwise it picks a word for the task
 * kind, which goes into the confirmation question, and copies only when the user answers Yes. It
 * always returns null.
 */
using System;
using Model.Administracja;
using Model.Common;

namespace Model.Uchwaly.Kreatory
{
    public class SkopiujZadaniaNa2023rok : AbstractKreator
    {
        public SkopiujZadaniaNa2023rok(Lista lista) : base(lista)
        {

        }

        public override string PodajNazwe()
        {
            return "Skopiuj zadania na 2023 rok";
        }

        public override AbstractDomainClass Wykonaj()
        {
            if (((ListaZadan) _lista).CzyWyslanoJuzDoDokument2023())
            {
                onDomainDialog("Brak możliwości użycia kreatora z powodu wysłanych do RIO słowników.",
                    DomainDialog.MessageType.warning);
                return null;
            }

            var typy = ((ListaZadan) _lista).Typy;
            string komunikatDoUzytkownika = "";
            // More than one type is described as expense tasks. A single type is matched against
            // the investment, current and income task entries, and an unmatched type leaves the
            // word empty. Because typy[0] is read, the list must hold at least one type.
            if (typy.Count > 1)
            {
                komunikatDoUzytkownika = "wydatkowych";
            }
            else if ((Guid) typy[0] ==
                     SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieInwestycyjne"))
            {
                komunikatDoUzytkownika = "inwestycyjych";
            }
            else if ((Guid) typy[0] ==
                     SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZadanWydatkowych, "zadanieBiezace"))
            {
                komunikatDoUzytkownika = "bieżących";
            }
            else if ((Guid) typy[0] == SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyZadanDochodowych, "zadanieDochodowe"))
            {
                komunikatDoUzytkownika = "dochodowych";
            }
            // Any answer other than Yes leaves the tasks unchanged.
            if (onDomainDialog("Kreator utworzy od roku 2023 kopie zadań " + komunikatDoUzytkownika + ". Skopiowane zostaną wyłącznie zadania użyte w dokumentach roku 2022. Wszystkie wcześniej zdefiniowane zadania będą mogły być nadal używane wyłącznie w dokumentach planistycznych dotyczących 2022 r.\n\nPo zakończeniu pracy kreatora – jeśli pracujesz z zadaniami w planach finansowych –należy  uzupełnić w skopiowanych zadaniach informacje w polu 'Jednostka organizacyjna'.\n\nCzy jesteś pewien, że chcesz uruchomić kreator ?",
                   DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
            {
                ((ListaZadan) _lista).Kopiuj2023();
            }
            return null;
        }
    }
}
