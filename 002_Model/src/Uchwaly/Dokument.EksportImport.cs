/*
 * Reads and writes a planning document as XML, and loads earlier Rb-27s and Rb-28s reports for WPF
 * verification. Export writes a DokumentPlanistyczny root holding either freshly built document
 * XML or, after a signed import, the stored signed bytes plus their signatures. Import reads the
 * whole input into an XmlDocument and validates it against the embedded document schema and the
 * XML-DSig core schema. It then imports and verifies the data, saves it twice, and finally reads
 * and checks the XAdES signatures. The methods share KolekcjaZalacznikow, WyeksportowanyXml,
 * PodpisyXAdES, ErrorList and the status and verification flags, so a signed import changes how
 * later exports behave.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Model.Common;
using Model.Uchwaly.Zalaczniki;
using Model.Sprawozdania;

namespace Model.Uchwaly
{
    public partial class Dokument
    {
        #region Metody

        /// <summary>
        /// Fills up to fourteen report fields for this unit, one Rb-27s and one Rb-28s per period.
        /// The periods are period code 3 and period code 4 of the year before RokBudzetowy, and
        /// period code 4 of each of the six years before that. For RokBudzetowy 2020 that means
        /// 2019 codes 3 and 4, then 2018 down to 2013 code 4. A period or report that is not found
        /// leaves its field as it was; nothing is reset to null here.
        /// </summary>
        private void ZaladujSprawozdaniaDoWeryfikacjiWPF()
        {
            DBWrapper.Sprawozdania.DBOkres okres = new DBWrapper.Sprawozdania.DBOkres();

            // All dictionary lookups use the dictionary state as of StanSlownikaNaDzien, so the
            // period type and both period codes come from the same dictionary version.
            Guid idTypOkresu = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyOkresowSprawozdawczych,
                "OkresMF");
            Guid idOkres3 = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF,
                "3");
            Guid idOkres4 = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.okresyMF,
                "4");

            object oIDOkresu;
            object idSprawozdania;
            // Kept boxed as false and unboxed at each call below; the two year-7 lookups pass null
            // in that position instead.
            object isAutopoprawa = false;

            // A null result means no such period exists, so both lookups for that period are
            // skipped.
            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 1, idTypOkresu, idOkres3);
            if (oIDOkresu != null)
            {
                // jstConstId must hold a boxed Guid, or the cast throws before any lookup happens.
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                // A null ID means no report of this type for the unit and period; the field then
                // keeps its earlier value.
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw3 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw3 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            // Same pair of lookups as above, for period code 4 of the previous year.
            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 1, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_1kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_1kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            // The remaining blocks step back one year each, from RokBudzetowy - 2 to RokBudzetowy
            // - 7, always using period code 4.
            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 2, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_2kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_2kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 3, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_3kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_3kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 4, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_4kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_4kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 5, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_5kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_5kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 6, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_6kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    (bool)isAutopoprawa);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_6kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }

            // Last block, seven years back. Its two report lookups pass null as the final argument
            // rather than the boxed false.
            oIDOkresu = okres.PodajGuidOkresu(RokBudzetowy - 7, idTypOkresu, idOkres4);
            if (oIDOkresu != null)
            {
                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-27s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb27s_7kw4 = new Model.Sprawozdania.Rb27s((Guid)idSprawozdania);
                }

                idSprawozdania = Sprawozdania.Sprawozdanie.PodajIDSprawozdania(StanSlownikaNaDzien,
                    (Guid)jstConstId,
                    "Rb-28s",
                    (Guid)oIDOkresu,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
                if (idSprawozdania != null)
                {
                    _SprawozdanieDlaWeryfikacjiWPF_Rb28s_7kw4 = new Model.Sprawozdania.Rb28s((Guid)idSprawozdania);
                }
            }
        }

        /// <summary>
        /// Runs before the first verification. Tables are registered first. Only for the WPF
        /// category are the budget document and the earlier reports loaded, so their fields are
        /// filled before checks that may read them.
        /// </summary>
        private void _weryfikator_PrzedPierwszaWeryfikacja(object sender, EventArgs e)
        {
            RejestrujTabeleDlaWeryfikatora();
            if (CzyNadkategoriaWPF)
            {
                ZaladujDokumentBudzetowyDoWeryfikacjiWPF(true);
                ZaladujSprawozdaniaDoWeryfikacjiWPF();
            }
        }
        #endregion

        #region Właściwości

        /// <summary>
        /// Created on first read from JstID and cached in _jednostka. It stays null while JstID is
        /// not a Guid; the is-Guid test alone already rules out null and DBNull. Once created, it
        /// is not rebuilt if JstID changes later.
        /// </summary>
        public Model.Administracja.Jednostka Jednostka
        {
            get
            {
                if (_jednostka == null && JstID != null && JstID != DBNull.Value && JstID is Guid)
                {
                    _jednostka = new Model.Administracja.Jednostka((Guid)JstID);
                }

                return _jednostka;
            }
        }

        public bool OdswiezZalacznikiPoZapisieDokumentu
        {
            get
            {
                return _oswiezzalacznikipozapisiedokumentu;
            }
            set
            {
                _oswiezzalacznikipozapisiedokumentu = value;
            }
        }

        public bool NieZapisujZalacznikow
        {
            get
            {
                return _nieZapisujZalacznikow;
            }
            set
            {
                _nieZapisujZalacznikow = value;
            }
        }

        /// <summary>
        /// Set to true by Importuj after it accepts XAdES signatures, together with
        /// CichaZmianaStatusu.
        /// </summary>
        public bool CichaWeryfikacja
        {
            get
            {
                return _cichaWeryfikacja;
            }
            set
            {
                _cichaWeryfikacja = value;
            }
        }

        /// <summary>
        /// False only for the WPF simulation category; every other document requires a role for an
        /// electronic signature.
        /// </summary>
        public bool PodpisElektronicznyWymagaRoli
        {
            get
            {
                if (CzyNadkategoriaSymulacjaWPF)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region Metody importu/eksportu
        /// <summary>
        /// Loads all attachments before writing, so the Zalaczniki element covers the full
        /// collection and not only attachments already in memory. This method calls
        /// WriteStartDocument itself, so the writer must not have started a document yet.
        /// </summary>
        public void Eksportuj(XmlWriter xml)
        {
            ZaladujWszystkieZalaczniki();

            xml.WriteStartDocument();
            xml.WriteStartElement("DokumentPlanistyczny");
            xml.WriteAttributeString("Wersja", XML_NR_WERSJI);

            EksportujDokument(xml);
            // Signatures are appended only when the stored signed XML is also what
            // EksportujDokument writes, so they sit next to the same bytes they were read and
            // verified against.
            if (WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia)
            {
                EksportXMLPodpisy(xml);
            }

            xml.WriteEndElement();
            xml.WriteEndDocument();
        }

        public void EksportujDokument(XmlWriter xml)
        {
            // After a signed import, WyeksportowanyXml holds the exact OuterXml of the signed
            // Dokument element. It is written verbatim, so no current field value or attachment
            // reaches the output on this path.
            if (WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia)
            {
                xml.WriteRaw(System.Text.Encoding.UTF8.GetString(WyeksportowanyXml));
                return;
            }

            xml.WriteStartElement("Dokument");
                // Called directly after WriteStartElement, so anything it writes attaches to the
                // Dokument element before any child content.
                AddXmlIdForSignature(xml);
                // Wersja must hold a string; a DBNull value makes the cast throw.
                xml.WriteAttributeString("Wersja", (string)Wersja);
                xml.WriteAttributeString("ConstId", ConstID.ToString());
                xml.WriteStartElement("Naglowek");
                    xml.WriteStartElement("Jednostka");
                    // Every Jednostka access goes through the lazy property, so a document without
                    // a Guid JstID fails here with a null reference. Regon is trimmed before
                    // writing.
                    xml.WriteElementString("Nazwa", Jednostka.Nazwa);
                    xml.WriteElementString("Typ", Jednostka.Typ.Kod.ToString());
                    xml.WriteElementString("Regon", Jednostka.Regon.Trim());
                    xml.WriteElementString("WK", Jednostka.WK);
                    xml.WriteElementString("PK", Jednostka.PK);
                    xml.WriteElementString("GK", Jednostka.GK);
                    xml.WriteElementString("GT", Jednostka.GT);
                    xml.WriteElementString("PT", Jednostka.PT);
                    // KodMSWiA is written only when it is not the empty string.
                    if (Jednostka.KodMSWiA != String.Empty) xml.WriteElementString("KodMSWiA", Jednostka.KodMSWiA);
                    xml.WriteEndElement();

                    // Kategoria must be a Guid. Its dictionary item code is written, not the Guid
                    // itself.
                    xml.WriteElementString("Kategoria", Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)Kategoria).Kod.ToString());
                    xml.WriteElementString("RokBudzetowy", RokBudzetowy.ToString());
                    xml.WriteElementString("Numer", Numer);
                    // Both dates are written as yyyy-MM-dd and only when not DBNull; a null value
                    // here would make the cast throw.
                    if (DataWejscia != DBNull.Value) xml.WriteElementString("DataWejscia", ((DateTime)DataWejscia).ToString("yyyy-MM-dd"));
                    if (DataPodjecia != DBNull.Value) xml.WriteElementString("DataPodjecia", ((DateTime)DataPodjecia).ToString("yyyy-MM-dd"));
                    if (OrganPodejmujacy != DBNull.Value && OrganPodejmujacy is Guid) xml.WriteElementString("OrganPodejmujacy", Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)OrganPodejmujacy).Kod.ToString());
                    // Zero or negative years are treated as unset and omitted, as is the next
                    // element.
                    if (OstRokLimituWydatkowWPF > 0) xml.WriteElementString("OstRokLimituWydatkowWPF", OstRokLimituWydatkowWPF.ToString());
                    if (OstRokPrognozyDluguWPF > 0) xml.WriteElementString("OstRokPrognozyDluguWPF", OstRokPrognozyDluguWPF.ToString());
                    if (PodstawaPrawnaProcNaprawczejWPF != DBNull.Value && PodstawaPrawnaProcNaprawczejWPF is Guid)
                    {
                        xml.WriteElementString("PodstawaPrawnaProcNaprawczejWPF", Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika((Guid)PodstawaPrawnaProcNaprawczejWPF).Kod.ToString());
                    }
                    if (Dotyczy_pl_ID != DBNull.Value && Dotyczy_pl_ID is Guid)
                    {
                        // The referenced document is loaded by its ID only to write its Numer, so
                        // the XML refers to it by number.
                        Dokument dok = new Dokument((Guid)Dotyczy_pl_ID);
                        xml.WriteElementString("Dotyczy", dok.Numer);
                    }

                    if (WyborSredniejNumer != string.Empty) { xml.WriteElementString("WyborSredniejNumer", WyborSredniejNumer); }
                    if (WyborSredniejData != DBNull.Value && WyborSredniejData != null) { xml.WriteElementString("WyborSredniejData", ((DateTime)WyborSredniejData).ToString("yyyy-MM-dd")); }
                    // Written in the lowercase string form of the value, for example "true" or
                    // "false".
                    if (WyborSredniejSiedmioletniej != DBNull.Value) { xml.WriteElementString("WyborSredniejSiedmioletniej", WyborSredniejSiedmioletniej.ToString().ToLower()); }

                xml.WriteEndElement();
                if (RokBudzetowy >= 2018) //Paramentry zapisujemy tylko dla uchwał na 2018 i nowsze okresy!
                {
                    // wart is reused for each attachment type's bit value.
                    var sl = Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien);
                    long wart = 0;

                    xml.WriteStartElement("ParametryWydruku");
                    xml.WriteStartElement("ParametryWPF");
                    {
                        // The print flag is true when the attachment's bit is set in
                        // ZalacznikDruk. Example: ZalacznikDruk 6 and WartoscBitowa 2 give 6 & 2 =
                        // 2 > 0, so "true"; WartoscBitowa 1 gives 0, so "false".
                        wart = sl.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "WPF").WartoscBitowa;
                        xml.WriteElementString("CzyDrukowac", ((ZalacznikDruk & wart) > 0 ? true : false).ToString().ToLower());
                        xml.WriteElementString("PokazZmiane", UstawieniaWydruku.WPFPokazZmiane.ToString().ToLower());
                        xml.WriteElementString("PokazPoprzednieWykonanie", UstawieniaWydruku.WPFPokazPoprzednieWykonanie.ToString().ToLower());
                        xml.WriteElementString("PokazPrzewidywaneWykonanie", UstawieniaWydruku.WPFPokazPrzewidywaneWykonanie.ToString().ToLower());
                        // The stored setting hides EOP, so its value is inverted to write
                        // PokazEOP.
                        xml.WriteElementString("PokazEOP", (UstawieniaWydruku.WPFUkryjEOP ? false : true).ToString().ToLower());
                    }
                    xml.WriteEndElement();
                    xml.WriteStartElement("ParametryPrzedsiewzieciaWPF");
                    {
                        // Same bit test as above, using the bit of the PrzedsiewzieciaWPF
                        // attachment.
                        wart = sl.PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, "PrzedsiewzieciaWPF").WartoscBitowa;
                        xml.WriteElementString("CzyDrukowac", ((ZalacznikDruk & wart) > 0 ? true : false).ToString().ToLower());
                        xml.WriteElementString("OstatniRok", UstawieniaWydruku.PrzedsOstatniRok.ToString());
                        xml.WriteElementString("PokazZmiane", UstawieniaWydruku.PrzedsPokazZmiane.ToString().ToLower());
                        xml.WriteElementString("UkryjRezygnacje", UstawieniaWydruku.PrzedsUkryjRezygnacje.ToString().ToLower());
                        xml.WriteElementString("TylkoZmiany", UstawieniaWydruku.PrzedsTylkoZmiany.ToString().ToLower());
                    }
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                xml.WriteStartElement("Zalaczniki");
                // Each attachment writes its own child element, in the collection's order.
                foreach (Zalacznik zal in KolekcjaZalacznikow)
                {
                    zal.Eksportuj(xml);
                }
                xml.WriteEndElement();
            xml.WriteEndElement();
        }

        public void Eksportuj(string path)
        {
            // FileMode.Create overwrites an existing file. The writer is flushed before the
            // stream, and both are closed even when the export throws.
            FileStream ostream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            // Eksportuj(XmlWriter) writes the XML declaration itself.
            XmlWriter xml = new XmlTextWriter(ostream, Encoding.UTF8);
            try
            {
                Eksportuj(xml);
                xml.Flush();
                ostream.Flush();
            }
            finally
            {
                try
                {
                    xml.Close();
                }
                finally
                {
                    ostream.Close();
                }
            }
        }

        public void Importuj(string path)
        {
            // The file must exist; FileMode.Open throws otherwise.
            Stream istream = new FileStream(path, FileMode.Open, FileAccess.Read);
            XmlTextReader xml = new XmlTextReader(istream);
            // With no resolver, external resources referenced by the file are not fetched while it
            // is read.
            xml.XmlResolver = null;
            try
            {
                // Importuj(XmlReader) already closes the reader after loading; the finally block
                // still closes the reader and stream when the load throws.
                Importuj(xml);
            }
            finally
            {
                xml.Close();
                istream.Close();
            }
        }

        /// <summary>
        /// Ta metoda służy do zaczytania załączników Tekst i Objaśnienia z dokumentu importowanego z sesji
        /// po przetworzeniu paczki (komplet podpisów)
        /// </summary>
        public bool ImportujPoPrzetworzeniuPaczki(XmlDocument x)
        {
            // Expects the XmlDocument's first child to be the Dokument element itself. If the
            // first child is a declaration or anything else, nothing is imported, yet the method
            // still returns true. It returns true on every path that does not throw.
            XmlNode root = x.ChildNodes[0];
            if (root.NodeType == XmlNodeType.Element && root.Name == "Dokument")
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element && node.Name == "Zalaczniki")
                    {
                        foreach (XmlNode zalacznik in node)
                        {
                            if (zalacznik.NodeType == XmlNodeType.Element)
                            {
                                // The attachment element's name is looked up as a dictionary code;
                                // elements with no matching dictionary item are skipped.
                                Administracja.PozycjaSlownika pzal = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, zalacznik.Name);
                                if (pzal != null)
                                {
                                    // Every recognised attachment is replaced in the collection by
                                    // a new instance from MakeConcrete. Only Tekst and Objasnienia
                                    // are then filled from the XML; other types keep just the new
                                    // instance.
                                    KolekcjaZalacznikow[pzal.Kod.ToString()] = Zalacznik.MakeConcrete(this, pzal.ID);
                                    if (KolekcjaZalacznikow[pzal.Kod.ToString()] is Tekst || KolekcjaZalacznikow[pzal.Kod.ToString()] is Objasnienia)
                                    {
                                        // The attachment element is copied into its own UTF-8
                                        // stream, so the attachment's Importuj gets a reader over
                                        // that element alone. Position is reset to 0 so reading
                                        // starts at the beginning.
                                        MemoryStream zalms = new MemoryStream();
                                        XmlWriter zalxml = new XmlTextWriter(zalms, Encoding.UTF8);
                                        zalacznik.WriteTo(zalxml);
                                        zalxml.Flush();
                                        zalms.Position = 0;
                                        XmlReader rd = new XmlTextReader(zalms);
                                        KolekcjaZalacznikow[pzal.Kod.ToString()].Importuj(rd, null);
                                    }
                                }
                            }
                        }
                    }

                    //to jest w sytuacji kiedy był wyeksportowany cały dokument z załącznikami
                    if (node.NodeType == XmlNodeType.Element && node.Name == "SerializatorDokument")
                    {
                        foreach (XmlNode xmlNode in root.ChildNodes[0].ChildNodes)
                        {
                            // ZalacznikiDane elements are handled exactly like Zalaczniki above:
                            // name lookup, replacement, then text import for Tekst and
                            // Objasnienia.
                            if (xmlNode.NodeType == XmlNodeType.Element && xmlNode.Name == "ZalacznikiDane")
                            {
                                foreach (XmlNode zalacznik in xmlNode)
                                {
                                    if (zalacznik.NodeType == XmlNodeType.Element)
                                    {
                                        Administracja.PozycjaSlownika pzal = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(Administracja.SlownikHelper.Kod.zalacznikiDokumentowPlanistycznych, zalacznik.Name);
                                        if (pzal != null)
                                        {
                                            KolekcjaZalacznikow[pzal.Kod.ToString()] = Zalacznik.MakeConcrete(this, pzal.ID);
                                            if (KolekcjaZalacznikow[pzal.Kod.ToString()] is Tekst || KolekcjaZalacznikow[pzal.Kod.ToString()] is Objasnienia)
                                            {
                                                MemoryStream zalms = new MemoryStream();
                                                XmlWriter zalxml = new XmlTextWriter(zalms, Encoding.UTF8);
                                                zalacznik.WriteTo(zalxml);
                                                zalxml.Flush();
                                                zalms.Position = 0;
                                                XmlReader rd = new XmlTextReader(zalms);
                                                KolekcjaZalacznikow[pzal.Kod.ToString()].Importuj(rd, null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        public bool Importuj(XmlReader xml)
        {
            System.Xml.Schema.XmlSchema xmlSchema;
            // The document schema is read from resources once per import; the using block closes
            // the resource stream right after parsing.
            using (var strumienSchematu = Resources.ResourceManager.GetResource("XML.Uchwaly.DokumentPlanistyczny.xsd"))
            {
                xmlSchema = System.Xml.Schema.XmlSchema.Read(strumienSchematu, null);
            }
            Logger logger = new Logger();
            // The logger is announced before any step runs, so listeners see every message below.
            OnObiektWystrzelony(logger);
            XmlDocument doc = new XmlDocument();

            try
            {
                logger.LogEvent(LogEventType.info, "Wczytywanie pliku xml");
                // The whole input is loaded into memory and the caller's reader is closed. Any
                // load failure closes the document and is rethrown as ImportException with the
                // original as inner exception.
                doc.Load(xml);
                xml.Close();
                logger.LogEvent(LogEventType.success, "Plik xml wczytany prawidłowo");
            }
            catch (Exception ex)
            {
                logger.LogEvent(LogEventType.criticalError, "Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml");
                Close();
                throw new ImportException("Nieudane wczytanie pliku. Wskazany plik nie jest poprawnym plikiem xml", ex);
            }

            // Validation runs over a saved copy of the loaded document, because the input reader
            // is already consumed and closed.
            MemoryStream ms = new MemoryStream();
            doc.Save(ms);

            ms.Position = 0;
            XmlTextReader reader = new XmlTextReader(ms);

            XmlValidatingReader xValidator = new XmlValidatingReader(reader);

            // The XML-DSig core schema is added next to the document schema, so signature elements
            // in the file are validated too.
            System.Xml.Schema.XmlSchema xdDsigSchema = System.Xml.Schema.XmlSchema.Read(Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd"), null);
            xValidator.Schemas.Add(xdDsigSchema);

            xValidator.Schemas.Add(xmlSchema);
            xValidator.ValidationType = ValidationType.Schema;
            xValidator.XmlResolver = null;

            // With a handler attached, schema errors are passed to it rather than thrown by Read.
            // The catch below covers anything that still throws while the file is read to the end.
            xValidator.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(xValidator_ValidationEventHandler);
            try
            {
                // The empty read loop has no body; reading to the end is what makes the validator
                // check the whole file.
                logger.LogEvent(LogEventType.info, "Sprawdzanie zgodności pliku z obowiązującym schematem");

                while (xValidator.Read()) { };

                logger.LogEvent(LogEventType.success, "Plik jest zgodny z obowiązującym schematem.");
            }
            catch (Exception ex)
            {
                logger.LogEvent(LogEventType.criticalError, @"Plik nie posiada prawidłowej struktury XML.");
                logger.LogEvent(LogEventType.criticalError, ex.Message);

                if (ex.InnerException != null)
                    logger.LogEvent(LogEventType.criticalError, "Komunikat weryfikacji xml: " + ex.InnerException.Message);

                Close();
                // Only the message is carried over; the original exception is not attached as
                // inner.
                throw new ImportException(ex.Message);
            }

            // Under the root element, the first child can be whitespace text, in which case
            // the real Dokument element is the second child. The outer XML of this node is later
            // used to check the signatures, so the node picked here must be exactly the signed
            // element.
            XmlNode docNode = doc.DocumentElement.ChildNodes[0];

            if (docNode.NodeType == XmlNodeType.Text){
                docNode = doc.DocumentElement.ChildNodes[1];
            }

            // ImportujDokument fills this with an attribute from the imported XML. Its value is
            // later mapped to this document's ID when the signatures are read. If the import
            // fails, the method returns false without closing the document.
            XmlAttribute idPodpisObiektWersji = null;
            if (!ImportujDokument(doc, logger, ref idPodpisObiektWersji))
            {
                logger.LogEvent(LogEventType.error, "Import dokumentu został przerwany.");
                return false;
            }

            bool czyWeryfikacjaDokumentuOk = false;

            // WeryfikujDane can return false or throw. A critical VerificationException closes the
            // document and aborts. A non-critical one logs each ErrorList entry and leaves the
            // result false, which leads to the question below.
            try
            {
                czyWeryfikacjaDokumentuOk = WeryfikujDane();
            }
            catch (VerificationException weryfikacjaDokException)
            {
                if (weryfikacjaDokException.Critical)
                {
                    logger.LogEvent(LogEventType.criticalError, "Dokument nie został zapisany do bazy: " + weryfikacjaDokException.Message);
                    Close();
                    throw new ImportException("Dokument nie został zapisany do bazy: " + Environment.NewLine + weryfikacjaDokException.Message);
                }
                else
                {
                    foreach (Error er in ErrorList)
                    {
                        logger.LogEvent(LogEventType.error, "Wystąpił błąd podczas weryfikacji dokumentu: " + er.ErrorMessage);
                    }
                    logger.LogEvent(LogEventType.error, weryfikacjaDokException.Message);
                }
            }

            if (czyWeryfikacjaDokumentuOk)
            {
                try
                {
                    // The initial status is set before the first save, so it is stored together
                    // with the data.
                    UstawStatusPrzyPierwszymStworzeniuDokumentu();
                    _zapisbezweryfikacji = true;
                    ZapiszDane();
                    // Attachments run their post-import steps after the first save and may change
                    // data, so the document is saved a second time. The flag must be reset
                    // afterwards; otherwise later saves would skip verification. It is also reset
                    // if a save throws.
                    foreach (Zalacznik zal in KolekcjaZalacznikow)
                    {
                        zal.WykonajPoImporcieZXml();
                    }
                    ZapiszDane();
                    _zapisbezweryfikacji = false;
                }
                catch (Exception ex)
                {
                    _zapisbezweryfikacji = false;
                    logger.LogEvent(LogEventType.criticalError, "Wystąpił błąd podczas zapisywania dokumentu: " + ex.Message);
                    // Rethrows the original exception. Close is not called on this path.
                    throw;
                }

                Close();
                logger.LogEvent(LogEventType.success, "Dokument został wczytany do bazy");
            }
            else
            {
                // If verification failed, the user chooses. Yes hands this document out open
                // through OnObiektWystrzelony; No closes it. Both paths still reach the final
                // return true.
                if (onDomainDialog("Nie można zapisać dokumentu, ponieważ nie przeszedł pomyślnie weryfikacji. Czy chcesz otworzyć dokument?", DomainDialog.MessageType.question) == DomainDialog.Result.Yes)
                {
                    OnObiektWystrzelony(this);
                }
                else
                {
                    logger.LogEvent(LogEventType.criticalError, "Dokument nie został wczytany do bazy");
                    Close();
                }
            }

            // The validator is closed only on paths that reach this point; the throwing paths
            // above leave it open.
            xValidator.Close();

            // Signatures are handled only when the data was saved and the root has something
            // besides the Dokument element. The map ties the signed object's identifier from the
            // XML to this document's ID.
            if (czyWeryfikacjaDokumentuOk && doc.DocumentElement.ChildNodes.Count > 1)
            {
                Dictionary<string, Guid> mapowaniePodpisuNaObiekt = new Dictionary<string, Guid>();
                if (idPodpisObiektWersji != null)
                {
                    mapowaniePodpisuNaObiekt.Add(idPodpisObiektWersji.Value, ID);
                }
                // The signature group is the node at index 1 if it is named Podpisy; otherwise the
                // node at index 2 is used without a name check. That node must be an element for
                // the cast to succeed.
                XmlElement grupaPodpisow = doc.DocumentElement.ChildNodes[1].Name == "Podpisy" ? (XmlElement)doc.DocumentElement.ChildNodes[1] : (XmlElement)doc.DocumentElement.ChildNodes[2];
                WczytajPodpisy(grupaPodpisow, mapowaniePodpisuNaObiekt);

                // Signatures are checked against the exact outer XML of the Dokument element
                // chosen above. If the check fails, all signatures are dropped and the document
                // stays imported without them.
                if (!WeryfikujPodpisy(logger, PodpisyXAdES, this, docNode.OuterXml))
                {
                    logger.LogEvent(LogEventType.criticalError, "Wystąpił błąd podczas weryfikacji podpisów dokumentu.");
                    PodpisyXAdES.Clear();
                }

                if (PodpisyXAdES.Count > 0)
                {
                    // Storing the signed XML makes later exports write these bytes verbatim,
                    // together with the signatures. This keeps exported signatures matching the
                    // content they cover.
                    WyeksportowanyXml = Encoding.UTF8.GetBytes(docNode.OuterXml);
                    CichaZmianaStatusu = true;
                    CichaWeryfikacja = true;

                    // The status change runs quietly because of the two flags just set. If it
                    // reports errors, the signatures are cleared and Status and StatusAtrybut are
                    // reset to the status manager's current values before saving.
                    StatusManager.ZaznaczODanymAtrybucie("UstawPoImporcieXMLPodpisanego");

                    if (ErrorList.Count > 0)
                    {
                        string info = PodajInfoDoPaczki();
                        logger.LogEvent(LogEventType.warning, string.Format("Wystąpił błąd w trakcie próby zmiany statusu dokumentu identyfikowanego następującymi danymi {0}.", info));
                        logger.LogEvent(LogEventType.warning, string.Format("( {0} )", ErrorList[0].ErrorMessage));
                        logger.LogEvent(LogEventType.warning, string.Format("Podpisy ze sprawozdania {0} zostaną usunięte.", info));
                        PodpisyXAdES.Clear();
                        Status = StatusManager.AktualnyCecha;
                        StatusAtrybut = StatusManager.AtrybutAktualnejCechy;
                    }

                    ZapiszDoBazy();
                }

                // Checked again because the block above may have cleared the signatures. Only
                // signatures that survive are stored for this document's ID, followed by one more
                // save.
                if (PodpisyXAdES.Count > 0)
                {
                    ZapiszPodpisy(PodpisyXAdES, Guid.Empty, ID);
                    ZapiszDoBazy();
                }
            }

            return true;
        }

        /// <summary>
        /// Same import without the signed object identifier; the by-ref result is discarded.
        /// </summary>
        public bool ImportujDokument(XmlDocument x, Logger logger)
        {
            XmlAttribute pom = null;
            return ImportujDokument(x, logger, ref pom);
        }
        #endregion

    }
}
