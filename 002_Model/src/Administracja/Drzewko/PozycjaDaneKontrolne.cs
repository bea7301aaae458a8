/*
 * Builds the control-data tree node. Its menu depends on the user's add right and on the kod
 * argument. Its actions depend on Key, which starts as Guid.Empty and is compared as text. When
 * Key holds a dictionary-entry Guid, the list, new-item and Excel import actions apply to that
 * type. Menu keys may carry a comma-separated suffix that the import action reads.
 */
using System;
using Model.Common;

using DBWrapper.ACL;

namespace Model.Administracja.Drzewko
{
    /// <summary>
    /// Zawiera obsługę pozycji drzewka Dane Kontrolne
    /// </summary>
    public class PozycjaDaneKontrolne : AbstractPozycjaDrzewka
    {
        public PozycjaDaneKontrolne(string kod)
            : base(Administracja_DaneKontrolne.Domain)
        {
            Key = Guid.Empty;
            Nazwa = "Dane kontrolne";
            NazwaIkonki = "zaznacz wszystko.ico";

            MenuPozycji.Add(new ElementMenu("Lista danych kontrolnych", "lista", true));

            // The add and import entries appear only when the user has the add right. The import
            // entry is also withheld when kod is "subwencja".
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Administracja_DaneKontrolne.Dodawanie))
            {
                MenuPozycji.Add(new ElementMenu("Dodaj dane kontrolne", "nowy"));
                if (kod != "subwencja")
                    MenuPozycji.Add(new ElementMenu("Import danych z arkusza Excel", "importExcel"));
            }
        }


        #region Obsługa menu kontekstowego

        public override AbstractDomainClass WykonajMenu(ElementMenu elementMenu)
        {
            if (elementMenu != null)
            {
                // Example: "importExcel,abc" gives key[0] "importExcel" and key[1] "abc". A key
                // without commas gives a one-element array.
                string[] key = elementMenu.Key.Split(',');
                switch (key[0])
                {

                    case "lista":
                        return (Key.ToString() == Guid.Empty.ToString()) ? new ListaDanychKontrolnych() : new ListaDanychKontrolnych(Key);
                    case "nowy":
                        DanaKontrolna nowa = new DanaKontrolna(Guid.Empty);
                        if (Key.ToString() != Guid.Empty.ToString())
                            nowa.Typ = new Guid(Key.ToString());
                        return nowa;
                    case "importExcel":
                        // With an empty Key, null comes back. Otherwise the dictionary entry for
                        // Key decides. Code "subwencja" with no suffix opens
                        // ImportExcelDaneKontrolne, and with a suffix opens the template list for
                        // that suffix. Any other code opens the template list with an empty
                        // string.
                        if (Key.ToString() == Guid.Empty.ToString())
                            return null;
                        else if (SlownikHelper.Instance.PodajPozycjeSlownika(new Guid(Key.ToString())).Kod.ToString() == "subwencja")
                        {
                            if (key.Length == 1)
                                return new ImportExcelDaneKontrolne();
                            else if (key.Length > 1)
                                return new ListaSzablonowImportuDanychKontrolnych(new Guid(Key.ToString()), key[1]);
                        }
                        else return new ListaSzablonowImportuDanychKontrolnych(new Guid(Key.ToString()), "");
                        return null;

                }
            }
            return null;
        }
        #endregion
    }
}
