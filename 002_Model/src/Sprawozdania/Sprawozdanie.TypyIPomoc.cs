/*
 * This part of Sprawozdanie holds the enums used in XML writing and in actions, plus helpers
 * around stored data. One helper writes each XAdES signature to its own file, and another builds a
 * SQL script that rewrites the exported XML column in fixed-size hex blocks. ListaPodpisow loads
 * the signatures from the database on first read and caches them. A small in-memory table caches
 * help texts keyed by report type, report part and sw_ID: HelpCacheInit defines its columns,
 * AddToHelpCache appends rows and GetFromHelpCache returns the first match.
 */
using System;
using System.IO;
using System.Data;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using Model.Common;
using Model.Administracja;
using Model.Sprawozdania.Serializacja;
using System.Collections.Generic;
using System.Text;
using Model.Komunikacja;
using DBWrapper.Finanse;
using DBWrapper.Wnioski;
using ICSharpCode.SharpZipLib.Zip;
using Velletec.ReportTool;
using Model.Zalaczniki;
using Model.Common.Reports;
using Model.Common.IFul;
using Model.InformacjaOddzialowa.Excel;
using Model.FinanceIntegration;
using Model.FundusePozarzadowe.IFul.Excel.V_2_28;
using IFulService.V_2_28;
using Model.KartyCentralnegoRejestru;

namespace Model.Sprawozdania
{
  /// <summary>
  /// Ogólny typ dla wszystkich sprawozdań
  /// </summary>
  public partial class Sprawozdanie : Element, ISkladnikPaczkiKom, IObiektWeryfikowalny
  {
    public enum ElementXML
    {
      PaczkaSprawozdan = 0,
      Okres = 1,
      Jednostka = 2,
      Sprawozdania = 3,
      Jednostki = 4
    }

    public enum TypZapisuElementuXML
    {
      Start = 0,
      Koniec = 1
    }

    public enum rodzajAkcji
    {
      Podaj = 0,
      Usun = 1
    }

    /// <summary>
    /// Wersja sprawozdania: 0 to sprawozdanie własne, wyższe to korekty
    /// </summary>
    public enum TypSprawozdaniaEnum
    {
      sprawozdanieWlasne = 0
    }

    public void ZapiszDoPlikuXNL_Podpisy()
    {
      // One file per signature ID; each name is built from the current time with ':' and '/'
      // turned into '.', IDForXml and the unit type, and FileMode.Create replaces an existing file
      // with the same name.
      foreach (var item in ((DBSprawozdanie)dbWrapper).PodajListeIdPodpisow(ID))
      {
        PodpisXades xx = new PodpisXades(item);

        var source = new MemoryStream(xx.Data);
        source.Seek(0, SeekOrigin.Begin);

        string dataZnacznika = System.DateTime.Now.ToString().Replace(':', '.').Replace('/', '.');

        var output = new FileStream(@"c:\temp\" + dataZnacznika + this.IDForXml + "_" + Licencja.Instance.TypJednostki.ToString() +"_podpisy.xml", FileMode.Create);
        Utils.CopyStream(source, output);
        output.Close();
      }
    }

    /// <summary>
    /// The script first sets spr_WyeksportowanyXml to NULL for this report. For each 4096-byte
    /// block it gets a text pointer and runs UPDATETEXT at offset i, deleting 0 bytes, followed by
    /// the block as hex. For 10000 bytes the offsets are 0, 4096 and 8192. WyeksportowanyXml must
    /// not be null.
    /// </summary>
    public string SkryptSqlWeksportowanyXml()
    {
      StringBuilder sizeriesSqlSkryptSprawozdania = new StringBuilder();

      int dlugoscbloku = 4096;
      string nazwa_tabeli = "sb_Sprawozdanie";
      string nazwakolumny_bin = "spr_WyeksportowanyXml";
      string whereclause = " spr_ID='" + this.ID.ToString() + "'";

      //komentarz sekcja 1 - znacznik
      sizeriesSqlSkryptSprawozdania.Append("--dotyczy : " + this.PobierzNazwe() + "  --");
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      sizeriesSqlSkryptSprawozdania.Append("--skrypt zawiera dane z poziomu : " + Licencja.Instance.TypJednostki.ToString() + "  --");

      //komentarz sekcja 2 - nazwa tabeli i kolumny
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      sizeriesSqlSkryptSprawozdania.Append("-- duze dane binarne: " + nazwakolumny_bin + "  --");
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);

      sizeriesSqlSkryptSprawozdania.Append("UPDATE " + nazwa_tabeli + " SET " + nazwakolumny_bin + "= NULL WHERE " + whereclause);
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);

      byte[] binarnadanaSprawozdania = null;
      bool getIteratorProfil = false;
      binarnadanaSprawozdania = this.WyeksportowanyXml;

      sizeriesSqlSkryptSprawozdania.Append("DECLARE @txtptr binary(16)");

      for (int i = 0; i < binarnadanaSprawozdania.Length; i = i + dlugoscbloku)
      {
        sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
        sizeriesSqlSkryptSprawozdania.Append("SELECT @txtptr = TEXTPTR(" + nazwakolumny_bin + ") FROM " + nazwa_tabeli + " WHERE " + whereclause);
        sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
        int czytej = getIteratorProfil == true ? i / 2 : i;
        sizeriesSqlSkryptSprawozdania.Append("UPDATETEXT " + nazwa_tabeli + "." + nazwakolumny_bin + " @txtptr " + czytej + " 0 ");
        sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
        sizeriesSqlSkryptSprawozdania.Append(Utils.ConvertBinaryToHexString(binarnadanaSprawozdania, i, dlugoscbloku));
        sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
        sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      }

      sizeriesSqlSkryptSprawozdania.Append("--");
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      sizeriesSqlSkryptSprawozdania.Append(Environment.NewLine);
      return sizeriesSqlSkryptSprawozdania.ToString();
    }

    public List<PodpisXades> ListaPodpisow
    {
        get
        {
            // The list is loaded once and then cached; the setter replaces the cache, and
            // assigning null makes the next read reload it from the database.
            if (_listaPodpisow == null)
            {
                List<Guid> lista = ((DBSprawozdanie)dbWrapper).PodajListeIdPodpisow(ID);
                _listaPodpisow = new List<PodpisXades>();
                foreach (var item in lista)
                {
                    _listaPodpisow.Add(new PodpisXades(item));
                }
            }
            return _listaPodpisow;
        }
        set
        {
            _listaPodpisow = value;
        }
    }

    private void HelpCacheInit()
    {
      // The column order must match the object array in AddToHelpCache.
      _helpCache.Columns.Add("spr_TypSprawozdania_slo_ID", typeof(Guid));
      _helpCache.Columns.Add("czescSprawozdania", typeof(String));
      _helpCache.Columns.Add("sw_ID", typeof(Guid));
      _helpCache.Columns.Add("Tresc", typeof(String));
    }

    private String GetFromHelpCache(Guid spr_TypSprawozdania_slo_ID, String czescSprawozdania, Guid sw_ID)
    {
      DataView dv = new DataView(_helpCache);
      // A null part compares as empty through ISNULL, and single quotes are doubled so a part like
      // O'x stays a valid filter literal; the first match is returned, and null means not cached.
      dv.RowFilter = "spr_TypSprawozdania_slo_ID = '" +
        spr_TypSprawozdania_slo_ID.ToString() + "' and ISNULL(czescSprawozdania, '') = '" +
        (czescSprawozdania ?? String.Empty).Replace("'", "''") + "' and sw_ID = '" + sw_ID.ToString() + "'";
      if (dv.Count > 0)
      {
        return dv[0]["Tresc"].ToString();
      }
      else
      {
        return null;
      }
    }

    private void AddToHelpCache(Guid spr_TypSprawozdania_slo_ID, String czescSprawozdania, Guid sw_ID, String Tresc)
    {
      _helpCache.Rows.Add(new object[] { spr_TypSprawozdania_slo_ID, czescSprawozdania, sw_ID, Tresc });
      // AcceptChanges keeps the cache rows Unchanged; adding the same key twice keeps both rows,
      // and lookups return the first.
      _helpCache.AcceptChanges();
    }

  }
}
