/*
 * Carries an UwagiPozycja table and Uwagi value for the Sprawozdanie named by Spr_Id, as a
 * component of a communication package. XML writing and reading are passed on to
 * SerializatorZadanieKorekty. Przetworz and OdzyskanoSkladnik each load the stored Sprawozdanie,
 * take its dated variant, apply this object through UwzglednijZadanieKorekty and save it. Both do
 * nothing when no Sprawozdanie with that id exists. WyslanoSkladnik instead marks a status
 * attribute on the Sprawozdanie once the package has been sent.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using DBWrapper.Administracja;
using DBWrapper.Helpers;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Model.Helpers;
using Velletec.UserAccess;

namespace Model.Sprawozdania
{
    public class ZadanieKorekty : AbstractDomainClass, ISkladnikPaczkiKom
    {
        private Guid _spr_ID;
        private Guid _sprTyp;
        private object _uwagi;
        private DataTable _uwagiPozycja;
        private bool _zaladowanyZXml;

        public Guid Spr_Id
        {
            get { return _spr_ID; }
            set { _spr_ID = value; }
        }

        public Guid SprTyp
        {
            get { return _sprTyp; }
            set { _sprTyp = value; }
        }

        public object Uwagi
        {
            get { return _uwagi; }
            set { _uwagi = value; }
        }

        public DataTable UwagiPozycja
        {
            get { return _uwagiPozycja; }
            set { _uwagiPozycja = value; }
        }

        public ZadanieKorekty()
        {
            // The table starts with an ID column of type Guid and an Uwagi column of type string.
            // Rows loaded into it must fit this shape.
            _uwagiPozycja = new DataTable("UwagiPozycja");
            _uwagiPozycja.Columns.Add(new DataColumn("ID", typeof(Guid)));
            _uwagiPozycja.Columns.Add(new DataColumn("Uwagi", typeof(string)));
        }
        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                Serializacja.SerializatorZadanieKorekty.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The whole object is filled by SerializatorZadanieKorekty from the reader's current
        /// position. WersjaSkladnika is passed in but does not affect how this object is loaded.
        /// </summary>
        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                Serializacja.SerializatorZadanieKorekty.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the Sprawozdanie on every call. The name is built from the fixed prefix, the type
        /// code from SlownikHelper (only when TypSpr is not DBNull), a three-space gap with "W:"
        /// and the version, then PodajInfoDoPaczki.
        /// </summary>
        public string PobierzNazwe()
        {
            Sprawozdanie spr = new Sprawozdanie(Spr_Id);
            string nazwa = "Żądanie korekty sprawozdania ";
            if (spr.TypSpr != DBNull.Value)
            {
                nazwa += (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)spr.TypSpr).Kod;
            }

            nazwa += "   W:" + spr.Wersja.ToString();
            nazwa += spr.PodajInfoDoPaczki();
            return nazwa;
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        /// <summary>
        /// Przetwarza żądanie korekty sprawozdania. W przypadku, kiedy nie ma sprawozdania o takim ID
        /// jest ignorowane. 
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            // The existence check lets a request for an unknown Sprawozdanie id pass without
            // error. The method returns null in both cases.
            DBSprawozdanie db = new DBSprawozdanie();
            if (db.CzySprawozdanieIstniejeGuid(Spr_Id))
            {
                Sprawozdanie spr = new Sprawozdanie(Spr_Id);
                // The dated variant is looked up with the stored Sprawozdanie's own
                // StanSlownikaNaDzien, id and type. The cast to Guid throws if TypSpr is DBNull.
                Sprawozdanie sprNaDzien = Sprawozdanie.PodajKonkretneSprawozdanie(spr.StanSlownikaNaDzien, spr.ID, (Guid)spr.TypSpr);
                // IgnoreRights is set before applying and saving, so the change is written without
                // the usual rights handling.
                sprNaDzien.IgnoreRights = true;
                sprNaDzien.UwzglednijZadanieKorekty(this);
                sprNaDzien.ZapiszDane();
            }
            return null;
        }


        /// <summary>
        /// Zwraca wersję skladnika pakietu komunikacyjnego
        /// </summary>
        public int PobierzWersje()
        {
            // Always 0, whatever was read from the package.
            return 0;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            get { return _zaladowanyZXml; }
            set { _zaladowanyZXml = value; }
        }

        /// <summary>
        /// Dostępny jest jedynie podgląd żądania korekty.
        /// </summary>
        public bool DostepnyPodglad
        {
            // Always true; preview is the only kind of access this component reports.
            get { return true; }
        }

        /// <summary>
        /// Wywołuje się, kiedy pakiet jest wysłany. Sprawozdanie otrzymuje zaznaczenie atrybutu dynamicznego status.
        /// </summary>
        public void WyslanoSkladnik(DateTime data, ArrayList odbiorcy, Type typ = null)
        {
            Sprawozdanie spr = new Sprawozdanie(Spr_Id);
            // The attribute is marked on the loaded Sprawozdanie and only persists because
            // ZapiszDane follows. The date, recipient and type arguments are not used here.
            spr.StatusManager.ZaznaczODanymAtrybucie("StatusUstawianyPoWyslaniuZadaniaKorektySprawozdania");
            spr.ZapiszDane();
        }
        /// <summary>
        /// Wywołuje się, kiedy pakiet jest odzyskiwany ze skrzynki (ponieważ nie udało się wysłać do odbiorcy). 
        /// Uwzględnia żądanie korekty ponownie.
        /// </summary>
        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            
            DBSprawozdanie db = new DBSprawozdanie();
            if (db.CzySprawozdanieIstniejeGuid(Spr_Id))
            {
                Sprawozdanie spr = new Sprawozdanie(Spr_Id);
                // Unlike Przetworz, this takes StanSlownikaNaDzien from this object rather than
                // from the stored Sprawozdanie, and it does not set IgnoreRights before saving.
                Sprawozdanie sprNaDzien = Sprawozdanie.PodajKonkretneSprawozdanie(this.StanSlownikaNaDzien, spr.ID, (Guid)spr.TypSpr);
                sprNaDzien.UwzglednijZadanieKorekty(this);
                sprNaDzien.ZapiszDane();
            }
        }

    }
}
