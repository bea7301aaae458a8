/*
 * Deletes reporting periods after three checks: an access-control permission, an eligibility check
 * and a user confirmation through domain dialogs. Usun reads the user's answer back from the event
 * args, so dialog handlers must set the result before onDomainDialog returns. The licence's unit
 * type chooses both the extra warning and which deletion routine of Okres runs.
 */
using System;

namespace Model.Sprawozdania
{
    public class ListaOkresowJST : ListaOkresow
    {
        /// <summary>
        /// Turns on period deletion for this list, which Usun performs.
        /// </summary>
        public override bool CzyDostepneUsuwanieOkresow
        {
            get
            {
                return true;
            }
        }

        public ListaOkresowJST()
        { 
        }

        public override void Usun(Guid id)
        {
            // Without the delete permission, only an error dialog is shown and nothing is removed.
            if (DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Sprawozdania_OkresSprawozdawczy.Usuwanie))
            {

                //Nie można usunąć okresu MF
                if (Common.Licencja.Instance.TypJednostki != Common.Licencja.TypJednostkiEnum.JO &&
                    (Guid)new Okres(id).TypOkresu == Administracja.SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyOkresowSprawozdawczych, "OkresMF"))
                {
                    // Reached when the licence type is not JO and the period's type matches the
                    // "OkresMF" dictionary entry.
                    onDomainDialog("Nie można usunąć okresu sprawozdawczego MF!", Common.DomainDialog.MessageType.error);
                    return;
                }

                // Okres decides eligibility, and the message says only the latest period passes.
                if (!Okres.CzyMoznausunacOkres(id))
                {
                    onDomainDialog("Nie można usunąć okresu, ponieważ nie jest on ostatnim okresem", Common.DomainDialog.MessageType.error);
                    return;
                }

                #region alert dla SOLTENOR

                if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JO)
                {
                    Common.DomainDialogEventArgs DomainDialogEventArgs = new Common.DomainDialogEventArgs("Usunięcie okresu spowoduję utratę wszystkich sprawozdań w tym okresie", Common.DomainDialog.MessageType.warning);
                    onDomainDialog(this, DomainDialogEventArgs);
                }

                #endregion


                Common.DomainDialogEventArgs de = new Common.DomainDialogEventArgs("Czy na pewno chcesz usunąć wybrany okres?", Common.DomainDialog.MessageType.question);
                onDomainDialog(this, de);
                // Any answer other than Yes, including an unset result, leaves the period in
                // place.
                if (de.DomainDialog.DialogResult == Common.DomainDialog.Result.Yes)
                {
                    #region dla SOLTENOR
                    if (Common.Licencja.Instance.TypJednostki == Common.Licencja.TypJednostkiEnum.JO)
                    {
                        // The #endregion before the else is only a directive, so the else still
                        // pairs with the JO check.
                        Okres.UsunDlaSOLTENOR(Okres.PodajDateOstatniegoDniaOkresuSprawozdawczego(id), id);
                    }
                    #endregion
                    else
                    {
                        // Only the related-reports return code produces a message.
                        if (Okres.Usun(id) == DBWrapper.Sprawozdania.DBOkres.ReturnCode.IstniejaPowiazaneSprawozdania)
                            onDomainDialog(this, new Common.DomainDialogEventArgs("Nie można usunąć okresu ponieważ istnieją powiązane z nim sprawozdania!", Common.DomainDialog.MessageType.error));
                    }
                }
            }
            else
            {
                Common.DomainDialogEventArgs de = new Common.DomainDialogEventArgs("Brak uprawnień do wykonania operacji!", Common.DomainDialog.MessageType.error);
                onDomainDialog(this, de);
            }
        }

    }
}
