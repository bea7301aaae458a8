/*
 * Attachment items built on PozycjeJPB, which both constructors register on the Dokument.
 * ZaladujSlowniki adds to the base dictionaries a unit list limited to the WRSJO unit type under
 * the document's unit, as of the dictionary date. UstawTyp picks the attachment type through its
 * dictionary code.
 */
using Model.Administracja;
using System.Collections;

namespace Model.Uchwaly
{
    public class PozycjeRachunekDochodowOswiatowych : PozycjeJPB
    {
        public PozycjeRachunekDochodowOswiatowych(Dokument dokument, bool dontLoadFromDataBase)
            : base(dokument, dontLoadFromDataBase)
        {
            dokument.PozycjeRachunekDochodowOswiatowych = this;
        }

        public PozycjeRachunekDochodowOswiatowych(Dokument dokument)
          : base(dokument)
        {
            dokument.PozycjeRachunekDochodowOswiatowych = this;
        }

        public override void ZaladujSlowniki()
        {
            base.ZaladujSlowniki();

            System.Collections.ArrayList kodyRodzajowJednostek = new System.Collections.ArrayList();
            // Czy Jednostka jest JO?
            var rodzajJednostki = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyJst, PozycjaSlownika.TypJednostki.WRSJO.ToString());
            // If the dictionary has no WRSJO entry, the list of kinds stays empty and is passed on
            // unchanged.
            if (rodzajJednostki != null)
            {
                kodyRodzajowJednostek.Add(rodzajJednostki.ID);
            }

            // jstConstId must be a boxed Guid, and the result replaces whatever _jednostki the
            // base call set.
            _jednostki = jstSelector.GetInstance().PodajJednostki(kodyRodzajowJednostek, (System.Guid)this.Dokument.jstConstId, this.StanSlownikaNaDzien);
            
          }

        protected override void UstawTyp()
        {
            Typ = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PlanyFinansoweRachunkowDochodowOswiatowych");
        }
    }
}
