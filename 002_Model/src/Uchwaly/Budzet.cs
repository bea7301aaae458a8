/*
 * Wraps one budget row (name, year, attribute, creation date, unit IDs) as an Element backed by
 * DBBudzet, and raises a static change event when the database reports a change. An object can be
 * built empty with a default year, by ID, from an existing DataRow, or by loading the budget for a
 * year and unit constant ID, which throws when none exists. Setting jst_ID also stores the unit's
 * constant ID, and WeryfikujDane checks the name and unit before a save. Static helpers ask
 * DBBudzet for the ID of the latest planning document matching a unit and date, optionally
 * narrowed by document type and item type, and return a Dokument or null.
 */
using System;
using System.Data;
using Velletec.Library.DbWrapper;
using Model;
using Model.Common;
using DBWrapper.Uchwaly;
using Model.Administracja;

namespace Model.Uchwaly
{
  public class Budzet : Element
  {
    #region Events

    /// <summary>
    /// Static, so it is shared by all Budzet instances: each subscriber gets every instance's
    /// changes, with that instance as the sender.
    /// </summary>
    public static event DomainObjectChangedEventHandler budzetChanged;

    public override void OnDatabaseChanged(DomainObjectChangedEventArgs dbargs)
    {
      if (budzetChanged != null)
      {
        budzetChanged(this, dbargs);
      }
    }

    #endregion

    #region public members

    /// <summary>
    /// A non-null value goes through Convert.ToInt16, so a year outside the short range throws
    /// OverflowException. Null keeps whatever year the Guid.Empty constructor left.
    /// </summary>
    public Budzet(System.Object rokDomyslny)
      : this(Guid.Empty)
    {
      if (rokDomyslny != null)
      {
        Rok = Convert.ToInt16(rokDomyslny);
      }
    }

    public Budzet(Guid id)
      : base(id, new DBBudzet())
    {
    }

    /// <summary>
    /// This constructor only assigns the row. It creates no DBBudzet wrapper and does not itself
    /// call InicjalizujObiekt.
    /// </summary>
    public Budzet(DataRow dr)
    {
      Row = dr;
    }



    /// <summary>
    /// Zwraca budżet dla określonej jednostki i roku
    /// </summary>    
    /// <returns>Wyjątek jeżeli nie znaleziono, w przeciwnym wypadku tworzy obiekt budżetu</returns>
    public Budzet(int rok, Guid jst_ConstID)
    {
      dbWrapper = new DBBudzet();
      // Only the first returned row is used if the query yields several.
      _sourceDataTable = (dbWrapper as DBBudzet).PodajBudzetDlaJst(rok, jst_ConstID);
      if (_sourceDataTable.Rows.Count > 0)
        {
        Row = _sourceDataTable.Rows[0];
      }
      else
      {
        throw (new Exception("Dla tej jednostki nie jest zainicjowany budżet na ten rok"));
      }
      // Runs after Row is set, so the selected units are loaded for an already-bound budget.
      InicjalizujObiekt();
    }

    #endregion

    #region override methods
    protected override void UstawWartosciDomyslne()
    {
      // Atrybut starts at 0. The year below adds 1 from September on: in October of year Y it
      // gives Y+1, in August it gives Y.
      Atrybut = 0;
      //domyslny rok to od września następny, do września obecny.
      Rok = (DateTime.Now.Year) + Convert.ToInt16(Convert.ToBoolean(DateTime.Now.Month >= 9));

      DataSworzenia = DateTime.Now;
      // Relies on _zaznaczoneJednostki having been filled by InicjalizujObiekt. A unit is
      // preselected only when exactly one is selected; with none or several, jst_ID stays unset.
      if (_zaznaczoneJednostki.Count == 1)
      {
        jst_ID = _zaznaczoneJednostki[0][NameFactory.ad_Jednostka.ID];
      }
    }

    protected override void InicjalizujObiekt()
    {
      _zaznaczoneJednostki = jstSelector.GetInstance().PodajZaznaczone();
    }

    public String Nazwa
    {
      get
      {
        return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Budzet.Nazwa]);
      }
      set
      {
        ErrorList.ClearErrorForProperty("Nazwa");
        Row[NameFactory.uch_Budzet.Nazwa] = value;
      }
    }

    public DateTime DataSworzenia
    {
      get
      {
        return (DateTime)Row[NameFactory.uch_Budzet.DataStworzenia];
      }
      set
      {
        Row[NameFactory.uch_Budzet.DataStworzenia] = value;
      }
    }

    public int Rok
    {
      get
      {
        return (int)Row[NameFactory.uch_Budzet.Rok];
      }
      set
      {
        Row[NameFactory.uch_Budzet.Rok] = value;
      }
    }

    public String Uwaga
    {
      get
      {
        return Utils.ConvertDBNullToStr(Row[NameFactory.uch_Budzet.Uwaga]);
      }
      set
      {
        Row[NameFactory.uch_Budzet.Uwaga] = value;
      }
    }

    public Int64 Atrybut
    {
      get
      {
        return (Int64)Row[NameFactory.uch_Budzet.Atrybut];
      }
      set
      {
        Row[NameFactory.uch_Budzet.Atrybut] = value;
      }
    }

    public object jst_ID
    {
      get
      {
        return Row[NameFactory.uch_Budzet.jst_ID];
      }
      set
      {
        // Null is ignored and leaves both columns unchanged. Otherwise the value must be a boxed
        // Guid, because it is cast to build a Jednostka whose ConstID is copied into jst_ConstID.
        if (value != null)
        {
          Row[NameFactory.uch_Budzet.jst_ID] = value;
          Row[NameFactory.uch_Budzet.jst_ConstID] = new Jednostka((Guid)value).ConstID;
        }
      }
    }

    public object jst_ConstID
    {
      get
      {
        return Row[NameFactory.uch_Budzet.jst_ConstID];

      }
    }

    DataView _zaznaczoneJednostki;
    public DataView ZaznaczoneJednostki
    {
      get
      {
        return _zaznaczoneJednostki;
      }
    }
    DataView _dostepneAtrybuty;
    public DataView DostepneAtrybuty
    {
      get
      {
        return _dostepneAtrybuty;
      }
    }

    public override Boolean WeryfikujDane()
    {
      // Errors from earlier runs are cleared first, so the list reflects only this check.
      ErrorList.Clear();
      if (Nazwa == string.Empty)
      {
        ErrorList.Add(new Error("Pola nazwa nie może być puste", ErrorTypes.Error, "Nazwa"));

      }
      if (jst_ID == System.DBNull.Value)
      {
        ErrorList.Add(new Error("Pola jednostka musi być wypełnione", ErrorTypes.Error, "jst_ID"));
      }

      // If any check failed, listeners get the error list, the user sees an error dialog, and the
      // save is refused with false.
      if (ErrorList.Count > 0)
      {
        onErrorListChanged(this, new ErrorListChangedEventArgs(ErrorList));
        onDomainDialog("Nie można zapisać danych, ponieważ wystąpiły błędy", Model.Common.DomainDialog.MessageType.error);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Pobiera ostatnio zatwierdzony dokument planistyczny, mieszczący się w danym budżecie.
    /// </summary>
    /// <param name="jstConstID">Id jednostki.</param>
    /// <param name="data">Data dla której mamy załączyć plan.</param>
    /// <param name="pelnaSzczegolowosc">Parametr informujacy czy plan ma byc zapisany z pelna szczegolowoscia (zestawienia etc.)</param>
    public static Dokument PodajPlanBudzetuNaDanyDzien(Guid jstConstID, DateTime data, bool pelnaSzczegolowosc)
    {
      DBBudzet db = new DBBudzet();
      // The year of data is passed along with the date itself. A null result means no matching
      // document, so the method returns null.
      object diDokumentu = db.PodajIdOstatniegoDokumentu(jstConstID, data.Year, data, pelnaSzczegolowosc);
      if (diDokumentu != null)
      {
        return new Dokument((Guid)diDokumentu);
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Pobiera ostatnio zatwierdzony dokument planistyczny danego typu, mieszczący się w danym budżecie.
    /// </summary>
    /// <param name="jstConstID">Id jednostki.</param>
    /// <param name="data">Data dla której mamy załączyć plan.</param>
    /// <param name="pelnaSzczegolowosc">Parametr informujacy czy plan ma byc zapisany z pelna szczegolowoscia (zestawienia etc.)</param>
    /// <param name="kodtypu">Kod rodzaju dokumentu - w celu znalezienia planu Skonsolidowanego</param>
    public static Dokument PodajPlanBudzetuNaDanyDzien(Guid jstConstID, DateTime data, bool pelnaSzczegolowosc, String kodtypu)
    {
      DBBudzet db = new DBBudzet();
      // kodtypu is turned into the Guid of a dictionary item of planning document types, read as
      // of the given date, before the query runs. A null or DBNull result yields null.
      object diDokumentu = db.PodajIdOstatniegoDokumentu(jstConstID, SlownikHelper.GetInstance(data).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, kodtypu), data.Year, data, pelnaSzczegolowosc);
      if (diDokumentu != null && diDokumentu != DBNull.Value)
      {
        return new Dokument((Guid)diDokumentu);
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Pobiera ostatni dokument danego typu zawierający plan dla wskazanego typu pozycji.
    /// </summary>
    /// <param name="jstConstID">Id jednostki.</param>
    /// <param name="data">Data dla której mamy załączyć plan.</param>
    public static Dokument PodajOstatniDokumentZPlanem(Guid jstConstID, DateTime data, bool pelnaSzczegolowosc, String kodtypu, Guid typPozycji)
    {
      DBBudzet db = new DBBudzet();
      // Same lookup as the typed PodajPlanBudzetuNaDanyDzien, further narrowed to documents
      // holding a plan for typPozycji.
      object dok = db.PodajIDDokumentuZPlanem(jstConstID, SlownikHelper.GetInstance(data).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, kodtypu), data.Year, data, pelnaSzczegolowosc, typPozycji);
      if (dok != null && dok != DBNull.Value)
      {
        return new Dokument((Guid)dok);
      }
      else
      {
        return null;
      }
    }

    public static Dokument PodajOstatniDokumentZPlanemKazdy(Guid jstConstID, DateTime data, String kodtypu, Guid typPozycji)
    {
      DBBudzet db = new DBBudzet();
      // Same as PodajOstatniDokumentZPlanem, but without the pelnaSzczegolowosc filter.
      object dok = db.PodajIDDokumentuZPlanemKazdy(jstConstID, SlownikHelper.GetInstance(data).PodajGuidPozycjiSlownika(Administracja.SlownikHelper.Kod.typyDokumentowPlanistycznych, kodtypu), data.Year, data, typPozycji);
      if (dok != null && dok != DBNull.Value)
      {
        return new Dokument((Guid)dok);
      }
      else
      {
        return null;
      }
    }

    #endregion
  }
}
