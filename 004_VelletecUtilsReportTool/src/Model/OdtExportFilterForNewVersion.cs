/*
 * Produces OpenDocument text by letting the PerpetuumSoft HTML exporter write the file first, then
 * converting that HTML file in place with HtmlToOdtImporter. Like the DOC filter, its static
 * constructor registers one lazily created factory in ExportFilter.ExportFilters, with format Odt
 * and extension odt. ShowDialog returns OK, so no options dialog appears. The first page's
 * orientation decides the orientation of the whole output.
 */
using System;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Designer;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.Export.Html.Drawing;
using Velletec.Utils.ReportTool.Model.Utils;
using PerpetuumSoft.Reporting.DOM;

namespace Velletec.Utils.ReportTool.Model
{
  /// <summary>
  /// Фильтр для генерации openOffice
  /// </summary>
  internal class OdtExportFilterForNewVersion : HtmlExportFilter
  {
    private class OdtExportFilterFactory : ExportFilterFactory
    {
      private static readonly Object _syncRoot = new Object();

      /// <summary>
      /// Volatile together with the inner null check under the lock in Factory, so only one factory
      /// is ever created and published.
      /// </summary>
      private static volatile OdtExportFilterFactory _instance;

      public static OdtExportFilterFactory Factory
      {
        get
        {
          if (_instance == null)
            lock (_syncRoot)
            {
              if (_instance == null)
                _instance = new OdtExportFilterFactory();
            }

          return _instance;
        }
      }

      public override ExportFilter CreateFilter()
      {
        return new OdtExportFilterForNewVersion();
      }

      public override string GetFilterFileExtension()
      {
        return "odt";
      }

      public override string GetFilterFormat()
      {
        return "Odt";
      }

      public override string GetFilterName()
      {
        return "Odt export filter";
      }
    }

    static OdtExportFilterForNewVersion()
    {
      ExportFilter.ExportFilters.Add(OdtExportFilterFactory.Factory);
    }

    public override ExportFilterFactory GetFactory()
    {
      return OdtExportFilterFactory.Factory;
    }

    /// <summary>
    /// Save without showing any dialog. Use default settings
    /// </summary>
    public override DialogResult ShowDialog()
    {
      return DialogResult.OK;
    }

    /// <summary>
    /// The order matters: the base HTML export must finish writing fileName before the importer
    /// reads it, and Save then overwrites that same path. The file ends up holding the converted
    /// document instead of the HTML.
    /// </summary>
    protected override void ExportDocument(Document document, String fileName)
    {
      base.ExportDocument(document, fileName);

      bool isingLandscapeOrientation = false;

      // A missing or empty page list falls back to non-landscape. Only the first page is checked,
      // so a document with mixed orientations takes that page's orientation.
      if (document.Pages != null && document.Pages.Count > 0)
        isingLandscapeOrientation = document.Pages[0].Orientation == PageOrientation.Landscape;


      HtmlToOdtImporter importer = new HtmlToOdtImporter();
      importer.Import(fileName, isingLandscapeOrientation);
      importer.Save(fileName);

      // Import errors do not throw; they are listed in a message box after the file has already
      // been saved.
      if (importer.ImportError.Count > 0)
        MessageBox.Show(importer.ErrorMessage, @"Błąd podczas eksportu");
    }
  }
}
