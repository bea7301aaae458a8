/*
 * Wraps one of three kinds of communication package: a single PaczkaKomunikacyjna, a list of
 * Trezor packages or a list of GUS packages. Each constructor sets just one backing field, so
 * callers must use only the methods for the kind they wrapped. For the general package, recipients
 * are picked in a DataTable, checked by WeryfikujDane and Weryfikuj, and then stored in the draft
 * or outbox folder through Komunikacja.Instance.Skrzynka, with results reported through
 * onDomainDialog. PrzygotujZawartoscDoWyswietlenia writes the package XML to a temporary file that
 * all instances share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml;
using Model.Common;

namespace Model.Komunikacja
{
    public class IPaczkaKomWrapper : Element
    {
        /// <summary>
        /// Only one of these three fields is set, by whichever constructor ran; the other two stay
        /// null, so methods that read them fail for the wrong kind of wrapper.
        /// </summary>
        private PaczkaKomunikacyjna _paczka;
        private List<PaczkaKomunikacyjnaTrezor> _paczkaTrezor;
        private List<PaczkaKomunikacyjnaGus> _paczkaGus;
        /// <summary>
        /// Stays true until this instance has written its XML to the temporary file at least once.
        /// </summary>
        private bool _niePobranyXml = true;
        /// <summary>
        /// Static, so shared by every wrapper: it records which instance last wrote the shared
        /// temporary file, so that another instance knows it must rewrite it.
        /// </summary>
        private static IPaczkaKomWrapper _ostatniZapisanyXml;

        public IPaczkaKomWrapper(PaczkaKomunikacyjna paczka)
        {
            _paczka = paczka;
        }

        public IPaczkaKomWrapper(List<PaczkaKomunikacyjnaTrezor> paczkiTrezor)
        {
            _paczkaTrezor = paczkiTrezor;
        }

        public IPaczkaKomWrapper(PaczkaKomunikacyjnaTrezor paczkaTrezor)
        {
            // A single Trezor package is put into a one-element list, so the Trezor methods handle
            // one package and many in the same way.
            _paczkaTrezor = new List<PaczkaKomunikacyjnaTrezor>();
            _paczkaTrezor.Add(paczkaTrezor);
        }

        public IPaczkaKomWrapper(List<PaczkaKomunikacyjnaGus> paczkiGus)
        {
            _paczkaGus = paczkiGus;
        }

        public IPaczkaKomWrapper(PaczkaKomunikacyjnaGus paczkaGus)
        {
            _paczkaGus = new List<PaczkaKomunikacyjnaGus>();
            _paczkaGus.Add(paczkaGus);
        }

        /// <summary>
        /// Metoda powinna zwrócić opis odbiorców (mogą to być tylko jednostki JST dla sprawozdań)
        /// </summary>
        public DataTable PobierzOpisOdbiorcow()
        {
            // The package supplies the recipient keys, and the database wrapper turns them into a
            // descriptive table.
            var dt = new DBWrapper.Komunikacja.DBIPaczkaKomWrapper().PobierzOpisOdbiorcow(_paczka.PobierzOdbiorcow());
            return dt;
        }

        public DataTable PobierzOpisMozliwychOdbiorcow()
        {
            var dt = new DBWrapper.Komunikacja.DBIPaczkaKomWrapper().PobierzOpisOdbiorcow(_paczka.PobierzMozliwychOdbiorcow());
            return dt;
        }

        public DataTable PobierzZawartosc()
        {
            // The package content is an XML string, which DataTableSerializer flattens into one
            // DataTable.
            var xtr = new XmlTextReader(new System.IO.StringReader(_paczka.PobierzZawartosc()));
            var serializer = new DataTableSerializer();
            return serializer.FlatDeserialize(xtr);
        }

        public void DodajOdbiorcow(DataTable zaznaczenia)
        {
            // Each row needs a bool "Zaznacz" column and a Guid "jst_ConstID" column; rows with
            // Zaznacz false are skipped.
            foreach (DataRow r in zaznaczenia.Rows)
            {
                if ((bool)r["Zaznacz"] == true)
                    _paczka.DodajOdbiorce((Guid)r["jst_ConstID"]);
            }
        }

        public void UsunOdbiorcow(DataTable zaznaczenia)
        {
            foreach (DataRow r in zaznaczenia.Rows)
            {
                if ((bool)r["Zaznacz"] == true)
                    _paczka.UsunOdbiorce(r["jst_ConstID"]);
            }
        }

        public override bool WeryfikujDane()
        {
            // Clearing first stops errors from an earlier check from carrying over into this
            // result.
            ErrorList.Clear();
            // Example: a 120-character Nazwa with NazwaMaxLength 100 adds an error tagged with the
            // field name "Nazwa".
            if (_paczka.Nazwa.Length > _paczka.NazwaMaxLength)
            {
                ErrorList.Add(new Error("Przekroczono dozwoloną ilość znaków w polu 'Nazwa' (" + _paczka.NazwaMaxLength.ToString() + ").", ErrorTypes.Error, "Nazwa"));
            }

            if (_paczka.Opis.Length > _paczka.OpisMaxLength)
            {
                ErrorList.Add(new Error("Przekroczono dozwoloną ilość znaków w polu 'Opis' (" + _paczka.OpisMaxLength.ToString() + ").", ErrorTypes.Error, "Opis"));
            }

            if (ErrorList.Count > 0)
                return false;
            else
                return true;
        }

        public bool Weryfikuj()
        {
            if (!WeryfikujDane())
            {
                // All messages are joined under one header line, one per line, and shown in a
                // single error dialog.
                StringBuilder str = new StringBuilder();
                str.Append("Wystąpił błąd.");

                foreach (Error err in ErrorList)
                {
                    str.Append("\n");
                    str.Append(err.ErrorMessage);
                }

                onDomainDialog(str.ToString(), DomainDialog.MessageType.error);
                return false;
            }

            return true;
        }

        public bool DodajDoRoboczej()
        {
            // A package that needs no RIO package is treated as success without being validated or
            // stored.
            if (!_paczka.CzyTworzycPaczkeRIO)
                return true;

            if (!Weryfikuj())
                return false;

            // Guid.Empty means nothing was stored, so no dialog is shown, but the method still
            // returns true.
            if (!Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczej(_paczka).Equals(Guid.Empty))
            {
                onDomainDialog(KolekcjaTekstow.PodatTekst(KomunikacjaRodzajeTekstow.infoRoboczej), DomainDialog.MessageType.information);
            }

            return true;
        }

        public bool DodajDoRoboczejTrezor()
        {
            // Success depends only on a positive count from the mailbox; zero gives no dialog and
            // false.
            if (Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczejTrezor(_paczkaTrezor) > 0)
            {
                onDomainDialog("Dane sprawozdawcze dla dysponenta zostały dodane do skrzynki roboczej", DomainDialog.MessageType.information);
                return true;
            }

            return false;
        }

        public bool DodajDoRoboczejGus()
        {
            if (Komunikacja.Instance.Skrzynka.DodajWiadomoscDoRoboczejGus(_paczkaGus) > 0)
            {
                onDomainDialog("Dane sprawozdawcze dla GUS zostały dodane do skrzynki roboczej", DomainDialog.MessageType.information);
                return true;
            }

            return false;
        }

        public bool DodajDoNadawczej()
        {
            if (!_paczka.CzyTworzycPaczkeRIO)
                return true;

            if (!Weryfikuj())
                return false;

            if (!Komunikacja.Instance.Skrzynka.DodajWiadomoscDoNadawczej(_paczka).Equals(Guid.Empty))
            {
                onDomainDialog(KolekcjaTekstow.PodatTekst(KomunikacjaRodzajeTekstow.infoNadawczej), DomainDialog.MessageType.information);
            }

            return true;
        }

        public bool DodajDoNadawczejTrezor()
        {
            if (Komunikacja.Instance.Skrzynka.DodajWiadomoscDoNadawczejTrezor(_paczkaTrezor) > 0)
            {
                onDomainDialog("Dane sprawozdawcze dla dysponenta zostały wysłane", DomainDialog.MessageType.information);
                return true;
            }
            return false;
        }

        public bool DodajDoNadawczejGus()
        {
            if (Komunikacja.Instance.Skrzynka.DodajWiadomoscDoNadawczejGus(_paczkaGus) > 0)
            {
                onDomainDialog("Dane sprawozdawcze dla GUS zostały wysłane", DomainDialog.MessageType.information);
                return true;
            }

            return false;
        }

        public bool Podpisz()
        {
            bool b = _paczka.Podpisz();

            // The information dialog appears only when signing succeeded.
            if (b)
                onDomainDialog(KolekcjaTekstow.PodatTekst(KomunikacjaRodzajeTekstow.infoPodpisanoJedna), DomainDialog.MessageType.information);

            return b;
        }

        public string PrzygotujZawartoscDoWyswietlenia()
        {
            // The path is in the current working directory and is the same for every instance.
            string ss = System.Environment.CurrentDirectory + "\\tmpXml.xml";

            // Example: A writes, then B writes, then A is asked again; _ostatniZapisanyXml is B,
            // so A rewrites the file.
            if (_niePobranyXml || _ostatniZapisanyXml != this)
            {
                // FileMode.Create truncates any existing file before the XML is written.
                System.IO.FileStream fs = new System.IO.FileStream(ss, System.IO.FileMode.Create);
                _paczka.PobierzXml().WriteTo(fs);
                fs.Close();

                _niePobranyXml = false;
                _ostatniZapisanyXml = this;
            }

            return ss;
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
