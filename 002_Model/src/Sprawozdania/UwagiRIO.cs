/*
 * Carries RIO remarks for one report as a package component: the overall remark, a send date, two
 * signature flags and per-row remarks gathered from the report's detail tables. It is built from a
 * Sprawozdanie or filled from XML through SerializatorSprawozdanieUwagiRIO. When processed, it
 * writes the remarks back into the stored report and marks that report confirmed. Both
 * constructors call inicjalizacja first, so UwagiPozycja exists before rows are added.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using DBWrapper.Sprawozdania;
using Model.Administracja;
using Model.Common;
using Model.Sprawozdania.Serializacja;

namespace Model.Sprawozdania
{
    public class UwagiRIO : AbstractDomainClass, ISkladnikPaczkiKom
    {
        #region Fields
        private Guid _spr_ID;
        private Guid _sprTyp;
        /// <summary>
        /// These are object-typed so they stay null when the report holds null or DBNull in the
        /// matching field.
        /// </summary>
        private object _uwagi;
        private object _dataWyslaniaJST;
        private DataTable _uwagiPozycja;

        private bool _zaladowanyZXml;
        #endregion

        private object _podpisaneElektronicznie;

        #region Properties

        public object PodpisaneElektronicznie
        {
            get { return _podpisaneElektronicznie; }
            set { _podpisaneElektronicznie = value; }
        }

        private object _podpisWiazacyPrawnie;

        public object PodpisWiazacyPrawnie
        {
            get { return _podpisWiazacyPrawnie; }
            set { _podpisWiazacyPrawnie = value; }
        }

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

        public object DataWyslaniaJST
        {
            get { return _dataWyslaniaJST; }
            set { _dataWyslaniaJST = value; }
        }

        public DataTable UwagiPozycja
        {
            get { return _uwagiPozycja; }
            set { _uwagiPozycja = value; }
        }
        #endregion

        #region Konstruktor

        public UwagiRIO()
        {
            inicjalizacja();
        }

        /// <summary>
        /// Only values that are neither null nor DBNull are copied. The casts require the report to
        /// hold a string, a DateTime and two bools in these fields.
        /// </summary>
        public UwagiRIO(Sprawozdanie spr)
        {
            inicjalizacja();

            Spr_Id = spr.ID;

            if (spr.UwagaRio != null && spr.UwagaRio != DBNull.Value)
                Uwagi = (string)spr.UwagaRio;

            if (spr.DataWyslaniaJST != null && spr.DataWyslaniaJST != DBNull.Value)
                DataWyslaniaJST = (DateTime)spr.DataWyslaniaJST;

            if (spr.PodpisaneElektronicznie != null && spr.PodpisaneElektronicznie != DBNull.Value)
                PodpisaneElektronicznie = (bool)spr.PodpisaneElektronicznie;

            if (spr.PodpisWiazacyPrawnie != null && spr.PodpisWiazacyPrawnie != DBNull.Value)
                PodpisWiazacyPrawnie = (bool)spr.PodpisWiazacyPrawnie;
            
            // Each detail table contributes through the first column whose name ends with
            // _UwagaRIO. Tables without such a column are skipped, and rows whose remark is DBNull
            // are left out.
            foreach (DetailDataSource detail in spr.DetailDataSourceList)
            {
                bool uwagaRioExistis = false;
                string uwagaRioName = String.Empty;
                foreach (DataColumn column in detail.DetailDataTable.Columns)
                {
                    if (column.ColumnName.EndsWith("_UwagaRIO"))
                    {
                        uwagaRioExistis = true;
                        uwagaRioName = column.ColumnName;
                        break;
                    }
                }
                if (uwagaRioExistis)
                {
                    foreach (DataRow row in detail.DetailDataTable.Rows)
                    {
                        if (row[uwagaRioName] != DBNull.Value)
                        {
                            DataRow newrow = this.UwagiPozycja.NewRow();
                            // The row key is taken from the first primary-key column, so a table
                            // with a remark column needs a primary key whose value fits the
                            // Guid-typed ID column.
                            newrow["ID"] =  row[row.Table.PrimaryKey[0]];
                            newrow["Uwagi"] = row[uwagaRioName];

                            UwagiPozycja.Rows.Add(newrow);
                        }
                    }
                }
            }
        }
        #endregion

        #region Metody
        /// <summary>
        /// Calling this again replaces UwagiPozycja with a new, empty table, which drops any
        /// remarks gathered so far.
        /// </summary>
        public void inicjalizacja()
        {
            _uwagiPozycja = new DataTable("UwagiPozycja");
            _uwagiPozycja.Columns.Add(new DataColumn("ID", typeof(Guid)));
            _uwagiPozycja.Columns.Add(new DataColumn("Uwagi", typeof(string)));
        }

        /// <summary>
        /// Serialization in both directions is done by SerializatorSprawozdanieUwagiRIO, and any
        /// exception goes back to the caller.
        /// </summary>
        public void PobierzXml(XmlWriter xml)
        {
            try
            {
                SerializatorSprawozdanieUwagiRIO.ZapiszXmlZObiektu(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void WczytajZXml(XmlReader xml, int WersjaSkladnika)
        {
            try
            {
                SerializatorSprawozdanieUwagiRIO.ZaladujObiektZXmla(this, xml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Implementacja ISkladnikPaczki

        /// <summary>
        /// Builds the display name from the report loaded by Spr_Id: the type's dictionary Kod,
        /// then " W:" and the version, then PodajInfoDoPaczki. A report with no type gives only the
        /// fixed prefix.
        /// </summary>
        public string PobierzNazwe()
        {
                Sprawozdanie spr = new Sprawozdanie(Spr_Id);
                string nazwa = "Dodatkowe informacje ";
                if (spr.TypSpr != DBNull.Value)
                {
                    nazwa += (string)SlownikHelper.GetInstance().PodajPozycjeSlownika((Guid)spr.TypSpr).Kod;
                    nazwa += "   W:" + spr.Wersja;
                    nazwa += spr.PodajInfoDoPaczki();
                }
                return nazwa;
        }

        public string PobierzNazweKlasy()
        {
            return ToString();
        }

        public string PobierzId()
        {
            return String.Empty;
        }

        /// <summary>
        /// Applies the remarks to the report with the same Spr_Id if it exists in this database;
        /// otherwise nothing changes. The concrete report subtype is loaded using the stored
        /// report's dictionary date and type, and UwzglednijUwagiRIO and ZapiszDane run on that
        /// subtype. The method returns null in both cases.
        /// </summary>
        public object Przetworz(PrzetworzInfo info)
        {
            DBSprawozdanie spr = new DBSprawozdanie();

            if(spr.CzySprawozdanieIstniejeGuid(Spr_Id))
            {

                Sprawozdanie sprNaSerwerze = new Sprawozdanie(Spr_Id);
                Sprawozdanie sprObecny = Sprawozdanie.PodajKonkretneSprawozdanie(sprNaSerwerze.StanSlownikaNaDzien, sprNaSerwerze.ID, (Guid)sprNaSerwerze.TypSpr);
                sprObecny.IgnoreRights = true;
                // Status dates are set to today only on the first confirmation, so an already
                // confirmed report keeps its dates. The cast needs Potwierdzone to hold a bool.
                if ((bool)sprObecny.Potwierdzone == false)
                {
                    sprObecny.UstawDatyStatusow(DateTime.Today);
                }
                // The RIO send date comes from the package info. The report is marked confirmed
                // before the remarks are merged and saved.
                sprObecny.DataWyslaniaRIO = info.DataWyslania;
                sprObecny.Potwierdzone = true;

                sprObecny.UwzglednijUwagiRIO(this);

                sprObecny.ZapiszDane();                
            }
            return null;
        }

        public int PobierzWersje()
        {
            return 0;
        }

        public bool ZbudowanyZXmlWSkrzynce
        {
            get { return _zaladowanyZXml; }
            set { _zaladowanyZXml = value; }
        }

        public bool DostepnyPodglad
        {
            get { return true; }
        }
        /// <summary>
        /// Does the same update as Przetworz but without IgnoreRights, status dates or a send date:
        /// it only confirms the report, merges the remarks and saves.
        /// </summary>
        public void OdzyskanoSkladnik(DateTime data, ArrayList odbiorcy)
        {
            DBSprawozdanie dbSpr = new DBSprawozdanie();

            if (dbSpr.CzySprawozdanieIstniejeGuid(Spr_Id))
            {
                Sprawozdanie zapisane = new Sprawozdanie(Spr_Id);
                Sprawozdanie konkretne = Sprawozdanie.PodajKonkretneSprawozdanie(zapisane.StanSlownikaNaDzien, zapisane.ID, (Guid)zapisane.TypSpr);
                konkretne.Potwierdzone = true;
                konkretne.UwzglednijUwagiRIO(this);
                konkretne.ZapiszDane();
            }
        }

        #endregion ISkladnikPaczki
    };
}
