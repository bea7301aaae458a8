/*
 * Turns a report into an XML package and checks or imports report data from XML and DBF files.
 * Both public export paths first run the license check, save the data and refresh the positions,
 * then call EksportXML(writer). That method builds the nested PaczkaSprawozdan, Okres, Jednostki,
 * Jednostka and Sprawozdania elements through ZapiszElementXML, and fills the report body from
 * stored raw XML or from a subclass override. One export writes a single file with optional schema
 * and stylesheet files beside it; the other zips all four files together. The typed element
 * helpers write nothing for empty or zero values. DBF import runs virtual name and structure
 * checks before the virtual import.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using DBWrapper;
using Model.Common;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using Model.Administracja;

namespace Model.Sprawozdania
{
    public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny 
    {
        #region Import/Export do XmlNode

        /// <summary>
        /// Appends the node's type, version and report date to info, and returns true only when the
        /// dictionary code of TypSpr matches the node's element name. A node without Naglowek,
        /// Wersja or DataSprawozdania gives a null indexer result and throws
        /// NullReferenceException. A null TypSpr throws on the Guid cast.
        /// </summary>
        protected virtual bool ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref string info, Logger logger)
        {
            // info is extended rather than replaced, so text the caller already put there is kept
            // in front.
            info += string.Format("(Typ: {0}, Wersja: {1}, Data sprawozdania: {2}", node.Name, node["Naglowek"]["Wersja"].FirstChild.Value, node["Naglowek"]["DataSprawozdania"].FirstChild.Value);
            return SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)this.TypSpr).Kod.Equals(node.Name);
        }

        /// <summary>
        /// Gathers the child elements of a Jednostka node into a name-to-text table and compares
        /// them with this report's Jednostka. It returns the Sprawozdania child only when every
        /// field matches. It returns null on a mismatch, and also when the fields match but no
        /// Sprawozdania child exists.
        /// </summary>
        private XmlNode _importXMLWczytanieJednostki(XmlNode xmlNodeJednostka, Logger logger)
        {
            logger.LogEvent(LogEventType.info, "Wczytywanie informacji o jednostce.");
            Hashtable hashTable = new Hashtable();
            XmlNode nodeSprawozdania = null;
            // Text, whitespace and comment nodes are skipped, so indentation in the file has no
            // effect on the comparison.
            foreach (XmlNode node in xmlNodeJednostka.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name == String.Empty)
                {
                    continue;
                }

                // Sprawozdania is kept aside and not put in the table; if it occurs twice, the
                // last one is returned.
                if (node.Name.Equals("Sprawozdania"))
                {
                    nodeSprawozdania = node;
                    continue;
                }

                // Hashtable.Add throws when the same element name appears twice. An element with
                // no child node is stored as an empty string.
                hashTable.Add(node.Name, node.InnerText);
            }
            // The Hashtable indexer returns null for a missing key, and string.Format prints null
            // as empty text, so a log line can show blank fields.
            string infoOJednostce = string.Format("(Nazwa: {0}, Typ: {1}, Symbol: {2}, Regon: {3}, WK: {4}, PK: {5}, GK: {6}, GT: {7}, PT: {8}, Kod MSWiA: {9})",
                hashTable["Nazwa"], hashTable["Typ"], hashTable["Symbol"], hashTable["Regon"], hashTable["WK"], hashTable["PK"], hashTable["GK"], hashTable["GT"], hashTable["PT"], hashTable["KodMSWiA"]);
            // Nazwa, Symbol and KodMSWiA are optional: a missing element passes, while a present
            // one must match. Typ, Regon, WK, PK, GK, GT and PT are required, and a missing one
            // throws NullReferenceException through ToString. Organ reports expect Typ "ORG", the
            // same value ZapiszElementXML writes on export. string.Equals compares ordinally, so
            // case and spacing must match exactly.
            if (
                (!hashTable.ContainsKey("Nazwa") || hashTable.ContainsKey("Nazwa") && hashTable["Nazwa"].ToString().Equals(Jednostka.Nazwa)) &&
                (hashTable["Typ"].ToString().Equals(CzySprawozdanieOrganu ? "ORG" : Jednostka.Typ.Kod.ToString())) &&
                (!hashTable.ContainsKey("Symbol") || hashTable.ContainsKey("Symbol") && hashTable["Symbol"].ToString().Equals(Jednostka.PodTyp.Kod)) &&
                (hashTable["Regon"].ToString().Equals(Jednostka.Regon)) &&
                (hashTable["WK"].ToString().Equals(Jednostka.WK)) &&
                (hashTable["PK"].ToString().Equals(Jednostka.PK)) &&
                (hashTable["GK"].ToString().Equals(Jednostka.GK)) &&
                (hashTable["GT"].ToString().Equals(Jednostka.GT)) &&
                (hashTable["PT"].ToString().Equals(Jednostka.PT)) &&
                (!hashTable.ContainsKey("KodMSWiA") || hashTable.ContainsKey("KodMSWiA") && hashTable["KodMSWiA"].ToString().Equals(Jednostka.KodMSWiA))
                )
            {
                logger.LogEvent(LogEventType.success, string.Format("Jednostka prawidłowa {0}.", infoOJednostce));
                return nodeSprawozdania;
            }
            else
            {
                logger.LogEvent(LogEventType.warning, string.Format("Jednostka nieprawidłowa {0}.", infoOJednostce));
                return null;
            }
        }

        #endregion

        public string GetXMLFileName()
        {
            string filename = "Sprawozdania";
            // A null Rok leaves the brackets empty ("[]"); a null OkresSpr throws on the Guid
            // cast.
            filename = filename + "[" + Okres.Rok?.ToString() + "][" + SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)Okres.OkresSpr).Nazwa + "]";
            filename = filename + string.Format("[{0}][{1}][{2}][{3}]", (this.TypSprKod), this.Wersja, Jednostka.KodGus, Jednostka.Nazwa);

            // A non-empty extra description adds one more bracketed part; an empty one adds
            // nothing.
            string dodOpis = PodajDodatkowyOpisPLikuXMLDlaTransGUS();
            string result = filename + (dodOpis.Length > 0 ? "[" + dodOpis + "]" : "");
            // Removes spaces, dots, straight quotes and the typographic opening and closing
            // quotes, one after another.
            string erspace = result.Replace(" ", "");
            string erdot = erspace.Replace(".", "");
            string erEng = erdot.Replace("\"", "");
            string erEng2 = erEng.Replace("'", "");
            string erEng3 = erEng2.Replace("„", "");
            string erEng4 = erEng3.Replace("”", "");
            
            //Usuwanie niedozwolonych znaków
            erEng4 = Model.Common.Utils.EraseInvalidFileNameChars(erEng4);

            byte[] tempBytes;
            // Encoding to ISO-8859-8 and decoding those bytes as UTF-8 keeps only the characters that
            // survive this round trip; .NET's code page gives a letter with a diacritic as its base letter
            // (best fit: "Kwartał" -> "Kwartal"), Mono's has no best fit and gives "?", so the letters go first.
            erEng4 = System.Text.RegularExpressions.Regex.Replace(erEng4.Normalize(NormalizationForm.FormD), @"\p{Mn}", "").Replace('ł', 'l').Replace('Ł', 'L');
            // After the diacritics are stripped, plain ASCII text passes the encode and decode
            // steps unchanged.
            tempBytes = Encoding.GetEncoding("ISO-8859-8").GetBytes(erEng4);
            string odp = System.Text.Encoding.UTF8.GetString(tempBytes);

            // The result is capped at 125 characters: 124 kept by Utils.Left plus a closing "]". A
            // 130-character name becomes 124 characters plus "]", so a bracket cut in the middle
            // is still closed.
            if (odp.Length > 124)
            {
                odp = Model.Common.Utils.Left(odp, 124) + "]";
            }

            return odp;
        }

        /// <summary>
        /// Shows the MSG_NIE_WYEKSPORTOWANO error and returns false when the license unit type is
        /// JO and ListaPodpisow holds exactly one entry. It returns true in every other case. Both
        /// public export methods stop at once on false.
        /// </summary>
        private bool sprawdzCzyMozeszEksportowacDoXML()
        {
            if (Licencja.Instance.TypJednostki == Licencja.TypJednostkiEnum.JO && ListaPodpisow.Count == 1)
            {
                onDomainDialog(MSG_NIE_WYEKSPORTOWANO, DomainDialog.MessageType.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the package to path, creating or overwriting the file. The stylesheet instruction
        /// is added only when the user's XSLT option is on, because false is passed. The schema and
        /// stylesheet files, chosen by user options, are then written into the same folder. The
        /// license check comes first, and the data is saved and the positions refreshed before
        /// anything is written.
        /// </summary>
        public void EksportXML(string path)
        {
            if (!sprawdzCzyMozeszEksportowacDoXML()) return;

            ZapiszDane();
            OdswiezPozycje();

            using (Stream myfs = new FileStream(path, System.IO.FileMode.Create, FileAccess.ReadWrite))
            {
                // The XmlTextWriter buffers output, so it is flushed before the file stream;
                // closing it also closes myfs, which the using block then disposes again.
                XmlTextWriter tw = new XmlTextWriter(myfs, Encoding.UTF8);
                EksportXML(tw, false);
                tw.Flush();
                myfs.Flush();
                tw.Close();
                
                // FileInfo supplies the folder of path, so the extra files land beside the XML
                // file.
                FileInfo fi = new FileInfo(path);
                EksportujDodatkowePliki(fi.DirectoryName, StanSlownikaNaDzien);
            }

            onDomainDialog(MSG_OPERACJA_ZAKONCZONA, DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Copies embedded resources into targetDirectory depending on user options. With the XSD
        /// option it writes PaczkaSprawozdan.xsd and xmldsig-core-schema.xsd; with the XSLT option
        /// it writes PaczkaSprawozdan.xslt. Existing files are overwritten because FileMode.Create
        /// is used. The paths are joined with a backslash.
        /// </summary>
        public static void EksportujDodatkowePliki(string targetDirectory, DateTime naDzien)
        {
            if (DBWrapper.ACL.Manager.OpcjeUzytkownika.DoEksportuDolaczajXSD)
            {
                //Dołączenie plików schematu XSD
                FileStream xsdFileStream = new FileStream(string.Format("{0}\\PaczkaSprawozdan.xsd", targetDirectory), FileMode.Create);
                FileStream xsdFileStreamDSig = new FileStream(string.Format("{0}\\xmldsig-core-schema.xsd", targetDirectory), FileMode.Create);
                // GetManifestResourceStream returns null when no resource has that name, so the
                // resource names must match the embedded files exactly.
                Stream executingResourceStream1 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.PaczkaSprawozdan.xsd");
                Stream executingResourceStream2 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd");
                Model.Common.Utils.CopyStream(executingResourceStream1, xsdFileStream);
                Model.Common.Utils.CopyStream(executingResourceStream2, xsdFileStreamDSig);
                xsdFileStream.Close();
                xsdFileStreamDSig.Close();
            }

            if (DBWrapper.ACL.Manager.OpcjeUzytkownika.DoEksportuDolaczajXSLT)
            {
                //Dołączenie plików XSLT'ów
                FileStream xsltFileStream = new FileStream(string.Format("{0}\\PaczkaSprawozdan.xslt", targetDirectory), FileMode.Create);
                // ListaXslt picks the stylesheet resource by date, so different naDzien values can
                // copy different resources under the same output name.
                string nazwaPliku = new ListaXslt().NazwaPliku(naDzien);
                Model.Common.Utils.CopyStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources." + nazwaPliku), xsltFileStream);
                xsltFileStream.Close();
            }
        }
        /// <summary>
        /// Builds a zip archive at path holding the report XML, both XSD files and the XSLT. The
        /// stylesheet instruction and all three extra files are included whatever the user options
        /// say. The files are first written to a new temporary folder, then zipped, then deleted
        /// along with the folder.
        /// </summary>
        public void EksportElektronicznych(string path)
        {
            if (!sprawdzCzyMozeszEksportowacDoXML()) return;

            ZapiszDane();
            OdswiezPozycje();

            // The intermediate files are created in a new folder under the temporary directory.
            string katalogTymczasowy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalogTymczasowy);
            // The XML entry is named after the archive: a target "paczka.edg" gives "paczka.xml".
            string pathXml = Path.Combine(katalogTymczasowy, Path.GetFileNameWithoutExtension(path) + ".xml");
            string pathXsd = Path.Combine(katalogTymczasowy, "PaczkaSprawozdan.xsd");
            string pathXsdDSig = Path.Combine(katalogTymczasowy, "xmldsig-core-schema.xsd");
            string pathXslt = Path.Combine(katalogTymczasowy, "PaczkaSprawozdan.xslt");

            using (Stream myfs = new FileStream(pathXml, System.IO.FileMode.Create, FileAccess.ReadWrite))
            {
                XmlTextWriter tw = new XmlTextWriter(myfs, Encoding.UTF8);
                // true forces the xml-stylesheet instruction, so the XSLT packed below is always
                // referenced.
                EksportXML(tw, true);
                tw.Flush();
                myfs.Flush();
                tw.Close();
            }

            //Dołączenie plików schematu XSD i XSLT
            FileStream xsdFileStream = new FileStream(pathXsd, FileMode.Create, FileAccess.ReadWrite);
            FileStream xsdFileStreamDSig = new FileStream(pathXsdDSig, FileMode.Create, FileAccess.ReadWrite);
            Stream executingResourceStream1 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.PaczkaSprawozdan.xsd");
            Stream executingResourceStream2 = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources.xmldsig-core-schema.xsd");
            Model.Common.Utils.CopyStream(executingResourceStream1, xsdFileStream);
            Model.Common.Utils.CopyStream(executingResourceStream2, xsdFileStreamDSig);

            //Dołączenie plików XSLT'ów
            string nazwaPliku = new ListaXslt().NazwaPliku(StanSlownikaNaDzien);
            FileStream xsltFileStream = new FileStream(pathXslt, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            Model.Common.Utils.CopyStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Model.Resources." + nazwaPliku), xsltFileStream);
            
            //Zamknięcie wszystkich plików
            xsdFileStream.Close();
            xsdFileStreamDSig.Close();
            xsltFileStream.Close();

            //Stworzenie pliku EDG
            string[] filenames = new string[] { pathXml, pathXsd, pathXsdDSig, pathXslt };

            using (ZipOutputStream s = new ZipOutputStream(File.Create(path)))
            {
                // Deflate level 5 on SharpZipLib's scale of 0 to 9.
                s.SetLevel(5);

                byte[] buffer = new byte[65536];

                foreach (string file in filenames)
                {
                    // Entries use bare file names, so the archive has no folder structure.
                    ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                    s.PutNextEntry(entry);

                    using (FileStream fs = File.OpenRead(file))
                    {
                        int sourceBytes;
                        // Copies in 64 KB blocks until Read returns 0; that last pass writes zero
                        // bytes and changes nothing.
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                }

                // Finish writes the zip central directory; without it the archive cannot be read.
                s.Finish();
                s.Close();

                foreach (string file in filenames)
                {
                    if (File.Exists(file)) File.Delete(file);
                }
                // Directory.Delete without recursion needs an empty folder, which holds once the
                // four files above are deleted.
                if (Directory.Exists(katalogTymczasowy)) Directory.Delete(katalogTymczasowy);
            }
            onDomainDialog(MSG_OPERACJA_ZAKONCZONA, DomainDialog.MessageType.information);
        }

        /// <summary>
        /// Writes the whole package document. When WyeksportowanyXml is set and
        /// CzyWyeksportowanyXmlWejsciaWyjscia is true, the stored bytes form the report body and
        /// the signatures follow &lt;/Sprawozdania&gt; inside Jednostka. Otherwise the subclass
        /// writes the body and no Podpisy element is written. Every Start call is matched by a
        /// later Koniec call in reverse order, because Koniec just closes the innermost open
        /// element.
        /// </summary>
        public void EksportXML(XmlTextWriter xml, bool ignorujopcjeusera)
        {
            xml.WriteStartDocument();
            if (DBWrapper.ACL.Manager.OpcjeUzytkownika.DoEksportuDolaczajXSLT || ignorujopcjeusera)
                xml.WriteProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"PaczkaSprawozdan.xslt\"");
            
            // The braces only group the calls visually; the nesting comes from the Start and
            // Koniec pairs.
            ZapiszElementXML(xml, ElementXML.PaczkaSprawozdan, TypZapisuElementuXML.Start, null);                       // <PaczkaSprawozdan>
            {
                // Okres is closed at once because Start already writes its child elements.
                ZapiszElementXML(xml, ElementXML.Okres, TypZapisuElementuXML.Start, Okres);
                ZapiszElementXML(xml, ElementXML.Okres, TypZapisuElementuXML.Koniec, null);

                ZapiszElementXML(xml, ElementXML.Jednostki, TypZapisuElementuXML.Start, null);                          // <Jednostki>
                // this is passed so that an organ report is written with Typ "ORG".
                ZapiszElementXML(xml, ElementXML.Jednostka, TypZapisuElementuXML.Start, Jednostka, this);             // <Jednostka>
                ZapiszElementXML(xml, ElementXML.Sprawozdania, TypZapisuElementuXML.Start, null);                       // <Sprawozdania>

                if (WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia)
                {
                    // WriteRaw inserts the decoded text without checks or escaping, so the stored
                    // bytes must already be well-formed UTF-8 XML.
                    xml.WriteRaw(System.Text.Encoding.UTF8.GetString(WyeksportowanyXml, 0, WyeksportowanyXml.Length));
                }
                else
                {
                    EksportXMLKonkretnegoSprawozdania(xml);
                }

                ZapiszElementXML(xml, ElementXML.Sprawozdania, TypZapisuElementuXML.Koniec, null);                      // </Sprawozdania>
                if (WyeksportowanyXml != null && CzyWyeksportowanyXmlWejsciaWyjscia)
                {
                    EksportXMLPodpisy(xml);
                }
                ZapiszElementXML(xml, ElementXML.Jednostka, TypZapisuElementuXML.Koniec, null);                         // </Jednostka>
                ZapiszElementXML(xml, ElementXML.Jednostki, TypZapisuElementuXML.Koniec, null);                         // </Jednostki>
            }
            ZapiszElementXML(xml, ElementXML.PaczkaSprawozdan, TypZapisuElementuXML.Koniec, null);                      // </PaczkaSprawozdan>
            xml.WriteEndDocument();
        }
        /// <summary>
        /// Eksport zawartości podpisów (na poziomie węzła Sprawozdania)
        /// </summary>
        public XmlWriter EksportXMLPodpisy(XmlWriter xml)
        {
            xml.WriteStartElement("Podpisy");
            foreach (Guid id in ((DBWrapper.Sprawozdania.DBSprawozdanie)dbWrapper).PodajListeIdPodpisow(ID))
            {
                PodpisXades xades = new PodpisXades(id);
                if (!xades.Rejection)
                {
                    xml.WriteRaw(System.Text.Encoding.UTF8.GetString(xades.Data, 0, xades.Data.Length));
                }
            }

            xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Przysłania metodę w klasach dziedziczących klasę Sprawozdanie. 
        /// Eksport konkretnego sprawozdania.
        /// </summary>
        /// <param name="xml">Instancja XmlWriter</param>
        /// <returns>Instancja XmlWriter.</returns>
        public virtual XmlWriter EksportXMLKonkretnegoSprawozdania(XmlWriter xml)
        {
            return xml;
        }

        /// <summary>
        /// Writes the header shared by subclasses: Okres and Jednostka, each closed right away,
        /// then Naglowek. Inside Naglowek the order is Wersja, DataSprawozdania, the subclass
        /// extras, Uwagi and DataLikwidacjiJednostki. The order of the calls is the order of the
        /// elements in the output.
        /// </summary>
        protected XmlWriter EksportXMLNaglowekSprawozdania(XmlWriter xml)
        {
            ZapiszElementXML(xml, ElementXML.Okres, TypZapisuElementuXML.Start, Okres);
            ZapiszElementXML(xml, ElementXML.Okres, TypZapisuElementuXML.Koniec, null);
            ZapiszElementXML(xml, ElementXML.Jednostka, TypZapisuElementuXML.Start, Jednostka, this);
            ZapiszElementXML(xml, ElementXML.Jednostka, TypZapisuElementuXML.Koniec, null);

            xml.WriteStartElement("Naglowek");
            {
                xml.WriteElementString("Wersja", this.Wersja.ToString());

                // Any value that is not a DateTime, such as DBNull, is replaced by today's date,
                // so DataSprawozdania is never missing.
                if (this.DataSprawozdania is DateTime)
                    xml.WriteElementString("DataSprawozdania", ((DateTime)this.DataSprawozdania).ToString("yyyy-MM-dd"));
                else
                    xml.WriteElementString("DataSprawozdania", DateTime.Today.ToString("yyyy-MM-dd"));

                xml = EksportXMLNaglowekSprawozdaniaEkstraInfo(xml);

                // A DBNull remark leaves out Uwagi; any other value is written through ToString.
                if (this.UwagaJst != System.DBNull.Value)
                    xml.WriteElementString("Uwagi", this.UwagaJst.ToString());
                if (this.DataLikwidacjiJednostki is DateTime)
                    xml.WriteElementString("DataLikwidacjiJednostki", ((DateTime)this.DataLikwidacjiJednostki).ToString("yyyy-MM-dd"));
            }
            xml.WriteEndElement();           

            return xml;
        }

        /// <summary>
        /// Metoda eksportuje do pliku XML agregację pozycji sprawozdania.
        /// </summary>
        protected XmlWriter EksportXMLAgregacje(XmlWriter xml)
        {
            string regon = "";
            int versja = 0;

            // Agregator is read once and cached in _agregator, so later calls reuse the same
            // table.
            if (_agregator == null) this._agregator = Agregator;

            int l = this._agregator.TabelaAgregacja.Rows.Count;
            if (l == 0)
                return xml;

            xml.WriteStartElement("Agregacja");

            for (int i = 0; i < l; i++)
            {
                regon = (string)this._agregator.TabelaAgregacja.Rows[i][NameFactory.sb_Agregacja.Regon.ToString()];
                versja = (int)this._agregator.TabelaAgregacja.Rows[i][NameFactory.sb_Agregacja.Wersja];

                xml.WriteStartElement("Pozycja");
                xml.WriteElementString("Regon", regon);
                xml.WriteElementString("Wersja", versja.ToString());
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
            return xml;
        }

        /// <summary>
        /// Hook for subclass header fields, called between DataSprawozdania and Uwagi; the base
        /// writes nothing.
        /// </summary>
        protected virtual XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            return xml;
        }

        /// <summary>
        /// For a mandatory element, null or DBNull gives an element with no text. For an optional
        /// one, DBNull gives no element, null gives an element with no text, and any other value is
        /// written through ToString.
        /// </summary>
        protected void EksportXMLElementuTypuString(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu, bool czyObligatryjny)
        {
            if (czyObligatryjny)
            {
                this.EksportXMLElementuTypuStringObligatoryjngo(ref xml, obiektDoEksportu, nazwaElementu);
            }
            else
            {
                this.EksportXMLElementuTypuStringOpcjonalnego(ref xml, obiektDoEksportu, nazwaElementu);
            }
        }
        /// <summary>
        /// Always writes the element; null and DBNull both become empty text.
        /// </summary>
        private void EksportXMLElementuTypuStringObligatoryjngo(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu != System.DBNull.Value && obiektDoEksportu != null)
            {
                xml.WriteElementString(nazwaElementu, obiektDoEksportu.ToString());
            }
            else
            {
                xml.WriteElementString(nazwaElementu, string.Empty);
            }
        }
        /// <summary>
        /// Only DBNull drops the element; the null branch writes the same empty element the
        /// mandatory path would.
        /// </summary>
        private void EksportXMLElementuTypuStringOpcjonalnego(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu != System.DBNull.Value)
            {
                if (obiektDoEksportu != null)
                {
                    this.EksportXMLElementuTypuStringObligatoryjngo(ref xml, obiektDoEksportu, nazwaElementu);
                }
                else
                {
                    xml.WriteElementString(nazwaElementu, string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes only a boxed decimal other than zero; zero, DBNull and any other type, even int,
        /// give no element. XmlConvert uses invariant formatting with '.', so 12.5 is written as
        /// "12.5" whatever the culture.
        /// </summary>
        protected void EksportXMLElementuTypuDecimal(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu is Decimal
                && (decimal)obiektDoEksportu != Decimal.Zero
                )
            {
                string temp = System.Xml.XmlConvert.ToString((decimal)obiektDoEksportu);
                // When there are more than two decimal places, the value is rounded to two places.
                if (temp.IndexOf('.') > -1 && temp.Substring(temp.IndexOf('.') + 1).Length > 2)
                {
                    temp = System.Xml.XmlConvert.ToString(Utils.Zaokraglij((decimal)obiektDoEksportu, 2));
                }
                xml.WriteElementString(nazwaElementu, temp);
            }
        }
        /// <summary>
        /// Same filter as EksportXMLElementuTypuDecimal, but without the two-place rounding;
        /// WriteValue writes the decimal at its full precision.
        /// </summary>
        protected void EksportXMLElementuTypuDecimal2(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu is Decimal
                && (decimal)obiektDoEksportu != Decimal.Zero
                )
            {
                xml.WriteStartElement(nazwaElementu);
                xml.WriteValue(Utils.ConvertObjectToDecimal(obiektDoEksportu));
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// A DateTime is written as yyyy-MM-dd with its time part dropped; anything else gives no
        /// element.
        /// </summary>
        protected void EksportXMLElementuTypuDate(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu is DateTime)
            {
                xml.WriteElementString(nazwaElementu, ((DateTime)obiektDoEksportu).ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// Only a boxed Int32 is written; long, short, decimal and DBNull give no element.
        /// </summary>
        protected void EksportXMLElementuTypuInt(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu is Int32)
            {
                xml.WriteElementString(nazwaElementu, ((int)obiektDoEksportu).ToString());
            }
        }

        /// <summary>
        /// A non-empty byte array is written as base64 text; null, empty arrays and other types
        /// give no element.
        /// </summary>
        protected void EksportXMLElementuTypuByteArray(ref XmlWriter xml, object obiektDoEksportu, string nazwaElementu)
        {
            if (obiektDoEksportu is byte[]
                && ((byte[])obiektDoEksportu).Length != 0)
            {
                byte[] b = (byte[])obiektDoEksportu;
                xml.WriteStartElement(nazwaElementu);
                xml.WriteBase64(b, 0, b.Length);
                xml.WriteEndElement();
            }
        }

        /// <summary>
        /// True only for a boxed decimal other than zero, the same test the decimal writers use.
        /// </summary>
        protected Boolean ObjectIsDecimalAndNotZero(object o)
        {
            return (o is decimal && (decimal)o != decimal.Zero);
        }
        /// <summary>
        /// True only for a string that is not empty.
        /// </summary>
        protected Boolean ObjectIsStringAndNotEmpty(object o)
        {
            return (o is string && o != DBNull.Value && (string)o != string.Empty);
        }

        /// <summary>
        /// On Start, opens the element for el and, for Okres or Jednostka, writes its child
        /// elements when ob has the matching type. On Koniec it closes the innermost open element
        /// whatever el is, so calls must be paired in reverse order. An el value with no case opens
        /// nothing on Start, yet its Koniec still closes an element.
        /// </summary>
        public static void ZapiszElementXML(XmlWriter xml, ElementXML el, TypZapisuElementuXML typ, object ob, Sprawozdanie spr = null)
        {
            if (typ == TypZapisuElementuXML.Start)
            {
                switch (el)
                {
                    case ElementXML.PaczkaSprawozdan:
                        xml.WriteStartElement("PaczkaSprawozdan");
                        // The package version attribute is a fixed value, not taken from the
                        // report.
                        xml.WriteAttributeString("Wersja", "0.3");
                        break;
                    case ElementXML.Okres:
                        xml.WriteStartElement("Okres");
                        // A wrong type of ob leaves an Okres element with no children.
                        if (ob is Okres)
                        {                            
                            xml.WriteElementString("Rok", ((Okres)ob).Rok.ToString());
                            string TypOkresu = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)((Okres)ob).TypOkresu).Kod.ToString();
                            string kodOkresu = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)((Okres)ob).OkresSpr).Kod.ToString();
                            // For the "OkresMF" period type, TypOkresu is replaced by a name taken
                            // from the period's attributes, checked in the order Kwartal,
                            // Podatkowy, Zlikwidowane, with Miesiac as the fallback. For every
                            // case except Kwartal, the period code loses its first character, so a
                            // three-character code is written as two. An empty code would throw in
                            // Substring.
                            if (SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)((Okres)ob).TypOkresu).Kod.ToString() == "OkresMF")
                            {
                                PozycjaSlownika pozycjaSlownikaTypOkresu = SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)((Okres)ob).OkresSpr);
                                if (SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(pozycjaSlownikaTypOkresu, "Kwartal"))
                                    TypOkresu = "Kwartal";
                                else if (SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(pozycjaSlownikaTypOkresu, "Podatkowy"))
                                {
                                    TypOkresu = "Podatkowy";
                                    kodOkresu = kodOkresu.Substring(1);
                                }
                                else if (SlownikHelper.GetInstance().SprawdzAtrybutPozycjiSlownika(pozycjaSlownikaTypOkresu, "Zlikwidowane"))
                                {
                                    TypOkresu = "Zlikwidowane";
                                    kodOkresu = kodOkresu.Substring(1);
                                }
                                else
                                {
                                    TypOkresu = "Miesiac";
                                    kodOkresu = kodOkresu.Substring(1);
                                }
                            }
                            
                            xml.WriteElementString("TypOkresu", TypOkresu);
                            xml.WriteElementString("Okres", kodOkresu);

                        }
                        break;
                    case ElementXML.Jednostka:
                        xml.WriteStartElement("Jednostka");
                        // Symbol is written only when PodTyp is set, and KodMSWiA only when it is
                        // not the empty string. This matches the optional fields that
                        // _importXMLWczytanieJednostki accepts as missing.
                        if (ob is Jednostka)
                        {
                            xml.WriteElementString("Nazwa", ((Jednostka)ob).Nazwa);
                            string typJednostki = ((Jednostka)ob).Typ.Kod.ToString();
                            // Reports of an organ are exported with unit type "ORG" instead of the
                            // unit's own type code, and the import check expects "ORG" for such
                            // reports.
                            if (spr != null && spr.CzySprawozdanieOrganu)
                            {
                                typJednostki = "ORG";
                            }
                            xml.WriteElementString("Typ", typJednostki);
                            if(((Jednostka)ob).PodTyp!=null)
                                xml.WriteElementString("Symbol", ((Jednostka)ob).PodTyp.Kod.ToString());
                            xml.WriteElementString("Regon", ((Jednostka)ob).Regon);
                            xml.WriteElementString("WK", ((Jednostka)ob).WK);
                            xml.WriteElementString("PK", ((Jednostka)ob).PK);
                            xml.WriteElementString("GK", ((Jednostka)ob).GK);
                            xml.WriteElementString("GT", ((Jednostka)ob).GT);
                            xml.WriteElementString("PT", ((Jednostka)ob).PT);
                            if (((Jednostka)ob).KodMSWiA != string.Empty)
                                xml.WriteElementString("KodMSWiA", ((Jednostka)ob).KodMSWiA);
                        }
                        break;
                    case ElementXML.Sprawozdania:
                        xml.WriteStartElement("Sprawozdania");
                        break;
                    case ElementXML.Jednostki:
                        xml.WriteStartElement("Jednostki");
                        break;
                }
            }
            else
                xml.WriteEndElement();
        }

        /// <summary>
        /// Splits path on backslashes into a folder (ending in '\\') and a file name, so
        /// "dir\\plik.dbf" gives "dir\\" and "plik.dbf". A path with no backslash does nothing and
        /// shows no message. It reads the file into a DataTable and stops with a message when it
        /// has no rows. A failed name check asks whether to go on, while a failed structure check
        /// aborts. The import runs only when the document is not read-only.
        /// </summary>
        public void ImportujPlikDBF(string path, bool czyNadpisacDane)
        {
            try
            {
                string[] sciezkaPodzielona = path.Split(new char[] { '\\' });
                if (sciezkaPodzielona.Length > 1)
                {
                    string nazwaPliku = sciezkaPodzielona[sciezkaPodzielona.Length - 1];
                    string sciezka = string.Empty;
                    for (int i = 0; i < sciezkaPodzielona.Length - 1; i++)
                    {
                        // Forward slashes are not separators here, so a path that uses them is
                        // treated as having no folder.
                        sciezka += sciezkaPodzielona[i] + '\\';
                    }
                    DbfHandler dbfHandler = new DbfHandler(sciezka);
                    DataTable dt = dbfHandler.PodajDataTable(nazwaPliku, true);
                    DataView dv = new DataView(dt);
                    if (dv.Count == 0)
                    {
                        string komunikat = "plik nie zawiera danych";
                        this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                        return;
                    }
                    try
                    {
                        SprawdzNazwePlikuDBF(nazwaPliku, sciezka);
                    }
                    catch (ExceptionBlednaNazwaPlikuDBF ex)
                    {
                        string komunikat = "Plik posiada błędną nazwę!";
                        komunikat += Environment.NewLine;
                        komunikat += ex.Message;
                        this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                        komunikat = "Czy chcesz kontynuować operację importu?";
                        // Only a No answer cancels; any other result goes on to the structure
                        // check.
                        if (this.onDomainDialog(komunikat, DomainDialog.MessageType.question) == DomainDialog.Result.No)
                        {
                            return;
                        }
                    }
                    try
                    {
                        SprawdzStrukturePlikuDBF(dt, nazwaPliku, sciezka);
                    }
                    catch (ExceptionBlednaStrukturaPlikuDBF ex)
                    {
                        string komunikat = "Plik posiada błędną strukturę!";
                        komunikat += Environment.NewLine;
                        komunikat += ex.Message;
                        this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                        return;
                    }

                    // The existing data is zeroed before the import only when czyNadpisacDane is
                    // set. Import errors are shown in a dialog, along with any inner exception,
                    // and are not thrown on.
                    if (!this.DokumentReadOnly)
                    {
                        if (czyNadpisacDane)
                            this.WyzerujDaneSprawozdania();

                        try
                        {
                            this.ImportujSprawozdanieDBF(dt, nazwaPliku, sciezka);
                        }
                        catch (Exception ex)
                        {
                            string komunikat = "Wystąpił błąd podczas importu danych!";
                            komunikat += Environment.NewLine;
                            komunikat += ex.Message;
                            komunikat += Environment.NewLine;
                            komunikat += ex.InnerException?.ToString();
                            this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                        } 
                    }
                    // The read-only message comes only after the file has been read and checked.
                    if (DokumentReadOnly)
                    {
                        string komunikat = "Status sprawozdania nie pozwala zaimportowac danych z pliku";
                        this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                    }
                    
                }
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                // Each of the three OleDb error codes is matched to the message shown; any other
                // OleDbException is thrown on to the caller. Exceptions of other types are not
                // caught here.
                if (ex.ErrorCode == -2147217900)
                {
                    string komunikat = "Plik jest używany przez innego użytkownika bądz program";
                    this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                }
                else if (ex.ErrorCode == -2147217865)
                {
                    string komunikat = "Plik nie istnieje";
                    this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                }
                else if (ex.ErrorCode == -2147467259)
                {
                    string komunikat = "Plik nie zawiera danych";
                    this.onDomainDialog(komunikat, DomainDialog.MessageType.error);
                }
                else
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Hook for subclasses: the base accepts every name. An override rejects a name by throwing
        /// ExceptionBlednaNazwaPlikuDBF.
        /// </summary>
        public virtual void SprawdzNazwePlikuDBF(string fn, string dir)
        {
        }
        /// <summary>
        /// Hook for subclasses: the base accepts every structure. An override rejects one by
        /// throwing ExceptionBlednaStrukturaPlikuDBF, which stops the import.
        /// </summary>
        public virtual void SprawdzStrukturePlikuDBF(System.Data.DataTable dt, string fn, string dir)
        {
        }
        /// <summary>
        /// Hook for subclasses: the base imports nothing. Any exception thrown here is shown in a
        /// dialog by ImportujPlikDBF.
        /// </summary>
        public virtual void ImportujSprawozdanieDBF(System.Data.DataTable dt, string fn, string dir)
        {
        }

        /// <summary>
        /// DBNull gives zero; other values go through Convert.ToDecimal, which also gives zero for
        /// null and parses strings with the current culture.
        /// </summary>
        protected decimal _convertToDecimal(object o)
        {
            if (o == DBNull.Value)
                return Decimal.Zero;
            else
                return Convert.ToDecimal(o);
        }

    }
}
