using DBWrapper;
using Model.Common;

namespace Model.Sprawozdania
{
  /// <summary>
  /// Klasa przechowuje parametry informacji na temat sprawozdania
  /// </summary>
  public class SprawozdanieParameters
  {
    /// <summary>
    /// Set only through the constructor or the property. The parameterless constructor leaves it
    /// false, meaning a consolidated report.
    /// </summary>
    bool _czySprawozdanieJednostkowe;
    /// <summary>
    /// Kept as object so callers can pass a Guid or DBNull.
    /// </summary>
    object _okres_ID;
    object _jstId;  //w przypadku sprawozdan zbiorczych jest to jednostka pozaobudzetowa a w przypadku sprawozdan jednosstkowych jest to budzetowa

    /// <summary>
    /// Określa czy sprawozdanie ma być jednostkowe czy zbiorcze
    /// </summary>
    public bool CzySprawozdanieJednostkowe
    {
      get { return _czySprawozdanieJednostkowe; }
      set { _czySprawozdanieJednostkowe = value; }
    }

    /// <summary>
    /// identyfikator okresu któremu będzie podpięte sprawozdanie
    /// </summary>
    public object Okres_ID
    {
      get { return _okres_ID; }
      set { _okres_ID = value; }
    }

    /// <summary>
    /// identyfikator jednostki podpiętej do sprawozdania
    /// </summary>
    public object Jst_ID
    {
      get { return _jstId; }
      set { _jstId = value; }
    }

    /// <summary>
    /// rodzaj sprawozdania identyfikowany wartością ze słownika typów sprawozdań
    /// </summary>
    public object TypSprawozdania_slo_ID { get; set; }

    /// <summary>
    /// dysponent dotacji, symbol jednostki od dowiązywanego sprawozdania
    /// </summary>
    public object DysponentDotacji_jst_ID { get; set; }

    /// <summary>
    /// rodzaj zadania wyróżnianego w slowniku rodzajow zadan
    /// </summary>
    public object RodzajZadania_slo_ID { get; set; }


    /// <summary>
    /// Defaults to a consolidated report, not a unit-level one.
    /// </summary>
    public SprawozdanieParameters()
      : this(false)
    {
    }

    public SprawozdanieParameters(bool _czySprawozdanieJednostkowe)
    {
      this._czySprawozdanieJednostkowe = _czySprawozdanieJednostkowe;
    }
  }
}
