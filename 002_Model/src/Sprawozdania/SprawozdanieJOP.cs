/*
 * Report variant bound to a JOP symbol, a dictionary entry whose ID is stored in the report row.
 * The symbol gates Excel import and is passed to the aggregation query for unit reports. Its
 * dictionary code is also added to the package info and the XML export header. Validation combines
 * the base checks with status checks, and XML loading runs with table events detached and
 * reattached afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Model.Sprawozdania;
using Model.Common;

using DBWrapper.Sprawozdania;
using System.Xml;
using Model.Sprawozdania.Serializacja;
using Velletec.Library.DbWrapper;
using System.Xml.Serialization;



namespace Model.Sprawozdania
{
    public class SprawozdanieJOP : Sprawozdanie
    {
        public object SymbolJOPID
        {
            get { return Row[DBWrapper.NameFactory.sb_Sprawozdanie.SymbolJOP_slo_ID]; }
            // Clears this property's error first; a value that is neither a Guid nor DBNull, such
            // as null or a string, is ignored and the row keeps its old value.
            set
            {
                ErrorList.ClearErrorForProperty("SymbolJOPID");
                if (value is Guid || value == DBNull.Value)
                {
                    Row[DBWrapper.NameFactory.sb_Sprawozdanie.SymbolJOP_slo_ID] = value;
                }
            }
        }

        private DataView _jednostkiZOsobowosciaPrawna;
        public DataView JednostkiZOsobowosciaPrawna
        {
            get { return _jednostkiZOsobowosciaPrawna; }

        }

        public bool CzyDostepnyImportZExcela
        {
            // Excel import needs both a chosen symbol and a unit-level report (CzySprawozdanieJo).
            get { return SymbolJOPID != DBNull.Value && CzySprawozdanieJo; }
        }
        public SprawozdanieJOP()
            : this(Guid.NewGuid())
        {
        }

        public SprawozdanieJOP(Guid id)
            : this(id,new SprawozdanieParameters()) { }

        public SprawozdanieJOP(Guid id, SprawozdanieParameters sp)
            : base(id, sp)
        {
            // The dictionary view is loaded once here, for the StanSlownikaNaDzien date.
            _jednostkiZOsobowosciaPrawna = Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajSlownik(Model.Administracja.SlownikHelper.Kod.jednostkiZOsobowosciaPrawna);
        }
       
        protected override object AgrSprawozdaniaJODoAgregacji(DBWrapper.Sprawozdania.DBSprawozdanie.SprawozdaniaJoDoAgregacjiTypZapytania typ)
        {
            return new DBSprawozdanie().SprawozdaniaJODoAgregacji(typ, (Guid)TypSpr, (Guid)JstId, (Guid)OkresId, null, null, null, null, null, null, null, SymbolJOPID); 
        }
       
        public override string PodajInfoDoPaczki()
        {
            if (SymbolJOPID == DBNull.Value) return "";
            // If the entry's Kod is null the ?. yields null and the result is just "   JOP:".
            return "   JOP:" + Model.Administracja.SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(((Guid)SymbolJOPID)).Kod?.ToString();
        }

        public override bool WeryfikujDane()
        {
            // Errors are cleared first so that messages from an earlier validation do not count.
            // Status checks run without their own dialog because one summary message follows.
            ErrorList.Clear();
            base.WeryfikujDane();
            WeryfikujStatusy(false);

            if (ErrorList.Count > 0)
            {

                onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
                PoinformujUzytkownika("Nie można zapisać danych, ponieważ wystąpiły błędy", DomainDialog.MessageType.error);
                return false;
            }
            return true;

        }

        public override bool WeryfikujStatusy()
        {
            return WeryfikujStatusy(true);
        }

        public override bool WeryfikujStatusy(bool showDialog)
        {
            // WeakValidation skips all status checks, base ones included, and reports success.
            if(WeakValidation) return true;

            if (!base.WeryfikujStatusy(showDialog))
                return false;

            return true;
        }

        public override void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorSprawozdanieJOP.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public override void WczytajZXml(System.Xml.XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                UsunZdarzeniaTabel();

                SerializatorSprawozdanieJOP.ZaladujObiektZXmla(this, xml);
                // Statuses are reconfigured from new parameters after loading and before events
                // are reattached.
                KonfiguracjaStatusow(new SprawozdanieParameters(false));


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs even when loading fails, so the tables are never left without their events.
                PodepnijZdarzeniaTabel();
            }
        }

        protected override XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(XmlWriter xml)
        {
            // The SymbolJOP element is written only when a symbol is set; otherwise the header has
            // no such element.
            if (SymbolJOPID != DBNull.Value)
            {
                
                xml.WriteElementString("SymbolJOP", Model.Administracja.SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)SymbolJOPID).Kod.ToString());
               
            }
            return xml;
        }

    }
}
