/*
 * Saves a planning document together with everything attached to it. ZapiszDane first writes the
 * header; unless attachment saving is suppressed, it then loads the attachments and saves each
 * non-null part in a fixed order. After that it refreshes the document's amounts, prunes
 * attachments that the Zalaczniki mask no longer selects, and raises save notifications only when
 * every step succeeded. ZapiszDoBazy writes the row and, only after that succeeds, the related
 * documents, status features and verifier data. Close shuts down the attachments before the base
 * object, and UstalNrKolejny assigns the next sequence number from the stored maximum.
 */
using System;
using DBWrapper.Uchwaly;
using Model.Administracja;
using Model.Common;
using Velletec.Library.DbWrapper;

namespace Model.Uchwaly
{
    public partial class Dokument : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
    {
        public override bool ZapiszDane()
        {
            try
            {
                // If the header cannot be saved, nothing else runs: the method returns false with
                // no pruning, events or reload.
                bool zapisano = ZapiszNaglowek();
                if (!zapisano)
                    return false;

                if (!NieZapisujZalacznikow)
                {
                    if (zapisano)
                    {
                        // Attachments are loaded before the per-part saves below, so each part is
                        // saved after loading has run.
                        ZaladujWszystkieZalaczniki();
                    }
                    if (PozycjeDochod != null)
                    {
                        // Because && short-circuits, once any part fails the ZapiszDane calls on
                        // later parts are skipped, and false is carried through to the return
                        // value.
                        zapisano = zapisano && PozycjeDochod.ZapiszDane();
                    }
                    if (PozycjeWydatek != null)
                    {
                        zapisano = zapisano && PozycjeWydatek.ZapiszDane();
                    }
                    if (PozycjePlanZZDochod != null)
                    {
                        zapisano = zapisano && PozycjePlanZZDochod.ZapiszDane();
                    }
                    if (PozycjePlanZZWydatek != null)
                    {
                        zapisano = zapisano && PozycjePlanZZWydatek.ZapiszDane();
                    }
                    if (PozycjePrzychod != null)
                    {
                        zapisano = zapisano && PozycjePrzychod.ZapiszDane();
                    }
                    if (PozycjeRozchod != null)
                    {
                        zapisano = zapisano && PozycjeRozchod.ZapiszDane();
                    }
                    if (PozycjeWPI != null)
                    {
                        zapisano = zapisano && PozycjeWPI.ZapiszDane();
                    }
                    if (PozycjeWydatekInwestycyjny != null)
                    {
                        zapisano = zapisano && PozycjeWydatekInwestycyjny.ZapiszDane();
                    }
                    if (PozycjeWydatekUnijny != null)
                    {
                        zapisano = zapisano && PozycjeWydatekUnijny.ZapiszDane();
                    }
                    if (Tekst != null)
                    {
                        zapisano = zapisano && Tekst.ZapiszDane();
                    }
                    if (Objasnienia != null)
                    {
                        zapisano = zapisano && Objasnienia.ZapiszDane();
                    }
                    if (CzescRegulacyjna != null)
                    {
                        zapisano = zapisano && CzescRegulacyjna.ZapiszDane();
                    }
                    if (PrognozaDlugu != null)
                    {
                        zapisano = zapisano && PrognozaDlugu.ZapiszDane();
                    }
                    if (PozycjeGospodarstwoPomocnicze != null)
                    {
                        zapisano = zapisano && PozycjeGospodarstwoPomocnicze.ZapiszDane();
                    }
                    if (PozycjeFunduszCelowy != null)
                    {
                        zapisano = zapisano && PozycjeFunduszCelowy.ZapiszDane();
                    }
                    if (PozycjeRachunekDochodowWlasnych != null)
                    {
                        zapisano = zapisano && PozycjeRachunekDochodowWlasnych.ZapiszDane();
                    }
                    if (PozycjeRachunekDochodowOswiatowych != null)
                    {
                        zapisano = zapisano && PozycjeRachunekDochodowOswiatowych.ZapiszDane();
                    }
                    if (PozycjeZakladBudzetowy != null)
                    {
                        zapisano = zapisano && PozycjeZakladBudzetowy.ZapiszDane();
                    }
                    if (WPF != null)
                    {
                        zapisano = zapisano && WPF.ZapiszDane();
                    }
                    if (WPFPrzedsiewziecia != null)
                    {
                        zapisano = zapisano && WPFPrzedsiewziecia.ZapiszDane();
                    }
                    if (SymulacjaWPF != null)
                    {
                        zapisano = zapisano && SymulacjaWPF.ZapiszDane();
                    }
                    if (SymulacjaAnalizaWPF != null)
                    {
                        zapisano = zapisano && SymulacjaAnalizaWPF.ZapiszDane();
                    }
                }
                // Amount recalculation runs whether or not the parts saved, and any exception from
                // it is swallowed, so a failure here never changes the result.
                try
                {
                    ((DBDokument) dbWrapper).AktualizujKwotyWDokumencie(ID);
                }
                catch (Exception)
                {
                }

                // Matches are gathered first and removed in a second loop, so KolekcjaZalacznikow
                // is not modified while it is being enumerated.
                KolekcjaZalacznikow kolekcjaZalacznikowDousuniecia = new KolekcjaZalacznikow();
                foreach (Zalacznik zalacznik in KolekcjaZalacznikow)
                {
                    // Zalaczniki is used as a bit mask. An attachment with a non-empty code is
                    // dropped when its dictionary entry's WartoscBitowa shares no bit with the
                    // mask. For example, 4 & 3 = 0 drops it, while 4 & 5 = 4 keeps it. Attachments
                    // with an empty code are never dropped.
                    if (zalacznik.Kod != "" &&
                        ((SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(
                              SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, zalacznik.Kod).WartoscBitowa) &
                         Zalaczniki) == 0)
                    {
                        kolekcjaZalacznikowDousuniecia.Add(zalacznik);
                    }
                }
                foreach (Zalacznik zalacznik in kolekcjaZalacznikowDousuniecia)
                {
                    KolekcjaZalacznikow.Remove(zalacznik);
                }
                // Notifications fire only when the header and every attempted part saved; pruning
                // above happens even when this is false.
                if (zapisano)
                {
                    var args = new DomainObjectChangedEventArgs();
                    args.Type = DomainObjectChangedEventArgs.ActionType.updated;
                    args.ID = ID;
                    args.ModifiedObject = this;
                    OnZapisanoDoBazy();
                    OnDatabaseChanged(args);
                }
                if (!NieZapisujZalacznikow && OdswiezZalacznikiPoZapisieDokumentu)
                {
                    WyczyscWszysktieZalaczniki();
                    ZaladujWszystkieZalaczniki();
                    // The flag is cleared after one clear-and-reload, so a later save does not
                    // reload again unless the flag is set once more.
                    OdswiezZalacznikiPoZapisieDokumentu = false;
                }
                return zapisano;
            }
            catch (VerificationException ex)
            {
                // Only VerificationException is turned into an error dialog with a false result;
                // other exceptions from the saves propagate to the caller.
                onDomainDialog(

                    "Zapisanie dokumentu nie powiodło się:" + Environment.NewLine + ex.Message,

                    DomainDialog.MessageType.error);
                return false;
            }
        }

        /// <summary>
        /// The related documents, status features and verifier data are written only after
        /// ZapiszWszystko accepts the row; otherwise false is returned and none of them are
        /// touched.
        /// </summary>
        protected override bool ZapiszDoBazy()
        {
            if (((DBDokument)dbWrapper).ZapiszWszystko(Row))
            {
                new DBDokumentZwiazany().UpdateTable(DokumentyZwiazane);
                _statusManager.ZapiszCechy();
                Weryfikator.ZapiszDoBazy();
                return true;
            }
            return false;
        }

        public override void Close()
        {
            // Each attachment is closed with true before the base Close runs on the document
            // itself.
            foreach (Zalacznik zal in this.KolekcjaZalacznikow)
                zal.Close(true);

            base.Close();
        }

        public void UstalNrKolejny(bool force)
        {
            // Uses no id parameter; null is sent in the "id" slot of the query.
            UstalNrKolejny(force, null);
        }

        public void UstalNrKolejny(bool force, Object id)
        {
            // A number is assigned only when none is set yet (0) or when force is true; both
            // operands of | are plain bools, so the outcome matches ||.
            if (Kolejnosc == 0 | force)
            {
                try
                {
                    var pc = new SimpleParameterCollection();
                    pc.Add(new SimpleParameter("typ", Typ));
                    pc.Add(new SimpleParameter("jstConstID", jstConstId));
                    pc.Add(new SimpleParameter("rok", RokBudzetowy));
                    pc.Add(new SimpleParameter("id", id));

                    // The next number is the stored maximum for this type, jstConstID and budget
                    // year (with id) plus one. For example, a maximum of 7 gives 8. If the lookup
                    // throws, Kolejnosc keeps its previous value.
                    Kolejnosc = ((DBDokument) dbWrapper).PodajMaksymalnaKolejnosc(pc) + 1;
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
