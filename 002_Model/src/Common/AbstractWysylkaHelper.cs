/*
 * Defines the default answers of an office-specific sending helper: which sending and distribution
 * features exist and how communication packages are built. Only MozeWysylacDokumentyPlanistyczne
 * is true by default and every other flag is false. Every Przygotuj method returns null, and both
 * date setters do nothing. Flags and methods are independent members, so turning a flag on does
 * not by itself produce any package.
 */
using System;
using System.Collections;
using Model.Komunikacja;

namespace Model.Common
{
    /// <summary>
    /// Przygotowanie paczek komunikacyjnych do wysyłki, zależne od rodzaju urzędu (SubSystemFactory):
    /// domyślnie urząd wysyła dokumenty planistyczne, a niczego innego nie wysyła ani nie dystrybuuje; klasy
    /// pochodne włączają swoje funkcje (a MF wyłącza wysyłkę dokumentów).
    /// </summary>
    public abstract class AbstractWysylkaHelper : AbstractDomainClass
    {
        /// <summary>
        /// The only feature enabled by default. A derived class can return false to turn document
        /// sending off.
        /// </summary>
        public virtual bool MozeWysylacDokumentyPlanistyczne
        {
            get { return true; }
        }

        /// <summary>
        /// Off by default, and separate from MozeWysylacDokumentyPlanistyczne, which is on.
        /// </summary>
        public virtual bool DostepnePrzygotowanieDoWyslaniaDokumentow
        {
            get { return false; }
        }

        public virtual bool DostepnePrzygotowanieDoWyslaniaSprawozdan
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacSlowniki
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacSlownikJednostek
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacSlownikJednostekDoZwiazkow
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacSlownikiKlasyfikacjiBudzetowej
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacRegulyKontrolne
        {
            get { return false; }
        }

        public virtual bool MozeDystrybuowacDaneKontrolne
        {
            get { return false; }
        }

        /// <summary>
        /// The default builds no package and returns null, even though document sending is enabled
        /// by default.
        /// </summary>
        public virtual PaczkaKomunikacyjna PrzygotujDokumentPlanistycznyDoWysylki(Model.Uchwaly.Dokument dokument)
        {
            return null;
        }

        /// <summary>
        /// The array overload also returns null rather than an empty array, so its result must be
        /// checked for null before iterating.
        /// </summary>
        public virtual PaczkaKomunikacyjna[] PrzygotujDokumentPlanistycznyDoWysylki(Model.Uchwaly.Dokument[] dokumenty)
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujZgodeNaSprostowanieDokumentuDoWysylki(Model.Uchwaly.Dokument dokument)
        {
            return null;
        }

        /// <summary>
        /// The default records no send date.
        /// </summary>
        public virtual void UstawDateWyslaniaDokumentu(Model.Uchwaly.Dokument dokument, object dataWyslania)
        {
        }

        /// <summary>
        /// The default returns null whatever period, package and all-units flag are given.
        /// </summary>
        public virtual PaczkaKomunikacyjna[] PrzygotujSprawozdaniaDoWysylki(Guid oks_ID, Guid paczka_ID, string nazwaPaczki, bool czyDlaWszystkichJST)
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujZadanieKorektySprawozdaniaDoWysylki(Model.Sprawozdania.Sprawozdanie spr)
        {
            return null;
        }

        public virtual void UstawDateWyslaniaSprawozdania(Model.Sprawozdania.Sprawozdanie spr, object dataWyslania)
        {
        }

        public virtual PaczkaKomunikacyjna PrzygotujRegulyDoWysylki()
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujWszystkieSlownikiDoWysylki()
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujSlownikDoWysylki(Guid mslo_ID)
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujSlownikJednostekDoWysylki(Guid jstConstID)
        {
            return null;
        }

        /// <summary>
        /// The default returns null regardless of the collection passed in.
        /// </summary>
        public virtual PaczkaKomunikacyjna PrzygotujSlownikJednostekDoWysylkiDoZwiazkow(ICollection collection)
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna PrzygotujWszystkieZatwierdzoneRozporzadzeniaDoWysylki()
        {
            return null;
        }

        public virtual PaczkaKomunikacyjna[] PrzygotujDaneKontrolneDoWysylki(Guid id)
        {
            return null;
        }
    }
}
