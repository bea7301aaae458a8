/*
 * Event-argument types carry data between the domain model and the handlers it raises events to: a
 * communication package, two marker strings with an integer result, a report date, a
 * recipient-type table with the chosen type, and a signing-role choice. SprawozdanieDysponent
 * extends the paragraph-group report with a grant disposer. The constructor loads the disposer
 * table, and the disposer's budget part and name are then looked up in it by the ID kept in the
 * underlying row. The Trezor sending date, reference number, status and signed flag live in the
 * same row, with null-like values written as DBNull. OkreslAdresata offers recipient types through
 * an event and writes the chosen one to a temporary table. XML export writes the disposer's budget
 * part into the header, and XML import checks it there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBWrapper.Sprawozdania;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;
using Model.Administracja;
using System.Xml;
using Model.Sprawozdania.Serializacja;
using Model.Komunikacja;
using ICSharpCode.SharpZipLib.Zip;
using Velletec.Library.Utils2;

namespace Model.Sprawozdania
{
  /// <summary>
  /// Passes one PaczkaKomunikacyjna through an event; the parameterless constructor leaves it null
  /// until the property is set.
  /// </summary>
  public class ZadanieKorektyGeneratedEventArgs : EventArgs
    {
        PaczkaKomunikacyjna _paczkaKomunikacyjna;

        public PaczkaKomunikacyjna PaczkaKomunikacyjna
        {
            get { return _paczkaKomunikacyjna; }
            set { _paczkaKomunikacyjna = value; }
        }

        public ZadanieKorektyGeneratedEventArgs() { }
    }

    /// <summary>
    /// All three properties are writable, so a handler can hand a value back to the sender through
    /// Wynik after reading the two marker strings.
    /// </summary>
    public class WeryfikacjaZnacznikaGeneratedEventArgs : EventArgs
    {
        String _znacznik;
        String _znacznik2;
        Int32 _wynik;
        public String Znacznik
        {
            get
            {
                return _znacznik;
            }
            set
            {
                _znacznik = value;
            }
        } 

        public String Znacznik2
        {
          get
          {
            return _znacznik2;
          }
          set
          {
            _znacznik2 = value;
          }
        } 

        public Int32 Wynik
        {
            get
            {
                return _wynik;
            }
            set
            {
                _wynik = value;
            }
        }
    }

    public class DataSprawozdaniaZFormGeneratedEventArgs : EventArgs
    {
        DateTime _dataSpr;
        public DateTime DataSpr
        {
            get
            {
                return _dataSpr;
            }
            set
            {
                _dataSpr = value;
            }
        }
    }

    /// <summary>
    /// OkreslAdresata builds a table with TypOdbiorcyID (Guid) and TypOdbiorcy (String) columns,
    /// and treats an empty chosen type as no choice made.
    /// </summary>
    public class WyborAdresataGeneratedEventArgs : EventArgs
    {
        DataTable _adresaciDataTable;
        Guid _typOdbiorcyGuid;
        String _dodatkowaInformacja;

        public DataTable AdresaciDataTable
        {
            get
            {
                return _adresaciDataTable;
            }
            set
            {
                _adresaciDataTable = value;
            }
        }

        public Guid TypOdbiorcyGuid
        {
            get
            {
                return _typOdbiorcyGuid;
            }
            set
            {
                _typOdbiorcyGuid = value;
            }
        }

        public String DodatkowaInformacja
        {
            get
            {
                return _dodatkowaInformacja;
            }
            set
            {
                _dodatkowaInformacja = value;
            }
        }
    }

    /// <summary>
    /// Carries the data for a signing-role choice: the report, the certificate subject and the
    /// offered roles, plus settable SelectedRole, Rejection flag and RejectionNames; Data holds raw
    /// bytes.
    /// </summary>
    public class WyborRoliEventArgs : EventArgs
    {
      public Sprawozdanie Account { get; set; }
      public string CertSubject { get; set; }
      public List<PodpisXades.SignRole> Roles { get; set; }
      public bool Rejection { get; set; }
      public List<string> RejectionNames { get; set; }
      public PodpisXades.SignRole SelectedRole { get; set; }
      public string Name { get; set; }
      public byte[] Data { get; set; }
    }

    public class SprawdzenieSprawozdanDoPodpisaniaEventArgs : EventArgs
    {
      public List<Sprawozdanie> Sprawozdania {get; set;}
    }

  /// <summary>
  /// Ogólny typ dla wszystkich sprawozdań dysponentów - przechowuje informacje o dysponencie dotacji i obsługuje wysyłki do Trezoru
  /// </summary>
  public abstract class SprawozdanieDysponent : SprawozdanieGrupyParagrafow
  {
    /// <summary>
    /// lista dysponentów dotacji będącyc jednostkakami samorządowymi wybranejważnej dla tego sprawozdania
    /// </summary>
    DataTable _dysponenciDataTable;
    /// <summary>
    /// view listy dysponentów dotacji będącyc jednostkakami samorządowymi wybranejważnej dla tego sprawozdania
    /// </summary>
    DataView _dysponenciDataView;

    DataView _slownikStatusowSprawozdanTrezor;

    /// <summary>
    /// Tabela jednostek które mogą być dysponentami środków dla tego sprawozdania
    /// </summary>
    public DataTable DysponenciDataTable
    {
      get { return _dysponenciDataTable; }
      // The table is renamed to Dysponenci, and one DataView is created on first assignment and
      // then rebound, so DysponenciDataView keeps showing the current table; a null value throws
      // when TableName is set.
      set
      {
        _dysponenciDataTable = value;
        _dysponenciDataTable.TableName = "Dysponenci";
        if (_dysponenciDataView == null) _dysponenciDataView = new DataView();
        _dysponenciDataView.Table = value;
      }
    }

    /// <summary>
    /// DataView z tabelą jednostek które mogą być dysponentami środków dla tego sprawozdania
    /// </summary>
    public DataView DysponenciDataView
    {
      get { return _dysponenciDataView; }
    }

    public object DysponentDotacjiID
    {
      get { return Row[NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID]; }
      // The error for this property is cleared first, so repeated sets don't pile up errors; the
      // value is written to the row before the check, so a non-Guid other than DBNull is stored
      // and also flagged.
      set
      {
        ErrorList.ClearErrorForProperty("DysponentDotacjiID");
        Row[NameFactory.sb_Sprawozdanie.DysponentDotacji_jst_ID] = value;
        if (!(value is Guid) && value != DBNull.Value) this.ErrorList.Add(new Error("Dysponent nie istnieje na liście!", ErrorTypes.Error, "DysponentDotacjiID"));
      }
    }

    /// <summary>
    /// Części budżetowej dysponenta dotacji
    /// </summary>
    public object DysponentSymbol
    {
      get
      {
        // Rows.Find needs a primary key on the disposer table; returns null when no Guid is set or
        // no row matches, otherwise the CzescBudzetowa column as text.
        if (DysponentDotacjiID is Guid)
        {
          DataRow foundRow;
          foundRow = this.DysponenciDataTable.Rows.Find(DysponentDotacjiID);
          if (foundRow != null)
          {
            return foundRow[NameFactory.ad_Jednostka.CzescBudzetowa].ToString();
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Nazwa dysponenta dotacji
    /// </summary>
    public object DysponentNazwa
    {
      get
      {
        // Same lookup as DysponentSymbol, returning the Nazwa column.
        if (DysponentDotacjiID is Guid)
        {
          DataRow foundRow;
          foundRow = this.DysponenciDataTable.Rows.Find(DysponentDotacjiID);
          if (foundRow != null)
          {
            return foundRow[NameFactory.ad_Jednostka.Nazwa].ToString();
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Data wysyłki wysyłki sprawozdania do trezoru
    /// </summary>
    public object DataOstatniegoWyslaniaTrezor
    {
      get { return this.Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaTrezor]; }
      // CzyNull decides between storing the value and storing DBNull; the other Trezor setters
      // follow the same pattern.
      set { if(!CzyNull(value)) this.Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaTrezor] = value; else this.Row[NameFactory.sb_Sprawozdanie.DataOstatniegoWyslaniaTrezor] = DBNull.Value; }
    }

    /// <summary>
    /// Numer referencyjny wysyłki sprawozdania do trezoru
    /// </summary>
    public object NrRefTrezor
    {
      get { return this.Row[NameFactory.sb_Sprawozdanie.NrRefTrezor]; }
      set { if (!CzyNull(value)) this.Row[NameFactory.sb_Sprawozdanie.NrRefTrezor] = value; else this.Row[NameFactory.sb_Sprawozdanie.NrRefTrezor] = DBNull.Value; }
    }

    /// <summary>
    /// Status wysyłki sprawozdania do trezoru
    /// </summary>
    public object StatusTrezor
    {
      get { return this.Row[NameFactory.sb_Sprawozdanie.StatusTrezor]; }
      set { if (!CzyNull(value)) this.Row[NameFactory.sb_Sprawozdanie.StatusTrezor] = value; else this.Row[NameFactory.sb_Sprawozdanie.StatusTrezor] = DBNull.Value; }
    }

    /// <summary>
    /// Kod sprawozdania używany ona potrzeby przesyłki do Trezoru
    /// </summary>
    public virtual string KodDokumentuTrezor
    {
      // The base type returns an empty code and WysylkaTrezor returns false; report types that
      // send through Trezor override them.
      get { return string.Empty; }
    }

    /// <summary>
    /// czy można przesłać sprawozdanie poprzez trezora
    /// </summary>
    public virtual bool WysylkaTrezor
    {
      get { return false; }
    }

    /// <summary>
    /// czy sprawozdanie było podpisane podczas wysyłki trezorem
    /// </summary>
    public bool TrezorWyslaneZpodpisem
    {
      // DBNull reads as false, so a report never sent counts as not signed.
      get { return ((Row[NameFactory.sb_Sprawozdanie.TrezorWyslaneZPodpisem] == DBNull.Value) ? false : (bool)Row[NameFactory.sb_Sprawozdanie.TrezorWyslaneZPodpisem]); }
      set { if (!CzyNull(value)) this.Row[NameFactory.sb_Sprawozdanie.TrezorWyslaneZPodpisem] = value; else this.Row[NameFactory.sb_Sprawozdanie.TrezorWyslaneZPodpisem] = DBNull.Value; }
    }

    /// <summary>
    /// Słownik statusów dla sprawozdań wysyłanych do trezoru
    /// </summary>
    public DataView SlownikStatusowSprawozdanTrezor
    {
      get { return _slownikStatusowSprawozdanTrezor; }
    }

    /// <summary>
    /// Chained constructors end in a new Guid and default parameters, where
    /// CzySprawozdanieJednostkowe is false.
    /// </summary>
    public SprawozdanieDysponent() : this(Guid.NewGuid()) { }

    public SprawozdanieDysponent(Guid id) : this(id, new SprawozdanieParameters()) { }

    public SprawozdanieDysponent(Guid id, SprawozdanieParameters sp)
      : base(id, sp)
    {
      // Loads the disposers for the licensed unit as at the dictionary date; the property setter
      // names the table and binds DysponenciDataView.
      DysponenciDataTable = SubSystemFactory.Concrete.MakeDataTableDysponenciDotacji(Licencja.Instance.JstID, StanSlownikaNaDzien);

      // Only a new report gets its confirmation set up by the helper.
      if (IsNew) SubSystemFactory.Concrete.MakeSprawozdanieHelper(this).UstawPotwierdzenie();
      //z encji wszystkich jednostek wywalam te ktore maja typ slownika - wersja rady, bo takowe się nie pojawiaja w sprawozdaniach
      //jako sito mamy tu cos co istnieje
      DataView dvAll = SloZaznaczoneJednostki;
      // The condition is appended after AND, so the view must already have a filter; rows whose
      // unit type equals the WRSJO dictionary entry are dropped.
      dvAll.RowFilter = dvAll.RowFilter + " AND " + NameFactory.ad_Jednostka.Typ_slo_ID + " <> '" + SlownikHelper.GetInstance().PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyJst, "WRSJO") + "'";
    }

    public string PodajInfoDoPaczkiTrezora()
    {
      // A null symbol becomes a single space and a null name adds nothing, e.g. code X, name N,
      // symbol 85 and disposer name G give "Sprawozdanie X, N, D: 85, G".
      return "Sprawozdanie " + this.KodDokumentuTrezor + ", " + this.NazwaDlaUzytkownika + ", D: " + ((this.DysponentSymbol ?? " ") + ", " + this.DysponentNazwa);
    }

    public override string PodajInfoDoPaczki()
    {
      // The cast to Guid requires a disposer to be set; with DBNull it throws.
      return "   D:" + new DBJednostka().PodajNazweJednostki((Guid)DysponentDotacjiID);
    }

    public override string PodajDodatkowyOpisPLikuXMLDlaTransGUS()
    {
      return "   " + new DBJednostka().PodajNazweJednostki((Guid)DysponentDotacjiID);
    }

    public override bool WeryfikujDane()
    {
      // Base validation runs first and may add errors. The result is false if any error is
      // present, including errors from the base or the property setter.
      base.WeryfikujDane();
      if (!(DysponentDotacjiID is Guid) && DysponentDotacjiID != DBNull.Value) this.ErrorList.Add(new Error("Dysponent nie istnieje na liście!", ErrorTypes.Error, "DysponentDotacjiID"));
      if (DysponentDotacjiID == DBNull.Value) this.ErrorList.Add(new Error("Dysponent musi być określony !", ErrorTypes.Error, "DysponentDotacjiID"));
      if (this.ErrorList.Count > 0) return false; else return true;
    }

    public override void PobierzXml(XmlWriter xml)
    {
      try
      {
        SerializatorSprawozdanieDysponent.ZapiszXmlZObiektu(this, xml);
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
        // Table events are detached while the serializer fills the rows, so its writes don't fire
        // handlers; statuses are then rebuilt with default parameters before the handlers are
        // reattached.
        UsunZdarzeniaTabel();
        SerializatorSprawozdanieDysponent.ZaladujObiektZXmla(this, xml);
        KonfiguracjaStatusow(new SprawozdanieParameters());
        PodepnijZdarzeniaTabel();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public override Boolean OkreslAdresata()
    {

      // A Detached row was never added to a table, so the report is unsaved; the user is told and
      // false stops the caller.
      if (Row.RowState == DataRowState.Detached)
      {
        String info = "Sprawozdanie nie zostało jeszcze zapisane w bazie!";
        info += Environment.NewLine;
        info += "Podgląd wydruku może zostać wygenerowany dopiero po zapisaniu sprawozdania.";
        onDomainDialog(info, DomainDialog.MessageType.error);
        return false;
      }

      Guid typAdresataGuid = Guid.Empty;
      String dodatkowaInformacja = String.Empty;

      if (this.CzySprawozdanieJo)
      {
        // Reports of organisational units get the JST recipient type directly, without a prompt.
        typAdresataGuid = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "JST");
      }
      else
      {
        //Uzywajac tabela adresaci filtrujemy zeby uzytkownik z korpusu nie wybieral itp
        //zapytaywanie o adresatow bezposrednio w bazie wygodniejsze bo bedzie aktualne
        DataTable adresaciDataTable = new DataTable("Adresaci");
        // Two choices are offered: the RIO dictionary entry and the user type of the disposer's
        // own unit.
        adresaciDataTable.Columns.Add("TypOdbiorcyID", typeof(Guid));
        adresaciDataTable.Columns.Add("TypOdbiorcy", typeof(String));
        DataRow rioRow = adresaciDataTable.NewRow();
        rioRow["TypOdbiorcyID"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO");
        rioRow["TypOdbiorcy"] = SlownikHelper.GetInstance(StanSlownikaNaDzien).PodajPozycjeSlownika(SlownikHelper.Kod.typyOdbiorcow, "RIO").Nazwa;
        adresaciDataTable.Rows.Add(rioRow);
        rioRow = adresaciDataTable.NewRow();
        Jednostka mojaJednostka = new Jednostka((Guid)DysponentDotacjiID);
        rioRow["TypOdbiorcyID"] = mojaJednostka.TypUzytkownika.ID;
        rioRow["TypOdbiorcy"] = mojaJednostka.TypUzytkownika.Nazwa;
        adresaciDataTable.Rows.Add(rioRow);
        // The handler returns its choice through the ref parameters; Guid.Empty means nothing was
        // chosen and the method returns false.
        onWyborAdresataGenerated(adresaciDataTable, ref typAdresataGuid, ref dodatkowaInformacja);
        if (typAdresataGuid == Guid.Empty) return false;

      }

      DBSprawozdanie dbs = new DBSprawozdanie();
      // Both branches create the temporary recipient table and insert one recipient for this
      // report and disposer; the last argument is true only when the chosen type is the KBW
      // dictionary entry.
      if (CzySprawozdanieJo == false)
      {
        dbs.StworzTabeleTymczasowaAdresat();
        dbs.WstawJakoAdresataOdbiorce(ID, (Guid)DysponentDotacjiID, typAdresataGuid, dodatkowaInformacja, typAdresataGuid == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "KBW"));
      }
      else if (CzySprawozdanieJo == true)
      {
        dbs.StworzTabeleTymczasowaAdresat();
        dbs.WstawJakoAdresataOdbiorce(ID, (Guid)DysponentDotacjiID, typAdresataGuid, dodatkowaInformacja, typAdresataGuid == SlownikHelper.Instance.PodajGuidPozycjiSlownika(SlownikHelper.Kod.typyOdbiorcow, "KBW"));
      }

      return true;
    }

    protected override System.Xml.XmlWriter EksportXMLNaglowekSprawozdaniaEkstraInfo(System.Xml.XmlWriter xml)
    {
      // ImportXMLCzyPrawidloweSprawozdanie compares this value with the budget part of the
      // importing report's disposer.
      xml.WriteElementString("DysponentDotacji", new Jednostka((Guid)DysponentDotacjiID).CzescBudzetowa);
      return xml;
    }

    protected override Boolean ImportXMLCzyPrawidloweSprawozdanie(XmlNode node, ref String info, Logger logger)
    {
      // Valid only if the base check passes, the header has DysponentDotacji, and its text equals
      // the current disposer's CzescBudzetowa. Header "85" with unit part "85" returns true and
      // adds the unit name to info; a mismatch returns false without a log entry.
      if (base.ImportXMLCzyPrawidloweSprawozdanie(node, ref info, logger))
      {
        if (node["Naglowek"]["DysponentDotacji"] == null)
        {
          //ZapiszwDziennikuZdarzen
          logger.LogEvent(Common.LogEventType.error, "Plik nie posiada elementu 'DysponentDotacji' w nagłówku sprawozdania.");
          return false;
        }

        info = info + String.Format(", Dysponent: {0}", node["Naglowek"]["DysponentDotacji"].InnerText);
        Jednostka j = new Jednostka((Guid)DysponentDotacjiID);
        if (j.CzescBudzetowa == node["Naglowek"]["DysponentDotacji"].InnerText)
        {
          info = info + String.Format(" {0}", j.Nazwa);
          return true;
        }

      }

      return false;
    }

    /// <summary>
    /// Ustawia dane dotyczace wysyłki sprawozdania do Trezoru
    /// </summary>
    public void UstawDaneTrezor(DateTime dataWyslaniaTrezor, object nrRef, string statusTrezor, bool wyslaneZPodpisem)
    {
      // The first sending date is set only while it is still empty, while the last sending date,
      // flag, reference and status are overwritten on every call.
      if (this.DataWyslaniaTrezor == null || this.DataWyslaniaTrezor == DBNull.Value) this.DataWyslaniaTrezor = dataWyslaniaTrezor;
      this.DataOstatniegoWyslaniaTrezor = dataWyslaniaTrezor;
      this.TrezorWyslaneZpodpisem = wyslaneZPodpisem;
      this.NrRefTrezor = nrRef;
      this.StatusTrezor = statusTrezor;
    }

    public void SprawdzStatusSprawozdaniaTrezor()
    {
      // Queries the status with the stored reference number and document code, saves the reply in
      // StatusTrezor and shows it to the user.
      this.StatusTrezor = Komunikacja.Komunikacja.Instance.KomunikacjaMng.SprawdzStatusSprawozdaniaTrezor(this.NrRefTrezor.ToString(), this.KodDokumentuTrezor);
      onDomainDialog("Status sprawozdania: \n" + this.StatusTrezor, DomainDialog.MessageType.information);
    }
  }
}
