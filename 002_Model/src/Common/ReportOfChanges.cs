using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace Model.Common
{
  /// <summary>
  /// Tworzy listę zmian wykonanych na wierszu danych, funkcjonalność wykorzystywana do tworzenia dziennika rejestracji zmian  
  /// </summary>
  internal class ReportOfChanges
  {
    /// <summary>
    /// The row must carry an Original version; reading DataRowVersion.Original on an added row
    /// throws, so only modified or unchanged rows can be reported.
    /// </summary>
    private DataRow _row;
    /// <summary>
    /// Pairs of (label shown in the report, real column name), kept in the order added, which is
    /// the order of the report lines.
    /// </summary>
    List<(string, string)> listaKolumn = new List<(string, string)>();
    /// <summary>
    /// Pairs of (column name, dictionary view); a column listed here is reported bit by bit instead
    /// of as one value.
    /// </summary>
    List<(string, DataView)> listaKolumnAtrybutowych = new List<(string, DataView)>();

    /// <summary>  
    /// Dodaje kolumny, które będę uwzględnione w raporcie o zmianach
    /// </summary>
    /// <param name="opis">Nazwa kolumny, która pojawi się na raporcie</param>
    /// <param name="nazwaKolumny">Rzeczywista nazwa kolumny</param>
    public void DodajKolumne(string opis, string nazwaKolumny)
    {
      listaKolumn.Add((opis, nazwaKolumny));
    }

    /// <summary>  
    /// Dodaje kolumny, które (są kolumnami atrybutowymi) będę uwzględnione w raporcie o zmianach
    /// </summary>
    /// <param name="opis">Nazwa kolumny, która pojawi się na raporcie</param>
    public void DodajKolumne(string opis, string nazwaKolumny, DataView slownikAtrybutow)
    {
      listaKolumn.Add((opis, nazwaKolumny));
      listaKolumnAtrybutowych.Add((nazwaKolumny, slownikAtrybutow));
    }

    /// <summary>  
    /// Zwraca zmiany w postaci tekstu do wyświetlenia w raporcie.
    /// Uwzględnia tylko zmiany w kolumnach dodanych za pomocą metody DodajKolumne
    /// </summary>
    /// <returns>Zwraca tekst z informacjami na temat zmian w kolumnach zapisanych w liście zmienionych kolumn - listaKolumn</returns>
    public string GetResult()
    {
      var result = new StringBuilder(@"");

      foreach (var kolumna in listaKolumn)
      {
        // Equal Original and Current values produce no line, so an unedited row yields an empty
        // string.
        if (columnChanged(kolumna.Item2))
        {
          // Only the first dictionary registered for a column is used if the same column was added
          // twice.
          if (listaKolumnAtrybutowych.Exists(item => item.Item1 == kolumna.Item2))
          {
            var value = getValueDescr(kolumna.Item2, listaKolumnAtrybutowych.FirstOrDefault(item => item.Item1 == kolumna.Item2).Item2);
            result.Append("'" + kolumna.Item1 + "': " + value + "' " + Environment.NewLine);
          }
          else
          {
            var value = getValueDescr(kolumna.Item2);
            result.Append("'" + kolumna.Item1 + "' zmiana na:'" + value + "' " + Environment.NewLine);
          }
        }
      }

      return result.ToString();
    }

    private string getValueDescr(string nazwaKolumny)
    {
      object o = _row[nazwaKolumny, DataRowVersion.Current];
      if (_row.Table.Columns[nazwaKolumny].DataType == typeof(bool))
      {
        // A DBNull in a bool column fails this cast.
        if (! (bool)o)
          return "NIE";
        else
          return "TAK";
      }
      else
        return _row[nazwaKolumny, DataRowVersion.Current].ToString();
    }

    private string getValueDescr(string nazwaKolumny, DataView slownikAtrybutow)
    {
      var result = new StringBuilder(@"");
      object o = _row[nazwaKolumny, DataRowVersion.Current];

      // Flag columns must be Int64; any other type throws instead of being skipped.
      if (_row.Table.Columns[nazwaKolumny].DataType != typeof(Int64))
      {
        throw new ArgumentException($"Kolumna '{nazwaKolumny}' jest niewłaściwego typu.");
      }

      var bitCurrVal = (Int64)o;
      var bitOrigVal = (Int64)_row[nazwaKolumny, DataRowVersion.Original];

      // Each dictionary entry holds one bit mask; a line is written only for entries whose bit
      // differs between versions. Example: original 5, current 6, masks 1, 2 and 4 give lines for
      // 1 (NIE) and 2 (TAK).
      foreach (DataRowView s in slownikAtrybutow)
      {
        var bit = (Int64)s[DBWrapper.NameFactory.ad_Slownik.WartoscBitowa];
        // jeśli wpis się zmienił
        if ((bitCurrVal & bit) != (bitOrigVal & bit))
        {
          var q = (bitCurrVal & bit) > 0 ? "TAK" : "NIE";
          result.Append(string.Format("'{0}' zmiana na: {1}' {2}", s[DBWrapper.NameFactory.ad_Slownik.Nazwa], q, Environment.NewLine));
        }
      }

      return result.ToString();
    }

    private bool columnChanged(string columnName)
    {
      if (_row.Table.Columns.Contains(columnName) == false)
        throw new ArgumentException("Podana kolumna nie istnieje w DataRow.");
      DataRowVersion origRowVersion = DataRowVersion.Original;
      DataRowVersion currRowVersion = DataRowVersion.Current;

      // Uses object Equals, so a boxed 1 and 1 compare equal, and DBNull equals DBNull.
      return ! _row[columnName, origRowVersion].Equals(_row[columnName, currRowVersion]);
    }

    public ReportOfChanges(DataRow row)
    {
      _row = row;
    }
  }
}
