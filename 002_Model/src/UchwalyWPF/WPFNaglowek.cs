/*
 * Wraps one row of the WPF header table as a Zalacznik of a Dokument, and each property reads or
 * writes a column of Row named through NameFactory.uch_WPF. Construction hands DBWPF and a row ID
 * to the base class. That ID is either the document ID itself or the one PodajWPFID returns for
 * the document and a type. Deletion is only flagged through DoUsuniecia, and saving goes through
 * base.ZapiszDoBazy.
 */
using System;
using Model.Uchwaly;
using System.Xml;
using DBWrapper;
using Model.Common;
using Model.DbWrapper;
using Velletec.Library.DbWrapper;

namespace Model.UchwalyWPF
{
    public class WPFNaglowek : Zalacznik
    {
        private bool _DoUsuniecia;
        
        public Guid PlanWPF_ID
        {
            // The column must hold a Guid; the cast fails on DBNull.
            get { return (Guid)Row[NameFactory.uch_WPF.plan_ID]; }
            set { Row[NameFactory.uch_WPF.plan_ID] = value; }
        }

        public object Typ_wpf_slo_ID
        {
            get { return Row[NameFactory.uch_WPF.Typ_wpf_slo_ID]; }
            set { Row[NameFactory.uch_WPF.Typ_wpf_slo_ID] = value; }
        }

        public Guid WzorzecWPF_ID
        {
            get { return (Guid)Row[NameFactory.uch_WPF.wpfw_ID]; }
            set { Row[NameFactory.uch_WPF.wpfw_ID] = value; }
        }

        public  string OpisWPF
        {
            // A DBNull value is converted to a string by Utils.ConvertDBNullToStr, so reading
            // never yields DBNull.
            get { return Utils.ConvertDBNullToStr(Row[NameFactory.uch_WPF.Opis]); }
            set { Row[NameFactory.uch_WPF.Opis] = value; }
        }
       
        public int OstRokLimituWydatkowWPF
        {
            // Read through Convert.ToInt16 although the property is int, so stored values outside
            // the Int16 range throw OverflowException, and DBNull throws InvalidCastException.
            get { return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokLimituWydatkow]); }
            set { Row[NameFactory.uch_WPF.OstRokLimituWydatkow] = value; }
        }
        public int OstRokPrognozyDlugu
        {
            get { return Convert.ToInt16(Row[NameFactory.uch_WPF.OstRokPrognozyDlugu]); }
            set { Row[NameFactory.uch_WPF.OstRokPrognozyDlugu] = value; }
        }
        public bool DoUsuniecia
        {
            get { return _DoUsuniecia; }
            set { _DoUsuniecia = value; }
        }
        public static class KodTypuZalacznikaWPF
        {
            public const string WPFBazowy = "WPFBazowy";
            public const string WPFAnaliza = "WPFAnaliza";
            public const string SymulacjaOgolna = "SymulacjaOgolna";
            public const string SymulacjaPrzedsiewziec = "SymulacjaPrzedsiewziec";
        }

        /// <summary>
        /// The document ID itself is used as the key of the row to load.
        /// </summary>
        public WPFNaglowek(Model.Uchwaly.Dokument dokument)
            : base(dokument, dokument.ID,
            new DBWrapper.UchwalyWPF.DBWPF(), true)
        {
           
        }
        /// <summary>
        /// The row ID is looked up for this document and type before the base loads the row, and
        /// the type is then written into it.
        /// </summary>
        public WPFNaglowek(Model.Uchwaly.Dokument dokument, Guid typWPF)
            : base(dokument, new DBWrapper.UchwalyWPF.DBWPF().PodajWPFID(dokument.ID, typWPF),
            new DBWrapper.UchwalyWPF.DBWPF(), true)
        {
            Typ_wpf_slo_ID = typWPF;
        }
        protected override void UstawTyp()
        {
        }

        public override void PobierzXml(XmlWriter xml)
        {
          
        }
        public override void WczytajZXml(XmlReader xml)
        {
            
        }
        public override void KasujDane()
        {
            // Only sets the flag and removes no row; whoever reads DoUsuniecia performs the
            // deletion.
            DoUsuniecia = true;
        }
        public bool ZapiszDoBazy()
        {
            return base.ZapiszDoBazy();
        }
    }
}
