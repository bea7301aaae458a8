/*
 * Supplies a document's text, explanation and signature. Each is read from DBeWpf by the document
 * ID on first access and then cached in a field. The number and date come straight from the
 * wrapped Dokument.
 */
using System;
using System.Collections.Generic;
using Model.Common;

namespace Model.UchwalyWPF
{
    public class eWpf
    {
        private Uchwaly.Dokument _dokument;
        private DBWrapper.UchwalyWPF.DBeWpf _db;

        private string tekst;
        private string objasnienie;
        private string podpis;


        public string Tekst
        {
            get
            {
                // Null means "not loaded yet", so a null result from the database is fetched again
                // on every read. Objasnienie and Podpis work the same way.
                if (tekst == null)
                {
                    tekst = _db.GetDokumentTekst(_dokument.ID);
                }
                return tekst;
            }
        }

        public string Objasnienie
        {
            get
            {
                if (objasnienie == null)
                {
                    objasnienie = _db.GetDokumentObjasnienie(_dokument.ID);
                }
                return objasnienie;
            }
        }

        public string Podpis
        {
            get
            {
                if (podpis == null)
                {
                    podpis = KonwerterPodpisu(_db.GetDokumentPodpis(_dokument.ID));
                }
                return podpis;
            }
        }

        public string NumerDokumentu
        {
            get { return _dokument.Numer; }
        }
        public string DataPodjecia
        {
            // Converts the value to a string and parses it back under the current culture, then
            // formats it as yyyy-MM-dd.
            get { return DateTime.Parse(_dokument.DataPodjecia.ToString()).ToString("yyyy-MM-dd"); }
        }

        public eWpf(Uchwaly.Dokument dokument)
        {
            _dokument = dokument;
            _db = new DBWrapper.UchwalyWPF.DBeWpf();
        }


        /// <summary>
        /// Removes every pair of spaces and one trailing CRLF: "A  B\r\n" becomes "AB", while three
        /// spaces in a row leave one. A null signature from the database throws
        /// NullReferenceException here.
        /// </summary>
        private string KonwerterPodpisu(string podpis)
        {
            string s=podpis.Replace("  ", string.Empty);
            if (s.EndsWith("\r\n"))
            {
                s = s.Remove(s.Length - 2);
            };

            return s;
        }
    }
}
