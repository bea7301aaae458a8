/*
 * Two exception types for DBF files, one for a wrong file structure and one for a wrong file name,
 * each passing only its message to Exception.
 */
using System;
using DBWrapper;
using DBWrapper.Administracja;
using DBWrapper.Sprawozdania;
using Model.Common;
using Model.Administracja;
using Model.Sprawozdania.Serializacja;
using Model.Komunikacja;
using DBWrapper.Finanse;
using Model.InformacjaOddzialowa.Excel;
using Model.FinanceIntegration;

namespace Model.Sprawozdania
{
  public class ExceptionBlednaStrukturaPlikuDBF: Exception
  {
    public ExceptionBlednaStrukturaPlikuDBF(String message)
      : base(message)
    {
      
    }
  }

  /// <summary>
  /// dla pliku dbf niewłaściwa nazwa pliku
  /// </summary>
  public class ExceptionBlednaNazwaPlikuDBF : Exception
  {
    public ExceptionBlednaNazwaPlikuDBF(String message)
      : base(message)
    {

    }
  }
}
