/*
 * Abstract base for WPF document wizards that passes its constructors through to the
 * planning-document wizard and adds two helpers. One sends a document's boundary years to the
 * sender list and copies back what the list returns. The other shows an information dialog with
 * hints taken from the source document's WPF simulation analysis.
 */
using Model.Uchwaly;
using Model.UchwalyWPF;
using Model.Common;
using Model.UchwalyWPF.Kreatory;

namespace Model.UchwalyWPF.Kreatory
{
   /// <summary>
   /// przechowuje wspólne metody dla tworzenia dokumentu w WPF'ie
   /// </summary>
   public abstract class KreatorTworzacyDokumentWPF : Model.Uchwaly.Kreatory.KreatorTworzacyDokumentPlanistyczny
   {
      public KreatorTworzacyDokumentWPF(Element element)
         : base(element) { }
      public KreatorTworzacyDokumentWPF(Lista lista)
         : base(lista) { }
      public KreatorTworzacyDokumentWPF(Lista lista, Element element)
         : base(lista, element) { }

      /// <summary>
      /// Ustalenie Lat Granicznych w edytorze dokumentu
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="dok"></param>
      public void UstalLataGraniczne(object sender, Dokument dok)
      {
         // Seeds the arguments with the document's budget year and current boundary years, so the
         // list works from the document's present values.
         ListaDokumentowWPF.UstalenieLatGranicznychWPFEventArgs doUaktualnienia = new ListaDokumentowWPF.UstalenieLatGranicznychWPFEventArgs() { RokBazowy = dok.RokBudzetowy, OstRokPrognozyDlugu = dok.OstRokPrognozyDluguWPF, OstRokLimituWydatkow = dok.OstRokLimituWydatkowWPF };

         ((ListaDokumentowWPF)sender).UaktualnijLataGraniczne(doUaktualnienia);
         // -1 marks no update; the limit year is copied only together with the debt-forecast year
         // and is not checked on its own.
         if (doUaktualnienia.OstRokPrognozyDlugu != -1)
         {
            dok.OstRokPrognozyDluguWPF = doUaktualnienia.OstRokPrognozyDlugu;
            dok.OstRokLimituWydatkowWPF = doUaktualnienia.OstRokLimituWydatkow;
         }
      }

      /// <summary>
      /// wyświetlenie dodatkowych wskazówek dla operatora po uruchomieniu kreatora
      /// </summary>
      /// <param name="dokZrodlowy"></param>
      public void WyswietlDodatkoweWskazowki(Dokument dokZrodlowy)
      {
         string dW = ((SymulacjaAnalizaWPF)dokZrodlowy.SymulacjaAnalizaWPF).DodatkoweWskazowkiPoWykonaniuKreatora();
         // An empty string means there are no hints, so no dialog is shown.
         if (dW != string.Empty)
         {
            onDomainDialog(dW, DomainDialog.MessageType.information);
         }
      }
   }
}
