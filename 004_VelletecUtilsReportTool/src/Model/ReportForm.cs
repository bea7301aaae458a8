using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Velletec.Library.DbWrapper;
using Velletec.Utils.ReportTool.DbWrapper;

namespace Velletec.Utils.ReportTool.Model
{
  /// <summary>
  /// The filter form of a report version (rv_filter): its data sources, their relations and the groups of
  /// filter controls. Stored as XML that FormGenerator reads back: a Width attribute, datasources,
  /// datarelations and group elements.
  /// </summary>
  [XmlRoot("form")]
  public class ReportForm
  {
    private ArrayList _dataSources = new ArrayList();
    private ArrayList _dataRelations = new ArrayList();
    private ArrayList _groups = new ArrayList();

    public ReportForm()
    {
      _dataSources.Add(new ReportDataSource(GetNewDataSourceName(), string.Empty));
    }

    [XmlAttribute]
    public int Width { get; set; } = 400;

    [XmlIgnore]
    public ArrayList DataSources
    {
      get { return _dataSources; }
      set { _dataSources = value; }
    }

    [XmlIgnore]
    public ArrayList DataRelations
    {
      get { return _dataRelations; }
      set { _dataRelations = value; }
    }

    [XmlIgnore]
    public ArrayList Groups
    {
      get { return _groups; }
      set { _groups = value; }
    }

    [XmlElement("datasources")]
    public ReportDataSource[] SerializedDataSources
    {
      get { return (ReportDataSource[])_dataSources.ToArray(typeof(ReportDataSource)); }
      set { _dataSources = value == null ? new ArrayList() : new ArrayList(value); }
    }

    [XmlElement("datarelations")]
    public ReportDataRelation[] SerializedDataRelations
    {
      get { return (ReportDataRelation[])_dataRelations.ToArray(typeof(ReportDataRelation)); }
      set { _dataRelations = value == null ? new ArrayList() : new ArrayList(value); }
    }

    [XmlElement("group")]
    public GroupGrid[] SerializedGroups
    {
      get { return (GroupGrid[])_groups.ToArray(typeof(GroupGrid)); }
      set { _groups = value == null ? new ArrayList() : new ArrayList(value); }
    }

    /// <summary>
    /// The groups, so that a form can be walked with foreach.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      return _groups.GetEnumerator();
    }

    /// <summary>
    /// "Tabela" for the first data source, then "Tabela1", "Tabela2", ... the first name not taken.
    /// </summary>
    public string GetNewDataSourceName()
    {
      string name = "Tabela";
      for (int i = 1; dataSourceExists(name); i++)
        name = "Tabela" + i;
      return name;
    }

    private bool dataSourceExists(string name)
    {
      foreach (ReportDataSource item in _dataSources)
        if (item.Name == name)
          return true;
      return false;
    }

    /// <summary>
    /// The filters of all controls that name one.
    /// </summary>
    public Filter[] GetAllFilters()
    {
      ArrayList filters = new ArrayList();
      foreach (GroupGrid grid in _groups)
        foreach (AbstractControl control in grid.ContainedControls)
          if (!string.IsNullOrEmpty(control.FilterName))
            filters.Add(new Filter(control.FilterName, control.FilterSql));
      return (Filter[])filters.ToArray(typeof(Filter));
    }

    /// <summary>
    /// Runs every data source into a table named after it; with relations, the form's relations join them.
    /// </summary>
    public DataSet GetDataSource(bool withRelations)
    {
      DataSet dataSet = new DataSet();
      foreach (ReportDataSource item in _dataSources)
      {
        DataTable table = WrapperFactory.Instance.GetWrapper("DynamicWrapper", item.Sql).GetTable();
        table.TableName = item.Name;
        dataSet.Tables.Add(table);
      }
      if (withRelations)
        foreach (ReportDataRelation relation in _dataRelations)
          dataSet.Relations.Add(relation.Name, dataSet.Tables[relation.Table1].Columns[relation.Column1], dataSet.Tables[relation.Table2].Columns[relation.Column2]);
      return dataSet;
    }

    /// <summary>
    /// The data sources' columns without rows.
    /// </summary>
    public DataSet GetEmptyDataSource()
    {
      DataSet dataSet = new DataSet();
      foreach (ReportDataSource item in _dataSources)
      {
        DataTable table = WrapperFactory.Instance.GetWrapper("DynamicWrapper", item.Sql).GetEmptyTable();
        table.TableName = item.Name;
        dataSet.Tables.Add(table);
      }
      return dataSet;
    }

    #region Xml

    public static ReportForm ReadXml(string xmlString)
    {
      try
      {
        if (xmlString == null)
          return new ReportForm();
        // instantiate the serializer
        XmlSerializer ser = new XmlSerializer(typeof(ReportForm));
        // deserialize the object
        StringReader sr = new StringReader(xmlString);
        ReportForm report = (ReportForm)ser.Deserialize(sr);

        foreach (GroupGrid grid in report)
        {
          grid.ReportForm = report;
          foreach (AbstractControl ctrl in grid.ContainedControls)
          {
            ctrl.Grid = grid;
          }
        }

        sr.Close();
        return report;
      }
      catch (Exception ex)
      {
        ex = ex;
        return new ReportForm();
      }
    }

    public string WriteXml()
    {
      try
      {
        MemoryStream ms = new MemoryStream();
        XmlTextWriter xmlTextWriter = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
        XmlSerializer ser = new XmlSerializer(typeof(ReportForm));
        ser.Serialize(xmlTextWriter, this);

        ms.Seek(0, System.IO.SeekOrigin.Begin);
        StreamReader sr = new StreamReader(ms);
        string result = sr.ReadToEnd();
        xmlTextWriter.Close();
        sr.Close();
        return result;
      }
      catch(Exception)
      {
        return string.Empty;
      }
    }

    #endregion
  }
}
