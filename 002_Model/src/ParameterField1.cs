/*
 * Settings for a data import, in a form XmlSerializer can read and write: connection details, a
 * query, typed parameters and a list of From/To column mappings. All types share one XML
 * namespace.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;

[XmlTypeAttribute(Namespace = "http://tempuri.org/ImportScheme.xsd")]
[XmlRootAttribute(Namespace = "http://tempuri.org/ImportScheme.xsd", IsNullable = false)]
public class ImportSettings
{
    /// <summary>
    /// With IsNullable = false, array items are not written as xsi:nil elements.
    /// </summary>
    [XmlArrayItem(IsNullable = false)]
    public Parameter[] Parameters;
    [XmlArrayItem(IsNullable = false)]
    public MappingElement[] MappingList;
    /// <summary>
    /// The "" initializer and DefaultValue("") agree, so XmlSerializer leaves an unchanged empty
    /// string out of the output.
    /// </summary>
    [DefaultValue("")]
    public string ConnectionString = "";
    [DefaultValue("")]
    public string ConnectionScheme = "";
    [DefaultValue("")]
    public string Name = "";
    [DefaultValue("")]
    public string Query = "";
    /// <summary>
    /// Tabela mapująca kolumny, wykorzystywana przy sprowadzaniu danych w ramach interfejsu.
    /// </summary>
    [DefaultValue("")]
    public DataTable MappingTable = new DataTable("mappingtable");
}

[XmlTypeAttribute(Namespace = "http://tempuri.org/ImportScheme.xsd")]
public class Parameter
{
    /// <summary>
    /// All three values are plain strings; Type is text and is not converted here.
    /// </summary>
    public string Name;
    public string Value;
    public string Type;
}

[XmlTypeAttribute(Namespace = "http://tempuri.org/ImportScheme.xsd")]
public class MappingElement
{
    public string From;
    public string To;
}
