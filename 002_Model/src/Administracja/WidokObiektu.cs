/*
 * Edits one object-view row: the dictionary object it belongs to, the action it performs, its
 * display name and view class, an optional report and regulation, a validity date range and an
 * order number. Property setters write straight into Row and clear that property's pending
 * validation error. WeryfikujDane rebuilds the whole error list. Setting Czynnosc also rewrites
 * Nazwa, and setting RaportId rewrites both Nazwa and the view class, so the order of assignments
 * matters. The Guid constructor loads the four lookup views that are exposed for selection and
 * that the RaportId setter searches.
 */
#region

using System;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using Model.Common;

#endregion

namespace Model.Administracja
{
   public class WidokObiektu : Element
   {
      /// <summary>
      /// Lookup lists filled only by the Guid constructor; the DataRow constructor leaves them
      /// null.
      /// </summary>
      private DataView _sloObiekty;
      private DataView _sloCzynnosci;
      private DataView _sloRaporty;
      private DataView _sloRozporzadzenie;
      

      /// <summary>
      /// Static, so a handler registered once hears changes from every instance; OnDatabaseChanged
      /// raises it.
      /// </summary>
      public static event DomainObjectChangedEventHandler Changed;

      /// <summary>
      /// Wraps an existing row with a fresh DBWidokObiektu and does not load the lookup views.
      /// </summary>
      public WidokObiektu(DataRow row)
      {
         dbWrapper = new DBWidokObiektu();
         Row = row;
      }

      public WidokObiektu(Guid id)
         : base(id, new DBWidokObiektu())
      {
         // Dictionaries are read as they stand on StanSlownikaNaDzien. The object list is sorted
         // by name.
         _sloObiekty = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.klasyObiektow);
         _sloObiekty.Sort = NameFactory.ad_Slownik.Nazwa;

         _sloCzynnosci = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajSlownik(SlownikHelper.Kod.czynnosciObjectViewera);

         // Reports come from the full report table, sorted by name. This is the list the RaportId
         // setter searches.
         var raporty = new DBRaport().GetTable();
         DataView sloRaporty = new DataView(raporty);
         sloRaporty.Sort = NameFactory.rt_report.name;
         _sloRaporty = sloRaporty;

         var rozporzadzenia = new DBWrapper.Uchwaly.DBRozporzadzenie().GetTable();
         // The ID column must accept DBNull before the blank row is added, or Rows.Add would
         // reject a row with no ID. The blank row gives the list an entry with no regulation.
         rozporzadzenia.Columns[NameFactory.uch_Rozporzadzenie.ID].AllowDBNull = true;
         
         rozporzadzenia.Rows.Add(rozporzadzenia.NewRow());
         var sloRozporzadzenie = new DataView(rozporzadzenia);
         sloRozporzadzenie.Sort = NameFactory.uch_Rozporzadzenie.Symbol;
         _sloRozporzadzenie = sloRozporzadzenie;
      }

      protected override void UstawWartosciDomyslne()
      {
         // A new view is valid from today by default.
         DataOd = DateTime.Today;
         // na spotkaniu postanowiliœmy domyœlnie kolejnoœæ ustawiæ na zero
         Kolejnosc = 0;
      }

      public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
      {
         if (Changed != null)
            Changed(this, dbargs);
      }

      /// <summary>
      /// Guid of the dictionary object, or DBNull when unset; WeryfikujDane requires a Guid.
      /// </summary>
      public object ObiektId
      {
         get { return Row[NameFactory.ad_WidokObiektu.Obiekt_slo_ID]; }
         set
         {
            ErrorList.ClearErrorForProperty("ObiektID");
            Row[NameFactory.ad_WidokObiektu.Obiekt_slo_ID] = value;
         }
      }

      public string NazwaKlasyWidoku
      {
         get { return Utils.ConvertDBNullToStr(Row[NameFactory.ad_WidokObiektu.NazwaKlasyWidoku]); }
         set
         {
            ErrorList.ClearErrorForProperty("NazwaKlasyWidoku");
            Row[NameFactory.ad_WidokObiektu.NazwaKlasyWidoku] = value;
         }
      }

      public object RaportId
      {
         get { return Row[NameFactory.ad_WidokObiektu.rp_ID]; }
         // Picking a report also overwrites Nazwa and NazwaKlasyWidoku, so the view class becomes
         // "Velletec.ReportEngine:" plus the report name, e.g. "Velletec.ReportEngine:Bilans". A
         // Guid that is not in the list changes only the report ID.
         set
         {
            ErrorList.ClearErrorForProperty("RaportId");
            Row[NameFactory.ad_WidokObiektu.rp_ID] = value;
            if (value is System.Guid)
            {
               foreach (DataRowView dataRow in _sloRaporty)
               {
                  if ((Guid) dataRow[NameFactory.rt_report.ID] == (System.Guid) value)
                  {
                     Nazwa = dataRow[NameFactory.rt_report.name].ToString();
                     NazwaKlasyWidoku = "Velletec.ReportEngine:" + Nazwa;
                     return;
                  }
               }
            }
         }
      }

      public string Nazwa
      {
         get { return Utils.ConvertDBNullToStr(Row[NameFactory.ad_WidokObiektu.NazwaWidoku]); }
         set
         {
            ErrorList.ClearErrorForProperty("Nazwa");
            Row[NameFactory.ad_WidokObiektu.NazwaWidoku] = value;
         }
      }

      public object Czynnosc
      {
         get { return Row[NameFactory.ad_WidokObiektu.Czynnosc_slo_ID]; }
         // After the value is stored, an action that is not a report copies its dictionary name
         // into Nazwa. A report action, or a value that is not a Guid, clears Nazwa. Set Czynnosc
         // before RaportId: choosing a report action afterwards wipes the name that RaportId
         // filled in.
         set
         {
            ErrorList.ClearErrorForProperty("Czynnosc");
            Row[NameFactory.ad_WidokObiektu.Czynnosc_slo_ID] = value;
            if (this.Czynnosc is Guid && !JestRaportem)
            {
               Nazwa = SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Czynnosc).Nazwa;
            }
            else
            {
               Nazwa = "";
            }
         }
      }

      public DateTime DataOd
      {
         // The cast assumes the column holds a date; new rows get today from
         // UstawWartosciDomyslne.
         get { return (DateTime)Row[NameFactory.ad_WidokObiektu.DataOd]; }
         set
         {
            ErrorList.ClearErrorForProperty("DataOd");
            Row[NameFactory.ad_WidokObiektu.DataOd] = value;
         }
      }

      public object DataDo
      {
         // A null or DBNull value means the range has no end; WeryfikujDane then skips the range
         // check.
         get { return Row[NameFactory.ad_WidokObiektu.DataDo]; }
         set
         {
            ErrorList.ClearErrorForProperty("DataDo");
            Row[NameFactory.ad_WidokObiektu.DataDo] = value;
         }
      }

       public bool JestRaportem
       {
           // True only when Czynnosc is a Guid whose dictionary item has Kod PodgladWydruku,
           // StanBudzetu, WydrukPdf or PorownanieZPlanem. The item is looked up again for each
           // comparison, and evaluation stops at the first match.
           get
           {
               return Czynnosc is Guid && (SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Czynnosc).Kod.ToString().Equals("PodgladWydruku") ||
               SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Czynnosc).Kod.ToString().Equals("StanBudzetu") ||
               SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Czynnosc).Kod.ToString().Equals("WydrukPdf") ||
               SlownikHelper.GetInstance(this.StanSlownikaNaDzien).PodajPozycjeSlownika((System.Guid)Czynnosc).Kod.ToString().Equals("PorownanieZPlanem"));
           }
       }
          

      public int Kolejnosc
      {
         get { return (int)Row[NameFactory.ad_WidokObiektu.Kolejnosc]; }
         set
         {
            ErrorList.ClearErrorForProperty("Kolejnosc");
            Row[NameFactory.ad_WidokObiektu.Kolejnosc] = value;
         }
      }

      public object RozporzadzenieID
      {
         get { return Row[NameFactory.ad_WidokObiektu.rzp_ID]; }
         set
         {
            ErrorList.ClearErrorForProperty("Rozporzadzenie");
            Row[NameFactory.ad_WidokObiektu.rzp_ID] = value;
         }
      }

      public DataView SloObiekty
      {
         get { return _sloObiekty; }
      }

      public DataView SloCzynnosci
      {
         get { return _sloCzynnosci; }
      }

      public DataView SloRaporty
      {
         get { return _sloRaporty; }
      }

      public DataView SloRozporzadzenie
      {
         get { return _sloRozporzadzenie; }
      }


      /// <summary>
      /// Clears and rebuilds ErrorList, collecting every failed rule instead of stopping at the
      /// first, and returns true only when none failed. A report id is required only when
      /// JestRaportem holds. Date check example: DataOd on the 10th with DataDo on the 1st adds an
      /// error, while equal dates pass.
      /// </summary>
      public override bool WeryfikujDane()
      {
         ErrorList.Clear();
         if (Nazwa == string.Empty)
            ErrorList.Add(new Error("Pole 'Nazwa' nie może być puste", "Nazwa"));
         if (!(Czynnosc is Guid))
            ErrorList.Add(new Error("Wybierz czynność z listy", "Czynnosc"));
         if (NazwaKlasyWidoku == string.Empty)
            ErrorList.Add(new Error("Pole 'Nazwa klasy widoku' nie może być puste", "NazwaKlasyWidoku"));
         if (!(ObiektId is System.Guid))
            ErrorList.Add(new Error("Wybierz obiekt z listy", "ObiektId"));
         if (this.JestRaportem && (!(RaportId is System.Guid)))
             ErrorList.Add(new Error("Wybierz raport z listy", "RaportID"));
         if (DataDo != null && DataDo != DBNull.Value && DataOd > (DateTime) DataDo)
            ErrorList.Add(new Error("Nieprawidłowy zakres dat", "DataDo"));

         if (ErrorList.Count > 0)
            return false;
         else
            return true;

      }
   }
}
