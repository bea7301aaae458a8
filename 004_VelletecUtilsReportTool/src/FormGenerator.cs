/*
 * Builds a UiReportForm from an XML description of a report's filter form. The XML is loaded with
 * ReadDocument or SetDocument, either of which must run before CreateForm. CreateForm reads the
 * root Width attribute and then walks the root's children. Datasources and datarelations entries
 * become data definitions on the form. Each group becomes an ExplorerBar group whose child
 * elements are mapped by TypeProvider to control types, created, placed on a grid of fixed-height
 * rows and configured from their attributes. The colour scheme and layout style are static, so
 * every generator shares them.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using System.Drawing;
using Velletec.Utils.ReportTool.View.Form;
using Velletec.Utils.ReportTool.Model;
using Velletec.Utils.ReportTool.Model.Layout;

namespace Velletec.Utils.ReportTool
{
   internal class FormGenerator
   {
      private XmlDocument _document;
      private ReportEngine.FormType _type = ReportEngine.FormType.Normal;
      /// <summary>
      /// Static: changing the layout style or colour affects every FormGenerator that builds a form
      /// afterwards, not just one instance.
      /// </summary>
      private static LayoutProvider.Layout _filterLayoutStyle = LayoutProvider.Layout.Bestia;
      private static IFilterColor _filterColor = new BestiaFilterColor();
      /// <summary>
      /// Height in pixels of one grid row; control tops, control heights and group container
      /// heights are all multiples of it.
      /// </summary>
      private int _controlHeight = 25;
      /// <summary>
      /// Layout width in pixels, replaced by the root Width attribute and then by
      /// ReportEngine.Config.OverrideWidth when that has a value.
      /// </summary>
      private int _width = 400;


      public FormGenerator(ReportEngine.FormType formType)
      {
         // Each instance is registered with InstanceCounter here and removed again by the
         // finalizer.
         InstanceCounter.Add(this);
         _type = formType;
      }
      public FormGenerator()
         : this(ReportEngine.FormType.Normal)
      { }

      ~FormGenerator()
      {
         InstanceCounter.Delete(this);
      }

      public static IFilterColor FilterColor
      {
         get { return _filterColor; }
         set { _filterColor = value; }
      }
      public static LayoutProvider.Layout FilterLayoutStyle
      {
         get
         {
            return _filterLayoutStyle;
         }
         set
         {
            _filterLayoutStyle = value;
            // Only Bestia and SoltenorBestia swap in a matching colour scheme; any other layout
            // keeps the previously set FilterColor.
            switch (value)
            {
               case LayoutProvider.Layout.Bestia:
                  _filterColor = new BestiaFilterColor();
                  break;
               case LayoutProvider.Layout.SoltenorBestia:
                  _filterColor = new SoltenorBestiaFilterColor();
                  break;
            }
         }
      }
      

      public ReportEngine.FormType Type
      {
         get { return _type; }
         set { _type = value; }
      }

      public void ReadDocument(string path)
      {
         // Both loaders replace the current document, and CreateForm reads whichever was loaded
         // last.
         _document = new XmlDocument();
        _document.Load(path);
      
      }

      public void SetDocument(string xmlContent)
      {
         _document = new XmlDocument();
         _document.LoadXml(xmlContent);
         
      }

      public UiReportForm CreateForm(string reportName)
      {
         // Passes Guid.Empty as the report id and always creates the button.
         return CreateForm(reportName, Guid.Empty, true);
      }

      public UiReportForm CreateForm(string reportName, Guid reportId, bool createButton = true)
      {//Tworzy formę z plików zawierających opis struktury.
         UiReportForm result = new UiReportForm(_type, reportName, createButton);
        // Every created control is added to this connector, which is shared by all groups of the
        // form.
        ControlsConnector cont = new ControlsConnector();
       

         ExplorerBar explorer = new ExplorerBar();
         result.FormPanel.Controls.Add(explorer);

         // The explorer's look comes from the static layout style, and the form then copies the
         // explorer's back colour.
         LayoutProvider.LoadExplorerBarLayout(explorer, _filterLayoutStyle);

         result.FormPanel.BringToFront();
         result.BackColor = explorer.BackColor;

         result.Dock = DockStyle.Fill;
         explorer.Dock = DockStyle.Fill;
         explorer.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
         explorer.ShowFocusRectangle = false;

         switch (_type)
         {
            // In design mode a fixed, non-expandable preview group is added before any group from
            // the XML.
            case ReportEngine.FormType.Design:
                  ExplorerBarGroup designControl = new ExplorerBarGroup();
                  designControl.Text = "Podgląd formatki";
                  designControl.Expandable = false;
                  explorer.Groups.Add(designControl);
                  break;
         }

         ExplorerBarContainerControl container = null;

         int row = 0;
         foreach (XmlAttribute element in _document.DocumentElement.Attributes)
         {
            // The scroll minimum uses the XML width plus 60 even when OverrideWidth later replaces
            // _width. For example, Width="600" with an override of 500 gives a 660-pixel scroll
            // minimum but a 500-pixel layout.
            if(element.Name == "Width")
            {
               _width = int.Parse(element.Value);
               result.FormPanel.AutoScrollMinSize = new Size(_width + 60, 0);
               result.FormPanel.AutoScroll = true;
            }
         }
         if(ReportEngine.Config.OverrideWidth.HasValue)
            _width = ReportEngine.Config.OverrideWidth.Value;

         foreach (XmlNode formElement in _document.DocumentElement.ChildNodes)
         {
            // Element names are compared case-insensitively, and elements with any other name are
            // ignored.
            if (formElement.Name.ToLower() == "datasources")
            {
               ReportDataSource datasource = new ReportDataSource();
               foreach (XmlAttribute att in formElement.Attributes)
               {
                  // Only the Name and Sql attributes are read. One ReportDataSource is added per
                  // datasources element, even if neither attribute is present.
                  if (att.Name == "Name") datasource.Name = formElement.Attributes["Name"].Value;
                  else if (att.Name == "Sql") datasource.Sql = formElement.Attributes["Sql"].Value;
               }
               result.DataSources.Add(datasource);
            }
            else if (formElement.Name.ToLower() == "datarelations")
            {
               ReportDataRelation relation = new ReportDataRelation();
               foreach (XmlNode relationNode in formElement.ChildNodes)
               {
                  // A relation is built from the inner text of child elements, not from
                  // attributes; missing children leave those fields unset. One relation is added
                  // per datarelations element.
                  if (relationNode.Name == "Name") relation.Name = relationNode.InnerText;
                  else if (relationNode.Name == "Table1") relation.Table1 = relationNode.InnerText;
                  else if (relationNode.Name == "Table2") relation.Table2 = relationNode.InnerText;
                  else if (relationNode.Name == "Column1") relation.Column1 = relationNode.InnerText;
                  else if (relationNode.Name == "Column2") relation.Column2 = relationNode.InnerText;
               }
               result.DataRelations.Add(relation);
            }
            else if (formElement.Name.ToLower() == "group")
            {
               // Row numbering restarts at 1 for each group. It advances once per child node,
               // including nodes whose type is unknown and nodes that give an explicit Row.
               row = 1;
               int columns = 1;
               int width = _width;
               int rows = 1;
               int titleWidth = 100;
               int controlWidth = 100;
               int controlTitleWidth = 100;
               // These settings are per group, not per control: a DefaultControlWidth or
               // ControlWidth set on one control also applies to the controls after it in the same
               // group.
               bool defaultControlWidth = true;
               bool useMultiControl = false;
               string multipleGroupName = "Element";
               byte minMultiple = 1;
               byte maxMultiple = 5;
               string multipleColumnName = "row";

               ExplorerBarGroup group = new ExplorerBarGroup();
               foreach (XmlAttribute el in formElement.Attributes)
               {
                  if (el.Name == "Text") group.Text = el.Value;
                  else if (el.Name == "Columns")
                  {
                     columns = int.Parse(el.Value);
                     // Integer division: with _width 400 and Columns="3", each column is 133
                     // pixels wide.
                     width = _width / columns;
                  }
                  else if (el.Name == "Rows") rows = int.Parse(el.Value);
                  else if (el.Name == "Visible")
                  {
                     group.Visible = bool.Parse(el.Value);
                     // HasGroups is set only by an explicit Visible="true"; a group without the
                     // attribute does not set it.
                     if (group.Visible)
                        result.HasGroups = true;
                  }
                  else if (el.Name == "Expanded") group.Expanded = bool.Parse(el.Value);
                  else if (el.Name == "ControlTitleWidth") controlTitleWidth = int.Parse(el.Value);
                  else if (el.Name == "IsMultiple")
                  {
                     // Parsed case-insensitively as a PolishBoolean name, and only Tak enables the
                     // multi-container. An unknown name throws ArgumentException.
                     PolishBoolean vcb = (PolishBoolean)Enum.Parse(typeof(PolishBoolean), el.Value, true);
                     if (vcb == PolishBoolean.Tak)
                        useMultiControl = true;
                     else
                        useMultiControl = false;
                  }
                  else if (el.Name == "MultipleGroupName")
                  {
                     multipleGroupName = el.Value.ToString();
                  }
                  else if (el.Name == "MinMultiple")
                  {
                     minMultiple = byte.Parse(el.Value);
                  }
                  else if (el.Name == "MaxMultiple")
                  {
                     maxMultiple = byte.Parse(el.Value);
                  }
                  else if (el.Name == "MultipleColumnName")
                  {
                     multipleColumnName = el.Value.ToString();
                  }

               }
               if (useMultiControl)
                  container = new UiExplorerBarMultiContainer(multipleGroupName, minMultiple, maxMultiple, multipleColumnName);
               else
                  container = new ExplorerBarContainerControl();
               explorer.Controls.Add(container);
               group.Container = true;
               group.ContainerControl = container;
               // Two extra rows of space are reserved, e.g. Rows="3" gives (3 + 2) * 25 = 125
               // pixels. The multi-container keeps this as its default group height.
               group.ContainerHeight = (rows + 2) * _controlHeight;
               if (container is UiExplorerBarMultiContainer)
                  ((UiExplorerBarMultiContainer)container).SetDefaultGroupHeight(group.ContainerHeight);

               explorer.Groups.Add(group);
               foreach (XmlNode controlNode in formElement.ChildNodes)
               {
                  // A node whose name TypeProvider cannot map yields null and is skipped, though
                  // it still consumes a row.
                  Type type = TypeProvider.GetControlType(controlNode.Name);
                  // Row span defaults to one row; the span is later multiplied by the control
                  // height.
                  int controlRows = 1;
                  int controlColumns = 1;
                  int colNo = 1;
                  int row2 = 0;

                  if (type != null)
                  {
                     if (type.IsSubclassOf(typeof(Control)))
                     {
                        // Created with its parameterless constructor. It must also implement
                        // IDisconnectedControl, because ShowType is set through that interface.
                        Control control = (Control)Activator.CreateInstance(type);

                        // FilterName becomes the control's Name. Because it also falls through to
                        // the reflection branch below, a FilterName property on the control is set
                        // as well.
                        XmlAttribute nameAttribute = controlNode.Attributes["FilterName"];
                        if (nameAttribute != null)
                        {
                           control.Name = nameAttribute.Value;
                        }
                        ((IDisconnectedControl)control).ShowType = _type;

                        Label title = null;
                        cont.Controls.Add(control);

                        foreach (XmlAttribute attr in controlNode.Attributes)
                        {
                           // Layout attribute names are matched case-insensitively, while the
                           // catch-all branch below looks up a property with the attribute's exact
                           // name.
                           if (attr.Name.ToLower() == "row")
                           {
                              row2 = int.Parse(attr.Value);
                           }
                           else if (attr.Name.ToLower() == "column")
                           {
                              colNo = int.Parse(attr.Value);
                           }
                           else if (attr.Name.ToLower() == "rowspan")
                           {
                              controlRows = int.Parse(attr.Value);
                           }
                           else if (attr.Name.ToLower() == "columnspan")
                           {
                              controlColumns = int.Parse(attr.Value);
                           }
                           else if (attr.Name.ToLower() == "title")
                           {
                              // The label text is read from the attribute spelled exactly Title.
                              title = new Label();
                              title.Text = controlNode.Attributes["Title"].Value;
                              title.BackColor = Color.Transparent;
                           }
                           else if (attr.Name.ToLower() == "defaultcontrolwidth")
                           {
                              PolishBoolean vcb = (PolishBoolean)Enum.Parse(typeof(PolishBoolean), attr.Value, true);
                              if (vcb == PolishBoolean.Tak)
                                 defaultControlWidth = true;
                              else
                                 defaultControlWidth = false;
                           }
                           else if (attr.Name.ToLower() == "autocomplete")
                           {
                              // Combo boxes take the value as a PolishBoolean name. Text boxes
                              // take true/false text through Convert.ToBoolean, and text that does
                              // not convert leaves AutoComplete unchanged.
                              if (control is UiComboBoxControl)
                              {
                                 PolishBoolean vcb = (PolishBoolean)Enum.Parse(typeof(PolishBoolean), attr.Value, true);
                                 if (vcb == PolishBoolean.Tak)
                                    ((UiComboBoxControl)control).AutoComplete = true;
                                 else
                                    ((UiComboBoxControl)control).AutoComplete = false;
                              }
                              if (control is UiTextBoxControl)
                              {
                                 try
                                 {
                                    ((UiTextBoxControl)control).AutoComplete = Convert.ToBoolean(attr.Value);
                                 }
                                 catch { }
                              }
                           }
                           else if (attr.Name.ToLower() == "controlwidth")
                           {
                              controlWidth = int.Parse(attr.Value);
                           }
                           else if (attr.Name.ToLower() == "controlactive")
                           {
                              // Enabled only for the exact text Tak; any other value, including
                              // tak, disables the control.
                              control.Enabled = attr.Value == "Tak";
                           }
                           else
                           {
                              // setValue ignores names with no matching public property, so
                              // unknown attributes have no effect.
                              System.Reflection.PropertyInfo info = type.GetProperty(attr.Name);
                              setValue(info, control, attr.Value);
                           }
                        }

                        // Applied after the XML attributes, so the reportId argument overrides any
                        // ReportId given in the XML.
                        System.Reflection.PropertyInfo reportIdProperty = type.GetProperty("ReportId");
                        if (reportIdProperty != null)
                        {
                           setValue(reportIdProperty, control, reportId.ToString());
                        }

                        if (!defaultControlWidth)
                           titleWidth = controlWidth;
                        else
                           titleWidth = controlTitleWidth;

                        // Row 0 (the default) places the control on the running row counter, and
                        // Column 0 is treated as column 1.
                        if (row2 == 0) row2 = row;
                        if (colNo == 0) colNo = 1;
                        // Example: width 200, titleWidth 100, Column="2", ColumnSpan="1", Row="3"
                        // give Left 200 + 100 = 300, Top 75 and Width 200 - 100 = 100. This leaves
                        // the first 100 pixels of the cell for the title.
                        int w = controlColumns * width - titleWidth;
                        control.Top = row2 * _controlHeight;
                        control.Left = (colNo - 1) * width + titleWidth;
                        control.Width = w;
                        control.Height = controlRows * _controlHeight;
                        ((Control)container).Controls.Add(control);

                        if (title != null)
                        {
                           // The title label shares the control's row, starts 10 pixels into the
                           // cell and is 4 pixels narrower than the title area.
                           title.Top = row2 * _controlHeight;
                           title.Left = (colNo - 1) * width + 10;
                           title.Width = titleWidth - 4;
                           title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                           ((Control)container).Controls.Add(title);
                        }
                     }
                     else
                     {
                        // Types that are not Controls get a placeholder label in the current row,
                        // spanning the layout width minus 40 pixels.
                        Label l = new Label();
                        l.Top = row * _controlHeight;
                        l.Left = 20;
                        l.BackColor = Color.LightGoldenrodYellow;
                        l.ForeColor = Color.Tan;
                        l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        l.TextAlign = ContentAlignment.MiddleCenter;
                        l.Text = "Nie można utworzyć klasy";
                        l.Width = _width - 40;
                        ((Control)container).Controls.Add(l);
                     }

                  }
                  row++;
               }
               // Runs after every group, once all of that group's controls have been added to the
               // shared connector.
               cont.ProcessConnections();

               // A multi-container is told its section is finished only after its controls and
               // connections are set up.
               if (container is UiExplorerBarMultiContainer)
                  ((UiExplorerBarMultiContainer)container).SectionComplete();
            }
         }
         return result;
      }

      private void setValue(System.Reflection.PropertyInfo info, object o, string value)
      {//Ustawia wartość w właciwości klasy na podstawie odczytanego pliku Xml z wartością
        if (info == null)
            return;
        
         // Converts the attribute text to the property's type. int, bool, Guid and the two enums
         // are parsed and throw on bad text, with enum names matched case-sensitively. Color goes
         // through Color.FromName, and any other property type receives the raw string.
         object val = null;
         if (info.PropertyType == typeof(int))
            val = int.Parse(value);
         else if (info.PropertyType == typeof(Color))
         {
            // If Color.FromName throws, val stays null and null is assigned.
            try
            {  val = Color.FromName(value); }
            catch
            { }
         }
         else if (info.PropertyType == typeof(bool))
            val = bool.Parse(value);
         else if (info.PropertyType == typeof(CalendarType))
            val = Enum.Parse(typeof(CalendarType), value);
         else if (info.PropertyType == typeof(Guid))
            val = new Guid(value);
         else if (info.PropertyType == typeof(Janus.Windows.GridEX.NumericEditFormatMask))
            val = Enum.Parse(typeof(Janus.Windows.GridEX.NumericEditFormatMask), value);
         else
            val = value;

         // The property must have a public setter that accepts the converted value, otherwise
         // reflection throws out of CreateForm.
         info.SetValue(o, val, null);
      }
   }
}
