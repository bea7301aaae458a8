/*
 * Moves reports between the Report model and portable forms: XML files or strings that hold the
 * name, version data, presentation bytes and an MD5 checksum, and a SQL script put on the
 * clipboard. Writing copies fields from a Report, computes _hash over the object's own XML while
 * Hash reads empty, then serializes with the real hash. Reading deserializes, checks engine
 * compatibility and the hash, and builds a new Report in the caller's group. Files are
 * hash-checked only when the global rights ask for it; strings always are. The file path is a
 * static field shared by every instance and call.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Velletec.Utils.ReportTool.DbWrapper;
using Velletec.Utils.ReportTool.Model.Utils;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
  public class ReportSerializer
  {
    #region Fields

    /// <summary>
    /// Static, so each call to Deserialize or SaveReport overwrites the path for every instance;
    /// serialize reads it right after SaveReport sets it.
    /// </summary>
    static string _path;

    Guid _rpID;
    string _rpName;
    int _rvPresentationType;
    string _rvFilter;
    string _rvVersion;
    string _rvEngineVersion;
    DateTime _rvCreateDate;
    string _rvOwner;
    /// <summary>
    /// Written to XML through the Hash property; it stays empty until serialize or
    /// serializeToString computes it.
    /// </summary>
    string _hash = string.Empty;
    byte[] _prsData;
    /// <summary>
    /// True only while getHash serializes this object. During that time Hash reads as empty, so the
    /// checksum never covers itself.
    /// </summary>
    bool _getHash;
    Guid _versionStamp; 

    #endregion Fields

    #region Instance methods

    public ReportSerializer()
    {}

    #endregion Instance methods

    #region Static methods

    /// <summary>
    /// Looks up the version's presentation id and report id. It then asks SqlScriptGenerator for
    /// the rt_report row, followed by either this version's presentation and version rows or, with
    /// allVersions, every version of the report and the presentations they use. The accumulated
    /// Script text is placed on the clipboard.
    /// </summary>
    public static void SaveAsSqlToClipboard(Guid reportVersionId, bool allVersions = false)
    {
      IReportVersionWrapper reportVersionWrapper = (IReportVersionWrapper)WrapperFactory.Instance.GetWrapper("ReportVersionWrapper");
      // The stored value is turned into text and parsed, so a null value or text that is not a
      // Guid throws here.
      Guid presentationId = new Guid(reportVersionWrapper.GetItemValue(reportVersionId, "rv_presentation_prs_ID").ToString());
      Guid reportId = new Guid(reportVersionWrapper.GetItemValue(reportVersionId, "rv_report_rp_ID").ToString());

      var scriptGenerator = new SqlScriptGenerator();

      // The script lists the report first, then presentations, then versions.
      scriptGenerator.GenerateTableScript("rt_report", string.Format(" WHERE rp_ID = '{0}'", reportId));

      if (!allVersions)
      { // jedna wersja
        scriptGenerator.GenerateTableScript("rt_presentation", string.Format(" WHERE prs_ID = '{0}'", presentationId));
        scriptGenerator.GenerateTableScript("rt_report_version", string.Format(" WHERE rv_ID = '{0}'", reportVersionId));
      }
      else
      { // pakuj wszystkie wersje w raporcie
        // presentations
        scriptGenerator.GenerateTableScript("rt_presentation", string.Format(
          @" WHERE prs_ID IN 
                (select rv_presentation_prs_ID from rt_report_version where rv_report_rp_ID = '{0}' )",
          reportId));
        // versions
        scriptGenerator.GenerateTableScript("rt_report_version", string.Format(" WHERE rv_report_rp_ID = '{0}'", reportId));
      }

      Clipboard.SetDataObject(scriptGenerator.Script);
    }
    
    #region Reading

    /// <summary>
    /// Создает отчет по указанному пути. createNew указыает, создается новый, или меняется  существующий.
    /// </summary>
    /// <param name="groupId">Id группы отчетов, в которой будет создан отчет.</param>
    /// <param name="path">Путь к файлу.</param>
    /// <param name="createNew">TRUE если создается новый отчет.</param>
    /// <returns>Отчет.</returns>
    public static Report LoadReport(Guid groupId, string path, bool createNew)
    {      
      ReportSerializer serializer = Deserialize(path);

      // The integrity check has already run inside Deserialize, subject to GlobalRights; this
      // engine-version check always runs.
      if (!ReportEngine.IsVersionCompatibile(serializer._rvEngineVersion))
				throw new ApplicationException("Nie można odczytać raportu, ponieważ jest on zapisany w nowszej wersji.");
      
      return getReportFromSerializer(serializer, groupId, createNew);
    }

    /// <summary>
    /// Создает отчет по содержимому xml строки. createNew указыает, создается новый, или меняется  существующий.
    /// </summary>
    /// <param name="groupId">Id группы отчетов, в которой будет создан отчет.</param>
    /// <param name="serializedReport">Сериализованный отчет.</param>
    /// <param name="createNew">TRUE если создается новый отчет.</param>
    /// <returns>Отчет.</returns>
    public static Report LoadReportFromString(Guid groupId, string serializedReport, bool createNew)
    {

      // Unlike LoadReport, this path always compares the hash, whatever GlobalRights says, and it
      // checks the engine version before the hash.
      ReportSerializer serializer = null;
      StringReader strReader = null;
      try
      {
        strReader = new StringReader(serializedReport);
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (ReportSerializer));
        serializer = (ReportSerializer) xmlSerializer.Deserialize(strReader);

        if (!ReportEngine.IsVersionCompatibile(serializer._rvEngineVersion))
					throw new ApplicationException("Nie można odczytać raportu, ponieważ jest on zapisany w nowszej wersji.");

        if (serializer._hash != getHash(serializer))
					throw new ApplicationException("Raportu został zmieniony lub uszkodzony.");

      }
      finally
      {
        if (strReader != null) strReader.Close();
      }
      if (serializer != null)
        return getReportFromSerializer(serializer, groupId, createNew);
      
      return null;
    }

    /// <summary>
    /// Also stores path in the static _path. The hash is compared only when
    /// RightsManager.GlobalRights.CheckSavedReportIntegrity is set, and the engine version is not
    /// checked here, so a caller other than LoadReport gets no version check.
    /// </summary>
    public static ReportSerializer Deserialize(string path)
    {
      _path = path;
      StreamReader reader = null;
      try
      {
        reader = new StreamReader(path);
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportSerializer));
        // Handing XmlSerializer the raw stream lets the XML reader pick the encoding from the
        // document itself.
        ReportSerializer serializer = (ReportSerializer)xmlSerializer.Deserialize(reader.BaseStream);

        if (RightsManager.GlobalRights.CheckSavedReportIntegrity &&
          serializer._hash != getHash(serializer))
					throw new ApplicationException("Plik raportu został zmieniony lub uszkodzony.");

        return serializer;
      }
      finally
      {
        if (reader != null) reader.Close();
      }
    }

    #endregion

    #endregion Static methods

    /// <summary>
    /// While _getHash is true the getter returns "", so the XML being hashed always holds an empty
    /// Hash and the stored value can be checked by recomputing.
    /// </summary>
    public string Hash
    {
      get
      {
        //ne vozvrawschaem xml hash w hashe, ak ono kak by horoscho
        if (_getHash) return ""; else return _hash;
      }
      set { _hash = value; }
    }

    public Guid rpId 
    {
      get { return _rpID; }
      set { _rpID = value; }
    }
    
    public string rpName 
    {
      get { return _rpName; }
      set { _rpName = value; }
    }

    public int rvPresentationType 
    {
      get { return _rvPresentationType; }
      set { _rvPresentationType = value; }
    }

    public string rvFilter 
    {
      get { return _rvFilter; }
      set { _rvFilter = value; }
    }
    
    public string rvVersion 
    {
      get { return _rvVersion; }
      set { _rvVersion = value; }
    }

    public string rvEngineVersion
    {
      get { return _rvEngineVersion; }
      set { _rvEngineVersion = value; }
    }

    public DateTime rvCreateDate 
    {
      get { return _rvCreateDate; }
      set { _rvCreateDate = value; }
    }
    
    public string rvOwner 
    {
      get { return _rvOwner; }
      set { _rvOwner = value; }
    }

    public byte[] prsData 
    {
      get { return _prsData; }
      set { _prsData = value; }
    }

    #region Writing

    /// <summary>
    /// Сохраняет отчет в формате XML.
    /// </summary>
    /// <param name="report">Отчет.</param>
    /// <param name="path">Путь к файлу, куда сохраняется отчет.</param>
    /// <returns>TRUE если  успешно.</returns>
    public bool SaveReport(Report report, string path)
    {
      _path = path;
      this.readReportToSerializer(report);
      serialize();
      return true;
    }
    /// <summary>
    /// Сохраняет отчет в строке в формате XML.
    /// </summary>
    /// <param name="report">Отчет.</param>
    /// <returns>Строка с отчетом в формате XML.</returns>
    public string SaveReportToString(Report report)
    {
      this.readReportToSerializer(report);
      string str = this.serializeToString();
      return str;
    }
    
    /// <summary>
    /// The group id is not copied; it is supplied again by the caller when the report is loaded.
    /// </summary>
    private void readReportToSerializer(Report report)
    {
      _prsData = report.PresentationData;
      _rpID = report.ReportId;
      _rpName = report.ReportName;
      _rvCreateDate = report.CreateDate;
      _rvEngineVersion = report.EngineVer;
      _rvFilter = report.Filter;
      _rvOwner = report.Owner;
      _rvPresentationType = (int)report.PresentationType;
      _rvVersion = report.Version;
      _versionStamp = report.VersionStamp;
    }

    #endregion


    /// <summary>
    /// Rebuilds a Report from the stored fields. The group comes from the caller and the
    /// presentation type is cast back from its int. The create date and engine version are not
    /// copied onto the Report.
    /// </summary>
    private static Report getReportFromSerializer(ReportSerializer serialized, Guid groupId, bool createNew)
    {
      Report report = new Report(serialized._rpID, groupId, createNew);
      report.Filter = serialized._rvFilter;
      report.PresentationType =  (TypeProvider.PresentationType)serialized._rvPresentationType;
      report.PresentationData = serialized._prsData;
      report.ReportName = serialized._rpName;
      report.Version = serialized._rvVersion;
      report.Owner = serialized._rvOwner;
      report.VersionStamp = serialized._versionStamp;

      return report;
    }

    /// <summary>
    /// Hashes the UTF-16 little-endian bytes of the string and writes each of the 16 hash bytes as
    /// two lowercase hex digits, giving 32 characters; a byte 0x0A, for example, becomes "0a".
    /// </summary>
    private static string getMD5(string strPlain)
    {
      UnicodeEncoding UE = new UnicodeEncoding();
      byte[] hashValue;
      byte[] message = UE.GetBytes(strPlain);
     
      MD5 hashString = MD5.Create();
      string hexNumber = "";

      hashValue = hashString.ComputeHash(message);

      foreach (byte hex in hashValue)
      {
        hexNumber += String.Format("{0:x2}", hex);
      }
      return hexNumber;
    }

    /// <summary>
    /// Serializes the object through EncodedStringWriter with Hash blanked, then returns the MD5 of
    /// that text. The finally block resets _getHash even if serialization throws, so later writes
    /// carry the real hash.
    /// </summary>
    private static string getHash(ReportSerializer serializer)
    {
      StringWriter writer = null;

      try
      {
        //чтобы не возвращать в хеше xml хеша, ведь как-то несерьезно
        serializer._getHash = true;

        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportSerializer));
        StringBuilder sb = new StringBuilder();
        writer = new EncodedStringWriter(sb, Encoding.UTF8);
        xmlSerializer.Serialize(writer, serializer);
        return getMD5(sb.ToString());
      }
      finally
      {
        if (writer != null) writer.Close();
        //возвращаем обратно, все как было
        if (serializer != null)
          serializer._getHash = false;
      }
    }

    /// <summary>
    /// Opening the writer creates or overwrites the file at _path before the hash is computed.
    /// _hash must be set before Serialize so that the file carries it.
    /// </summary>
    private void serialize()
    {
      XmlTextWriter xtw = null;
      try
      {
        xtw = new XmlTextWriter(_path, Encoding.UTF8);
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportSerializer));
        _hash = getHash(this);
        xmlSerializer.Serialize(xtw, this);
      }
      finally
      {
        if (xtw != null) xtw.Close();
      }
    }

    /// <summary>
    /// Follows the same order as serialize: compute the hash first, then write the XML with the
    /// real hash into sb.
    /// </summary>
    private string serializeToString()
    {
      StringBuilder sb = new StringBuilder();

      StringWriter st = new EncodedStringWriter(sb, Encoding.UTF8);
      try
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportSerializer));
        _hash = getHash(this);

        st = new EncodedStringWriter(sb, Encoding.UTF8);
        xmlSerializer.Serialize(st, this);
      }
      finally
      {
        if (st != null) st.Close();
      }
      return sb.ToString();
    }
  }
}
