/*
 * Holds the settings for exporting a report to a file, so far only CSV: separator, string quoting,
 * header row, default file name and encoding name. Each setter that changes the CSV layout raises
 * CsvExampleChanged. CsvExample builds a two-row preview from the same settings through
 * GetSeparator and the private create helpers, so a listener can redraw a preview after every
 * change. ReadXml and WriteXml turn the settings into an XML string and back with XmlSerializer,
 * and fall back to a default instance or an empty string on any error.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Velletec.Utils.ReportTool.Model
{
  [XmlRoot("FileReport")]
  public class FileReport
  {
    #region Fields
    FileExtensions _fileExtension;
    /// <summary>
    /// With these defaults the output is separated by semicolons, strings are wrapped in double
    /// quotes, and a header row is written.
    /// </summary>
    CsvFileSeparators _csvFileSeparators = CsvFileSeparators.SemiCollon;
    string _csvOtherSeparator = "|";
    string _csvStringColumnSurrounder = "\"";
    bool _csvUseStringColumnSurrounder = true;
    bool _csvSaveHeaders = true;
    bool _isDefaultFileName;
    string _defaultFileName;
    /// <summary>
    /// Stored only as a name; nothing in this class turns it into an Encoding object.
    /// </summary>
    string _encoding = "UTF8";
    #endregion Fields

    #region Enums
    public enum FileExtensions { Csv}

    public enum CsvFileSeparators { Tab, Space, Comma, SemiCollon, Other }
    #endregion Enums

    #region Properties
    public FileExtensions FileExtension
    {
      get { return _fileExtension; }
      set { _fileExtension = value; }
    }

    public CsvFileSeparators CsvFileSeparator
    {
      get { return _csvFileSeparators; }
      set
      {
        _csvFileSeparators = value;
        onExampleChanged();
      }
    }

    public string CsvOtherSeparator
    {
      get { return _csvOtherSeparator; }
      set
      {
        _csvOtherSeparator = value;
        onExampleChanged();
      }
    }

    public string CsvStringColumnSurrounder
    {
      get { return _csvStringColumnSurrounder; }
      set
      {
        _csvStringColumnSurrounder = value;
        onExampleChanged();
      }
    }

    public bool CsvUseStringColumnSurrounder
    {
      get { return _csvUseStringColumnSurrounder; }
      set
      {
        _csvUseStringColumnSurrounder = value;
        onExampleChanged();
      }
    }

    public bool CsvSaveHeaders
    {
      get { return _csvSaveHeaders; }
      set
      {
        _csvSaveHeaders = value;
        onExampleChanged();
      }
    }

    public bool IsDefaultFileName
    {
      get { return _isDefaultFileName; }
      set { _isDefaultFileName = value; }
    }

    public string DefaultFileName
    {
      get { return _defaultFileName; }
      set { _defaultFileName = value; }
    }

    public string Encoding
    {
      get { return _encoding; }
      set { _encoding = value; }
    }

    /// <summary>
    /// Maps the enum to its character. Other, and any value outside the enum, yields
    /// CsvOtherSeparator, which is "|" by default.
    /// </summary>
    public string GetSeparator()
    {
      if (_csvFileSeparators == CsvFileSeparators.Tab)
        return "\t";
      if (_csvFileSeparators == CsvFileSeparators.Comma)
        return ",";
      if (_csvFileSeparators == CsvFileSeparators.SemiCollon)
        return ";";
      if (_csvFileSeparators == CsvFileSeparators.Space)
        return " ";
      if (_csvFileSeparators == CsvFileSeparators.Other)
        return _csvOtherSeparator;
      return _csvOtherSeparator;
    }
    #endregion Properties

    #region Methods
    /// <summary>
    /// Passes null rather than EventArgs.Empty, so handlers must not read the event arguments.
    /// </summary>
    private void onExampleChanged()
    {
      if (CsvExampleChanged != null)
        CsvExampleChanged(this, null);
    }
    #endregion Methods

    #region Events
    /// <summary>
    /// FileExtension, IsDefaultFileName, DefaultFileName and Encoding do not raise this event,
    /// because they do not change the preview.
    /// </summary>
    public event EventHandler CsvExampleChanged;
    #endregion Events

    #region Accessors
    /// <summary>
    /// With the defaults this gives "Nazwa";"Wartość";"Liczba", then "jeden";1.234;1234, then
    /// "dwa";2.345;2345, each on its own line and with no trailing line break. The doubles are
    /// appended using the current culture, so the decimal mark may be a comma.
    /// </summary>
    public string CsvExample
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        createHeaders(sb);
        createExampleLine(sb,"jeden",1.234,1234);
        sb.Append(Environment.NewLine);
        createExampleLine(sb,"dwa",2.345,2345);
        return sb.ToString();
      }
    }
    #endregion Accessors

    private void createHeaders(StringBuilder sb)
    {
      // When headers are off nothing is written, not even the line break, so the preview starts
      // directly with the first data row.
      if (_csvSaveHeaders)
      {
        createString(sb,"Nazwa");
        sb.Append(GetSeparator());
        createString(sb,"Wartość");
        sb.Append(GetSeparator());
        createString(sb,"Liczba");
        sb.Append(Environment.NewLine);
      }
    }

    private void createString(StringBuilder sb, string name)
    {
      createApostrophe(sb);
      sb.Append(name);
      createApostrophe(sb);
    }

    private void createExampleLine(StringBuilder sb, 
    string name, double value1, int value2)
    {
      createString(sb,name);
      sb.Append(GetSeparator());
      // Numbers are never wrapped in the quote string; only text passed through createString is.
      sb.Append(value1);
      sb.Append(GetSeparator());
      sb.Append(value2);
    }

    private void createApostrophe(StringBuilder sb)
    {
      if (_csvUseStringColumnSurrounder)
        sb.Append(_csvStringColumnSurrounder);
    }

    #region Xml

    /// <summary>
    /// A null string, malformed XML or any other failure yields a new instance with default values
    /// instead of an exception, so the caller always gets a usable object.
    /// </summary>
    public static FileReport ReadXml(string xmlString)
    {
      try
      {
        if (xmlString == null)
          return new FileReport();
        // instantiate the serializer
        XmlSerializer ser = new XmlSerializer(typeof(FileReport));
        // deserialize the object
        StringReader sr = new StringReader(xmlString);
        // XmlSerializer assigns values through the public setters, which raise CsvExampleChanged;
        // no handler can be attached yet on this freshly created object.
        FileReport report = (FileReport)ser.Deserialize(sr);
        sr.Close();
        return report;
      }
      catch
      {
        return new FileReport();
      }

    }

    public string WriteXml()
    {
      try
      {
        MemoryStream ms = new MemoryStream();
        XmlTextWriter xmlTextWriter = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
        XmlSerializer ser = new XmlSerializer(typeof(FileReport));
        ser.Serialize(xmlTextWriter, this);

        // Serializing leaves the stream position at the end, so it must be rewound before the
        // StreamReader can read back what was written.
        ms.Seek(0, SeekOrigin.Begin);
        StreamReader sr = new StreamReader(ms);
        string result = sr.ReadToEnd();
        xmlTextWriter.Close();
        sr.Close();
        return result;
      }
      catch
      {
        // An empty string returned here makes ReadXml fall back to default settings when it is
        // read back.
        return string.Empty;
      }
    }

    #endregion
  }
}
