/*
 * A WinForms control that shows FastReport reports. SetView takes the report definition as bytes
 * and loads it through Regenerate, which links the report to the embedded preview control and
 * reshapes that control's toolbar from the static Config flags. Regenerate also adds custom .xls
 * and .doc entries to the Save menu, which export through Office interop. One Bind overload
 * registers DataSet tables, the other registers SQL sources through the nested FRSqlData, and each
 * then shows the report; both reload the definition from the bytes SetView stored, so SetView must
 * run first. FRSqlData runs a query, compiles a row class whose properties match the result
 * columns, and spools each row into a temporary file that later passes replay.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using Microsoft.CSharp;
using MyControls.GUIForms;
using FastReport;
using FastReport.Utils;
using Velletec.Library.DbWrapper;
using FastReport.Export;
using FastReport.Export.OoXML;
using System.Diagnostics;
using FastReport.DevComponents.DotNetBar;
using Velletec.Utils.ReportTool.Model.Utils;
using System.Data.SqlClient;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Komponent raportowy oparty o FastReport.dll
	/// </summary>
	#region copy start
	public class UiFastReport: UiAbstractReport
	{
		/// <summary>
		/// Created in InitializeComponent; Regenerate makes it the report's Preview and edits its
		/// toolbar, and Dispose releases it.
		/// </summary>
		private FastReport.Preview.PreviewControl _uiPreviewControl;
		/// <summary>
		/// Created in InitializeComponent with a definition from resources, then replaced by each
		/// load from _viewData; Dispose detaches its Preview before disposing it.
		/// </summary>
		private FastReport.Report _uiReport;
		
		/// <summary>
		/// włącznik technologi niepamiętającej listy
		/// </summary>
		protected bool UseFileCache = false;

		/// <summary>
		/// Last report definition passed to SetView; both Bind overloads reload from it, and an
		/// empty array makes Regenerate do nothing.
		/// </summary>
		private byte[] _viewData;
		/// <summary>
		/// AllObjects count taken right after the last load; the Bind overloads compare it with the
		/// current count and reload the definition from _viewData when they differ.
		/// </summary>
		private int _allObjectsCount;
		
		/// <summary>
		/// Fixed at true for this control; the getter has no other branch.
		/// </summary>
		protected override bool ImplementReportInstance
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Konstruktor klasy
		/// </summary>
		public UiFastReport()
		{
			// The instance is registered on construction and removed on dispose or in the finalizer,
			// so the counter tracks live controls until they are disposed or collected.
			InstanceCounter.Add(this);
			
			//pobranie tekstu źródłowego pliku ze strnami jezykowymi we wsadzie
			string src = Velletec.Utils.ReportTool.Properties.Resources.FastReportPL;

			//utowrzenie memory stream
			MemoryStream ms = new MemoryStream();

			//utworzenie stream writer'a
			StreamWriter sw = new StreamWriter(ms);

			//zapisanie ciagu znakwo
			sw.Write(src);

			//wyczyszczenie writera
			sw.Flush();

			//przewianie streama na poczatia
			ms.Position = 0;

			//wczytanie jezyka ze streamu
			Res.LoadLocale(ms);

			// Res.LoadLocale has already run when the preview control is created here. The
			// Save-menu texts that Regenerate matches come from that locale, so a label that
			// renders differently matches no case and its item stays as FastReport built it.
			InitializeComponent();
		}

		~UiFastReport()
		{
			InstanceCounter.Delete(this);
		}
		
		#region definicja kodu komponentu
		/// <summary>
		/// Klasa definująca konfigurację generatora JSP Report
		/// Dzięki temu można zmieniać całe zachowanie buttonów generatora za jednym kliknięciem
		/// </summary>
		#region "Definicja klasy konfiguratora"

		public static class Config
		{
			/// <summary>
			/// Config and its nested class are static, so each flag is process-wide and shared by
			/// every UiFastReport. Regenerate reads the flags each time it runs, so a change
			/// affects only controls whose SetView runs afterwards.
			/// </summary>
			private static bool _printButtonVisible = true;
	
			/// <summary>
			/// true: widoczcny przycisk: Drukuj
			/// </summary>
			public static bool PrintButtonVisible
			{
				get
				{
					return _printButtonVisible;
				}
				set
				{
					_printButtonVisible = value;
				}
			}
	
			private static bool _openButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk: Open
			/// </summary>
			public static bool OpenButtonVisible
			{
				get
				{
					return _openButtonVisible;
				}
				set
				{
					_openButtonVisible = value;
				}
			}

			private static bool _emailButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk: Wyślij...
			/// </summary>
			public static bool EmailButtonVisible
			{
				get
				{
					return _emailButtonVisible;
				}
				set
				{
					_emailButtonVisible = value;
				}
			}

			private static bool _searchButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk: Szukaj
			/// </summary>
			public static bool SearchButtonVisible
			{
				get
				{
					return _searchButtonVisible;
				}
				set
				{
					_searchButtonVisible = value;
				}
			}

			private static bool _pageSettingsButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk Ustawienia Strony
			/// </summary>
			public static bool PageSettingsButtonVisible
			{
				get
				{
					return _pageSettingsButtonVisible;
				}
				set
				{
					_pageSettingsButtonVisible = value;
				}
			}

			private static bool _editButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk edycji strony
			/// </summary>
			public static bool EditButtonVisible
			{
				get
				{
					return _editButtonVisible;
				}
				set
				{
					_editButtonVisible = value;
				}
			}

			private static bool _watermarkButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk znaku wodnego
			/// </summary>
			public static bool WatermarkButtonVisible
			{
				get
				{
					return _watermarkButtonVisible;
				}
				set
				{
					_watermarkButtonVisible = value;
				}
			}

			private static bool _pageNavigationButtonVisible = true;

			/// <summary>
			/// true: widoczna grupa przycisków nawigacji stronami Pierwsza/Dotychczasowa/Następna/Ostatnia
			/// </summary>
			public static bool PageNavigationButtonVisible
			{
				get
				{
					return _pageNavigationButtonVisible;
				}
				set
				{
					_pageNavigationButtonVisible = value;
				}
			}

			private static bool _saveButtonVisible = true;

			/// <summary>
			/// true: widoczny przycisk: Zapisz, wraz z podmenu eksport
			/// </summary>
			public static bool SaveButtonVisible
			{
				get
				{
					return _saveButtonVisible;
				}
				set
				{
					_saveButtonVisible = value;
				}
			}

			/// <summary>
			/// Klasa definująca konfigurację pozycji wywoływalnych z menu generatora JSP Report
			/// Dzięki temu można zmieniać całe zachowanie buttonów generatora za jednym kliknięciem
			/// </summary>
			#region "Definicja klasy konfiguratora pozycji wywoływalnych z menu"
			public static class ExportButtonsVisible
			{
				/// <summary>
				/// These flags are matched against the Save submenu entries by their displayed text
				/// in Regenerate; a false flag hides the matching entry.
				/// </summary>
				private static bool _preparedReportVisible = true;

				/// <summary>
				/// true: widoczny eksport do: PreparedReport
				/// </summary>
				public static bool PreparedReportVisible
				{
					get
					{
						return _preparedReportVisible;
					}
					set
					{
						_preparedReportVisible = value;
					}
				}

				private static bool _pdfVisibleVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Pdf
				/// </summary>
				public static bool PdfVisible
				{
					get
					{
						return _pdfVisibleVisible;
					}
					set
					{
						_pdfVisibleVisible = value;
					}
				}

				private static bool _rtfVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Rtf
				/// </summary>
				public static bool RtfVisible
				{
					get
					{
						return _rtfVisible;
					}
					set
					{
						_rtfVisible = value;
					}
				}

				private static bool _htmlVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Html
				/// </summary>
				public static bool HtmlVisible
				{
					get
					{
						return _htmlVisible;
					}
					set
					{
						_htmlVisible = value;
					}
				}

				private static bool _mhtVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Mht
				/// </summary>
				public static bool MhtVisible
				{
					get
					{
						return _mhtVisible;
					}
					set
					{
						_mhtVisible = value;
					}
				}

				private static bool _xmlExcelVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Xml Excel
				/// </summary>
				public static bool XmlExcelVisible
				{
					get
					{
						return _xmlExcelVisible;
					}
					set
					{
						_xmlExcelVisible = value;
					}
				}

				private static bool _xlsExcelVisible = true;

				/// <summary>
				/// true: widoczny eksport do: patch Xls Excel -> konwersja przez aplikację Microsoft Excel
				/// </summary>
				public static bool XlsExcelVisible
				{
					get
					{
						return _xlsExcelVisible;
					}
					set
					{
						_xlsExcelVisible = value;
					}
				}

				private static bool _xslxExcelVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Xslx  Excel
				/// </summary>
				public static bool XslxExcelVisible
				{
					get
					{
						return _xslxExcelVisible;
					}
					set
					{
						_xslxExcelVisible = value;
					}
				}

				private static bool _docWorldVisible = true;

				/// <summary>
				/// true: widoczny eksport do: patch Doc World -> konwersja przez aplikację Microsoft Word
				/// </summary>
				public static bool DocWorldVisible
				{
					get
					{
						return _docWorldVisible;
					}
					set
					{
						_docWorldVisible = value;
					}
				}

				private static bool _docxWorldVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Docx - Word
				/// </summary>
				public static bool DocxWorldVisible
				{
					get
					{
						return _docxWorldVisible;
					}
					set
					{
						_docxWorldVisible = value;
					}
				}

				private static bool _powerPointVisible = true;

				/// <summary>
				/// true: widoczny eksport do: PowerPoint
				/// </summary>
				public static bool PowerPointVisible
				{
					get
					{
						return _powerPointVisible;
					}
					set
					{
						_powerPointVisible = value;
					}
				}

				private static bool _openOfficeWriterVisible = true;

				/// <summary>
				/// true: widoczny eksport do: OpenOffice Writer
				/// </summary>
				public static bool OpenOfficeWriterVisible
				{
					get
					{
						return _openOfficeWriterVisible;
					}
					set
					{
						_openOfficeWriterVisible = value;
					}
				}

				private static bool _openOfficeCalcVisible = true;

				/// <summary>
				/// true: widoczny eksport do: OpenOffice Calc
				/// </summary>
				public static bool OpenOfficeCalcVisible
				{
					get
					{
						return _openOfficeCalcVisible;
					}
					set
					{
						_openOfficeCalcVisible = value;
					}
				}

				private static bool _xpsVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Xps
				/// </summary>
				public static bool XpsVisible
				{
					get
					{
						return _xpsVisible;
					}
					set
					{
						_xpsVisible = value;
					}
				}

				private static bool _csvVisible = true;

				/// <summary>
				/// true: widoczny eksport do: CSV
				/// </summary>
				public static bool CsvVisible
				{
					get
					{
						return _csvVisible;
					}
					set
					{
						_csvVisible = value;
					}
				}

				private static bool _dbfVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Dbf
				/// </summary>
				public static bool DbfVisible
				{
					get
					{
						return _dbfVisible;
					}
					set
					{
						_dbfVisible = value;
					}
				}

				private static bool _textFileVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Text File
				/// </summary>
				public static bool TextFileVisible
				{
					get
					{
						return _textFileVisible;
					}
					set
					{
						_textFileVisible = value;
					}
				}

				private static bool _imageVisible = true;

				/// <summary>
				/// true: widoczny eksport do: Image
				/// </summary>
				public static bool ImageVisible
				{
					get
					{
						return _imageVisible;
					}
					set
					{
						_imageVisible = value;
					}
				}

				/// <summary>
				/// From here on the field defaults are false (Xaml, Svg, Ftp, Box, DropBox,
				/// GoogleDrive, SkyDrive), so these entries stay hidden unless a caller turns them
				/// on.
				/// </summary>
				private static bool _xamlVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Xaml
				/// </summary>
				public static bool XamlVisible
				{
					get
					{
						return _xamlVisible;
					}
					set
					{
						_xamlVisible = value;
					}
				}

				private static bool _svgVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Svg
				/// </summary>
				public static bool SvgVisible
				{
					get
					{
						return _svgVisible;
					}
					set
					{
						_svgVisible = value;
					}
				}

				private static bool _ftpVisible = false;

				/// <summary>
				/// true: widoczny eksport do: FTP
				/// </summary>
				public static bool FtpVisible
				{
					get
					{
						return _ftpVisible;
					}
					set
					{
						_ftpVisible = value;
					}
				}

				private static bool _boxVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Box
				/// </summary>
				public static bool BoxVisible
				{
					get
					{
						return _boxVisible;
					}
					set
					{
						_boxVisible = value;
					}
				}

				private static bool _dropBoxVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Drop Box
				/// </summary>
				public static bool DropBoxVisible
				{
					get
					{
						return _dropBoxVisible;
					}
					set
					{
						_dropBoxVisible = value;
					}
				}

				private static bool _googleDriveVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Google Drive
				/// </summary>
				public static bool GoogleDriveVisible
				{
					get
					{
						return _googleDriveVisible;
					}
					set
					{
						_googleDriveVisible = value;
					}
				}

				private static bool _skyDriveVisible = false;

				/// <summary>
				/// true: widoczny eksport do: Sky Drive
				/// </summary>
				public static bool SkyDriveVisible
				{
					get
					{
						return _skyDriveVisible;
					}
					set
					{
						_skyDriveVisible = value;
					}
				}
			}
			#endregion "Definicja klasy konfiguratora pozycji wywoływalnych z menu"
			#endregion "Definicja klasy konfiguratora"
			
			/// <summary>
			/// Ustawia domyslną konfigurację generatora raportów JSP
			/// </summary>
			public static void SetDefaultBestia()
			{
				// podstawowe możliwości raportu
				PrintButtonVisible = true;
				// Compared with the field defaults, this preset hides Open, Email, Edit and
				// Watermark, turns Xaml and Svg on, and keeps Box, DropBox, Ftp, GoogleDrive and
				// SkyDrive off. The flags only hide toolbar items, so call it before SetView.
				SaveButtonVisible = true;
				OpenButtonVisible = false;
				EmailButtonVisible = false;
				SearchButtonVisible = true;
				EditButtonVisible = false;
				PageSettingsButtonVisible = true;
				WatermarkButtonVisible = false;
				PageNavigationButtonVisible = true;
				// szczegółowe możliwości raportu
				Config.ExportButtonsVisible.BoxVisible = false;
				Config.ExportButtonsVisible.CsvVisible = true;
				Config.ExportButtonsVisible.DbfVisible = true;
				Config.ExportButtonsVisible.DocWorldVisible = true;
				Config.ExportButtonsVisible.DocxWorldVisible = true;
				Config.ExportButtonsVisible.DropBoxVisible = false;
				Config.ExportButtonsVisible.FtpVisible = false;
				Config.ExportButtonsVisible.GoogleDriveVisible = false;
				Config.ExportButtonsVisible.HtmlVisible = true;
				Config.ExportButtonsVisible.ImageVisible = true;
				Config.ExportButtonsVisible.MhtVisible = true;
				Config.ExportButtonsVisible.OpenOfficeCalcVisible = true;
				Config.ExportButtonsVisible.OpenOfficeWriterVisible = true;
				Config.ExportButtonsVisible.PdfVisible = true;
				Config.ExportButtonsVisible.PowerPointVisible = true;
				Config.ExportButtonsVisible.PreparedReportVisible = true;
				Config.ExportButtonsVisible.RtfVisible = true;
				Config.ExportButtonsVisible.SkyDriveVisible = false;
				Config.ExportButtonsVisible.SvgVisible = true;
				Config.ExportButtonsVisible.TextFileVisible = true;
				Config.ExportButtonsVisible.XamlVisible = true;
				Config.ExportButtonsVisible.XlsExcelVisible = true;
				Config.ExportButtonsVisible.XmlExcelVisible = true;
				Config.ExportButtonsVisible.XpsVisible = true;
				Config.ExportButtonsVisible.XslxExcelVisible = true;
			}
		}
		#endregion definicja kodu komponentu
		/// <summary>
		/// Ustawia dane do raportu
		/// </summary>
		public override void SetView(object data)
		{
			// Failures are not rethrown. They are logged with the AboutReport text attached, so
			// the caller gets no signal that loading failed.
			try
			{
				// A non-byte[] argument throws InvalidCastException before the assignment, so the
				// previous definition stays in place. A null argument is stored and makes
				// Regenerate throw when it reads Length.
				_viewData = (byte[])data;
				Regenerate();
			}
			catch(Exception ex)
			{
				ErrorHelper.AddExceptionData(ex,"AboutReport",AboutReport());
				ErrorHelper.Save(ex, true);
			}
			
		}

		/// <summary>
		/// Renderuje dokument i zwraca go w postaci tablicy bajtów o założonej strukturze
		/// Druga część danych obsługuje istotę działania komponentów raportowych JSP reports
		/// </summary>
		/// <returns></returns>
		protected override Byte[] GenerateReportToByteArray()
		{
			// Stays null when the PDF export fails, which is how callers see a failure.
			Byte[] Result = null;
			
			// A random file name in the temp folder keeps concurrent calls from writing to the
			// same file.
			String FilePath = Path.Combine(Path.GetTempPath(),Path.GetRandomFileName() + ".pdf");
			
			if(this.ExportToPdf(FilePath))
			{
				Result = File.ReadAllBytes(FilePath);
			}
			// Runs whether or not the export succeeded, so a partly written file is removed as
			// well.
			if (File.Exists(FilePath))
				File.Delete(FilePath);
			
			return Result;
		}

		#region implementation
		/// <summary>
		/// Rekonfiguruje widok po ustawieniu danych do raportu
		/// </summary>
		private void Regenerate()
		{
			// An empty definition leaves the preview showing whatever was loaded before.
			if(_viewData.Length > 0)
			{
				// StreamReader uses a byte-order mark if one is present and otherwise decodes the
				// bytes as UTF-8.
				MemoryStream reportMstream=new MemoryStream(_viewData);
				StreamReader reportReader=new StreamReader(reportMstream);
				this._uiReport.LoadFromString(reportReader.ReadToEnd());
				_allObjectsCount=this._uiReport.AllObjects.Count;	//temp. pewnosc ze ladujemy ponownie z wsadu
				
				// The report must be linked to the preview control before Show in Bind, because
				// Show renders into this Preview.
				this._uiReport.Preview=this._uiPreviewControl;
				this._uiPreviewControl.Refresh();
				
				#region "Zmiany defaultowego info w previewerze"
				// Toolbar items are looked up by the names FastReport gives them, and these
				// assignments run again on every SetView.
				this._uiPreviewControl.ToolBar.Items["btnPrint"].Text = "Drukuj";
				this._uiPreviewControl.ToolBar.Items["btnOpen"].Text = "Otwórz";
				this._uiPreviewControl.ToolBar.Items["btnSave"].Text = "Zapisz";
				this._uiPreviewControl.ToolBar.Items["btnEmail"].Text = "Email";
				this._uiPreviewControl.ToolBar.Items["btnFind"].Text = "Znajdź";
				// The outline button has no Config flag and is hidden on every load.
				this._uiPreviewControl.ToolBar.Items["btnOutline"].Visible = false;
				this._uiPreviewControl.ToolBar.Items["btnPageSetup"].Text = "Ustawienia strony";
				this._uiPreviewControl.ToolBar.Items["btnEdit"].Text = "Edycja strony";
				this._uiPreviewControl.ToolBar.Items["btnWatermark"].Text = "Znak wodny";
				this._uiPreviewControl.ToolBar.Items["btnFirst"].Text = "Pierwsza strona";
				this._uiPreviewControl.ToolBar.Items["btnPrior"].Text = "Poprzednia strona";
				this._uiPreviewControl.ToolBar.Items["btnNext"].Text = "Następna strona";
				this._uiPreviewControl.ToolBar.Items["btnLast"].Text = "Ostatnia strona";
				// Each SetView reruns this code on the same toolbar. The name check keeps a second
				// info button, and a second Click handler, from being added.
				if (!this._uiPreviewControl.ToolBar.Items.Contains("btnInfo"))
				{
					ButtonItem _btnAbout= new ButtonItem("btnInfo", "O wydruku");
					_btnAbout.Click += delegate(object o, EventArgs e)
					{
						ShowAbout();
					};
					this._uiPreviewControl.ToolBar.Items.Add(_btnAbout);
				}
				#endregion "Zmiany defaultowego info w previewerze"

				#region "Deklaracja komponentów widocznych w toolbarze survey designer by default - konfiguracja"
				// These checks only ever hide items. Setting a flag back to true does not show
				// again an item that an earlier pass already hid on this control.
				if (!Config.PrintButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnPrint"].Visible = false;
				}
				if (!Config.OpenButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnOpen"].Visible = false;
				}
				if (!Config.SaveButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnSave"].Visible = false;
				}
				if (!Config.EmailButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnEmail"].Visible = false;
				}
				if (!Config.SearchButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnFind"].Visible = false;
				}
				if (!Config.PageSettingsButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnPageSetup"].Visible = false;
				}
				if (!Config.PageSettingsButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnPageSetup"].Visible = false;
				}
				if (!Config.EditButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnEdit"].Visible = false;
				}
				if (!Config.WatermarkButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnWatermark"].Visible = false;
				}
				// A single flag controls all four navigation buttons.
				if (!Config.PageNavigationButtonVisible)
				{
					this._uiPreviewControl.ToolBar.Items["btnFirst"].Visible = false;
					this._uiPreviewControl.ToolBar.Items["btnPrior"].Visible = false;
					this._uiPreviewControl.ToolBar.Items["btnNext"].Visible = false;
					this._uiPreviewControl.ToolBar.Items["btnLast"].Visible = false;
				}
				#endregion "Deklaracja komponentów widocznych w toolbarze survey designer by default - konfiguracja"

				#region "Dodanie elementów do menu i zdarzeń buttonów - customizing initializer"
				// x1 and x2 keep the icons of the .xlsx and .docx entries, and x_index keeps the
				// position of the .xlsx entry, so the added .xls and .doc entries can reuse the
				// icons and sit next to those entries. If no entry matches, the icons stay null
				// and the index stays 0.
				Image x1=null;
				Image x2=null;
			    int x_index=0, w_index=0;
			    for (int i1 = 0; i1 < this._uiPreviewControl.ToolBar.Items.Count; i1++)
				{
					// Only the Save button's submenu holds the export entries, so every other
					// toolbar item is skipped.
					if (this._uiPreviewControl.ToolBar.Items[i1].Name=="btnSave")
					{
						for (int i11=0;i11< this._uiPreviewControl.ToolBar.Items[i1].SubItems.Count;i11++)
						{
							// Matching uses the exact displayed text, including its punctuation,
							// so each case must equal the locale string character for character.
							switch (this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Text)
							{
								case "Przygotowany raport...":
									if (!Config.ExportButtonsVisible.PreparedReportVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Adobe Acrobat...":
									if (!Config.ExportButtonsVisible.PdfVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Sformatowany tekst (RTF)......":
									if (!Config.ExportButtonsVisible.RtfVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Plik HTML......":
									if (!Config.ExportButtonsVisible.HtmlVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "MHT file (web-archive)...":
									if (!Config.ExportButtonsVisible.MhtVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Plik XML (Excel)...":
									if (!Config.ExportButtonsVisible.XmlExcelVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								// The entry is renamed here. On a later Regenerate this case
								// therefore no longer matches, so its visibility is not reapplied
								// and x_index and x1 keep their initial values.
								case "Excel 2007 file...":
									this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Text = @"Microsoft Excel *.xlsx";
									x_index = i11;
									x1 = (Bitmap)((ButtonItem)this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11]).Image;
									if (!Config.ExportButtonsVisible.XslxExcelVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								// Like the Excel case, the renamed text stops this case from
								// matching on later passes.
								case "Microsoft Word 2007 file...":
									this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Text = @"Microsoft Word *.docx";
									w_index = i11;
									x2 = (Bitmap)((ButtonItem)this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11]).Image;
									if (!Config.ExportButtonsVisible.DocxWorldVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "PowerPoint 2007 file...":
									if (!Config.ExportButtonsVisible.PowerPointVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "OpenOffice Calc...":
									if (!Config.ExportButtonsVisible.OpenOfficeCalcVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "OpenOffice Writer...":
									if (!Config.ExportButtonsVisible.OpenOfficeWriterVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Microsoft XPS file...":
									if (!Config.ExportButtonsVisible.XpsVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "CSV file...":
									if (!Config.ExportButtonsVisible.CsvVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "DBF table...":
									if (!Config.ExportButtonsVisible.DbfVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Text File/Matrix Printer...":
									if (!Config.ExportButtonsVisible.TextFileVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Plik graficzny......":
									if (!Config.ExportButtonsVisible.ImageVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "XAML file...":
									if (!Config.ExportButtonsVisible.XamlVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "SVG file...":
									if (!Config.ExportButtonsVisible.SvgVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "FTP...":
									if (!Config.ExportButtonsVisible.FtpVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Box...":
									if (!Config.ExportButtonsVisible.BoxVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "Dropbox...":
									if (!Config.ExportButtonsVisible.DropBoxVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "GoogleDrive...":
									if (!Config.ExportButtonsVisible.GoogleDriveVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
								case "SkyDrive...":
									if (!Config.ExportButtonsVisible.SkyDriveVisible)
									{
										this._uiPreviewControl.ToolBar.Items[i1].SubItems[i11].Visible = false;
									}
									break;
							}
						}
						#region "Add Patch Excel - custom button"
						// Inserted only when the flag allows it and no item named "Excel2003"
						// exists yet, so repeated Regenerate calls add it once.
						if (Config.ExportButtonsVisible.XlsExcelVisible && !this._uiPreviewControl.ToolBar.Items[i1].SubItems.Contains("Excel2003"))
						{
							ButtonItem btnatchExcel2003= new ButtonItem("Excel2003", "Microsoft Excel *.xls");
							// Inserted at the index where the .xlsx entry was found, so that entry
							// moves down one place.
							this._uiPreviewControl.ToolBar.Items[i1].SubItems.Add(btnatchExcel2003,x_index);
							btnatchExcel2003.Image=x1;
							btnatchExcel2003.Click += new System.EventHandler(excel2003_Click);
						}
						#endregion
						#region "Add Patch Word - custom button"
						// The duplicate check uses the name "Wordl2003", which must match the name
						// given on the next line.
						if (Config.ExportButtonsVisible.DocWorldVisible && !this._uiPreviewControl.ToolBar.Items[i1].SubItems.Contains("Wordl2003"))
						{
							ButtonItem btnatchWord2003= new ButtonItem("Wordl2003", "Microsoft Word *.doc");
							// Example: with the .xlsx entry at 6, the .xls item is inserted at 6,
							// the .xlsx entry moves to 7, and this item is inserted at 8, directly
							// after the .xlsx entry.
							this._uiPreviewControl.ToolBar.Items[i1].SubItems.Add(btnatchWord2003,x_index + 2);
							btnatchWord2003.Image=x2;
							btnatchWord2003.Click += new System.EventHandler(word2003_Click);
						}
						#endregion
					}
				}
				#endregion "Add Patch Excel"
			}
		}
		
		/// <summary>
		/// Rejestruje źródła danych i wyświetla komponent
		/// </summary>
		/// <param name="data"></param>
		/// <param name="dataMember"></param>
		public override void Bind(DataSet data, string dataMember)
		{
			try
			{
				// A count that differs from the one taken in Regenerate means the report's objects
				// changed since the load, so the definition is reloaded from _viewData before new
				// data is attached.
				if (_viewData.Length > 0 && this._uiReport.AllObjects != null && _allObjectsCount!=this._uiReport.AllObjects.Count)
				{
					MemoryStream reportMstream=new MemoryStream(_viewData);
					StreamReader reportReader=new StreamReader(reportMstream);
					this._uiReport.LoadFromString(reportReader.ReadToEnd());
				}
				
				// Clears tables left from an earlier Bind so that only this DataSet's tables are
				// registered.
				this._uiReport.Dictionary.ClearRegisteredData();

				// Each table is registered under its TableName, and the report's data sources must
				// use that same name to receive it.
				foreach(DataTable dt in data.Tables)
				{
					
					this._uiReport.RegisterData(dt, dt.TableName);
					this._uiReport.GetDataSource(dt.TableName).Enabled = true;
				}
				
				// Renders into the preview control that Regenerate attached.
				this._uiReport.Show();
				
				// Runs only after Show returns without throwing.
				HandleIfNecessaryReturnValuesAfterRenderDocument(GetInformationAboutReportInstanceFromDataSet(data));
			}
			catch(Exception ex)
			{
				String exMessage = "";
				
				exMessage += String.Format("Nie można wygenerować dokumentu\n{0}",ex.Message);
				
				if(ex.InnerException != null)
					exMessage += String.Format("\nInner: \n{0}",ex.InnerException.Message);

				// The message gives the exception text and one level of inner exception text.
				MessageBox.Show(AddToExceptionInfoAboutReport(exMessage));
				
				ErrorHelper.AddExceptionData(ex,"AboutReport",AboutReport());
				ErrorHelper.Save(ex, true);
			}
			finally
			{
				try
				{
					// Runs on success and on failure. Its own exceptions are logged separately so
					// they do not replace the outcome of the try block.
					Synchronizer.Instance.DeleteValue(GetInformationAboutReportInstanceFromDataSet(data).Value);
				}
				catch(Exception ex)
				{
					ErrorHelper.AddExceptionData(ex,"AboutReport",AboutReport());
					ErrorHelper.Save(ex, true);
				}
			}
		}
		
		/// <summary>
		/// Tworzy plik raportu na dysku o wskazanej lokalizacji
		/// </summary>
		/// <param name="location">ścieżka do zapisu raportu</param>
		/// <returns>true-> sukces</returns>
		public override bool ExportToPdf(string location)
		{
			// Any export exception is logged and turned into false; GenerateReportToByteArray
			// relies on this result.
			try
			{
				this._uiReport.Export(new FastReport.Export.Pdf.PDFExport(), location);
				return true;
			}
			catch(Exception ex)
			{
				ErrorHelper.AddExceptionData(ex,"AboutReport",AboutReport());
				ErrorHelper.Save(ex, true);
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Rejestruje źródła danych i wyświetla komponent
		/// </summary>
		/// <param name="sources"></param>
		public override void Bind(ArrayList sources)
		{
			// Each element of sources must be a ReportDataSource. Any other type throws
			// InvalidCastException, which the catch reports to the user.
			try
			{
				this._uiReport.Dictionary.ClearRegisteredData();

				// Same reload rule as in the DataSet overload: a changed object count makes the
				// definition reload from _viewData.
				if (_viewData.Length > 0 && this._uiReport.AllObjects != null && _allObjectsCount!=(this._uiReport.AllObjects).Count)
				{
					MemoryStream reportMstream=new MemoryStream(_viewData);
					StreamReader reportReader=new StreamReader(reportMstream);
					this._uiReport.LoadFromString(reportReader.ReadToEnd());
				}
				// The progress window is hidden again on both the success path and the catch path.
				UiProgress.Instance.Show("Trwa generowanie raportu ..");
				int i = 0;
				this._uiReport.Dictionary.ClearRegisteredData();
				foreach (ReportDataSource ds in sources)
				{
					i++;
					// An existing source with this name is removed, so RegisterData below creates
					// a fresh one backed by the new query.
					FastReport.Data.DataSourceBase DataSoursesBase = this._uiReport.GetDataSource(ds.Name);
					if (DataSoursesBase != null)
						this._uiReport.Dictionary.DataSources.Remove(DataSoursesBase);

					// The query is not run here. FRSqlData runs it the first time it is reset.
					FRSqlData src = new FRSqlData(ds.Sql, ds.Name);
					try
					{
						// While the flag is set, the first enumeration runs the query and spools
						// every row to the temp file, then yields a single empty row; any
						// enumeration during registration sees only that row.
						src.FormatOnlyMode = true;

						this._uiReport.RegisterData(src, ds.Name);
						this._uiReport.GetDataSource(ds.Name).Enabled = true;
					}
					finally
					{
						// Cleared even if registration throws, so that Show later enumerates the
						// real rows from the file cache.
						src.FormatOnlyMode = false;
					}
					
					// Data bands still point to the source object removed above. Every band whose
					// source alias equals this name is switched to the newly registered source.
					foreach (Base c in this._uiReport.AllObjects)
					{
						if (c is DataBand)
						{
							if (((DataBand)c).DataSource != null && ((DataBand)c).DataSource.Alias == ds.Name)
							{
								((DataBand)c).DataSource = this._uiReport.GetDataSource(ds.Name);
							}
						}
					}
					// Reports the position after each source. For three sources the calls are
					// (3,1), (3,2) and (3,3).
					UiProgress.Instance.Progress(sources.Count, i);
				}
				
				UiProgress.Instance.Hide();
				this._uiReport.Show();
			}
			catch (Exception ex)
			{
				UiProgress.Instance.Hide();
				String exMessage = "";
				exMessage += String.Format("Nie można wygenerować dokumentu\n{0}", ex.Message);
				if (ex.InnerException != null)
					exMessage += String.Format("\nInner: \n{0}", ex.InnerException.Message);

				MessageBox.Show(AddToExceptionInfoAboutReport(exMessage));

				ErrorHelper.AddExceptionData(ex, "AboutReport", AboutReport());
				ErrorHelper.Save(ex, true);
			}
		}

		/// <summary>
		/// UseFileCache is false unless a derived class sets it, so the DataSet binding is reported
		/// by default.
		/// </summary>
		internal override UiAbstractReport.BindingTypes GetBindingType()
		{
			if (UseFileCache)
				return UiAbstractReport.BindingTypes.SqlQuery;
			else
				return UiAbstractReport.BindingTypes.DataSet;
		}

		/// <summary>
		/// Exports the report to a temporary .xlsx with FastReport, then opens it in Excel through
		/// interop and saves it as .xls under a name the user picks; Excel must be installed.
		/// </summary>
		private void excel2003_Click(object sender, EventArgs e)
		{
			bool openit = false;
			bool fileSaved = false;
			try
			{
				Excel2007Export _excelExport = new Excel2007Export();
				String sFilePath = System.Environment.ExpandEnvironmentVariables("%temp%");
				// A backslash is appended only when the temp path does not already end with one.
				// For example, C:\Temp becomes C:\Temp\ followed by a new GUID and ".xlsx".
				sFilePath = sFilePath + (sFilePath.Substring(sFilePath.Length - 1, 1) == "\\" ? "" : "\\") + Guid.NewGuid().ToString() + ".xlsx";
				// If the user cancels FastReport's export dialog, nothing is exported and Excel is
				// never started.
				if (_excelExport.ShowDialog())
				{
					// The open-after-export option is switched off before exporting so the
					// intermediate .xlsx is not opened; the user's choice is kept in openit and
					// applied to the final .xls.
					if (_excelExport.OpenAfterExport)
					{
						openit = _excelExport.OpenAfterExport;
						_excelExport.OpenAfterExport = false;
					}
					
					this._uiReport.Export(_excelExport, sFilePath);
					fileSaved = true;
				}
				_excelExport.Clear();

				if (fileSaved)
				{
					object missing = System.Type.Missing;
					Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
					SaveFileDialog sfdialogSave = new SaveFileDialog();
					try
					{
						// Every optional interop argument is passed as Type.Missing.
						Microsoft.Office.Interop.Excel.Workbook xlsWrkBook = excelApp.Workbooks.Open(sFilePath, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
						sfdialogSave.Title = "Zapisz plik";
						sfdialogSave.Filter = "Excel Documents (*.xls)|*.xls";

						// On Cancel nothing is saved, but the finally block below still quits
						// Excel and deletes the temporary file.
						if (sfdialogSave.ShowDialog() != DialogResult.Cancel)
						{
							// xlExcel8 is Excel's 97-2003 .xls format.
							xlsWrkBook.SaveAs(sfdialogSave.FileName,
								Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8,
								missing, missing, missing, missing,
								Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
								missing, missing, missing, missing, missing);
						}
					}
					finally
					{
						excelApp.Quit();
						File.Delete(sFilePath);
					}
					// After a cancelled save dialog FileName is empty, so nothing is opened even
					// if the user asked for it.
					if (openit && !String.IsNullOrEmpty(sfdialogSave.FileName))
					{
						System.Diagnostics.Process.Start(sfdialogSave.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				String exMessage = "";
				exMessage += String.Format("Nie można wygenerować dokumentu\n{0}", ex.Message);
				if (ex.InnerException != null)
					exMessage += String.Format("\nInner: \n{0}", ex.InnerException.Message);

				MessageBox.Show(exMessage);
				ErrorHelper.AddExceptionData(ex, "AboutReport", AboutReport());
				ErrorHelper.Save(ex, true);
			}
		}
		/// <summary>
		/// Same flow as excel2003_Click for Word: a temporary .docx is exported and then saved as
		/// .doc through Word interop. Word's interop methods take ref object arguments, so every
		/// optional value needs its own variable.
		/// </summary>
		private void word2003_Click(object sender, EventArgs e)
		{
			bool openit = false;
			bool fileSaved = false;
			try
			{
				Word2007Export _wordExport = new Word2007Export();
				String sFilePath = System.Environment.ExpandEnvironmentVariables("%temp%");
				sFilePath = sFilePath + (sFilePath.Substring(sFilePath.Length - 1, 1) == "\\" ? "" : "\\") + Guid.NewGuid().ToString() + ".docx";
				if (_wordExport.ShowDialog())
				{
					if (_wordExport.OpenAfterExport)
					{
						openit = _wordExport.OpenAfterExport;
						// As in the Excel handler, opening is postponed until the final .doc
						// exists.
						_wordExport.OpenAfterExport = false;
					}

					this._uiReport.Export(_wordExport, sFilePath);
					fileSaved = true;
				}
				_wordExport.Clear();

				if (fileSaved)
				{
					object missing = System.Type.Missing;
					Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.Application();
					SaveFileDialog sfdialogSave = new SaveFileDialog();
					object doNotSaveChanges = missing;
					object originalFormat = missing;
					object routeDocument = missing;
					try
					{
						Microsoft.Office.Interop.Word.Documents xlsWrkBooks = wordApp.Documents;
						object fileToOpen = sFilePath;
						Microsoft.Office.Interop.Word.Document wrkbook = xlsWrkBooks.Open(
							ref fileToOpen, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
						sfdialogSave.Title = "Zapisz plik";
						sfdialogSave.Filter = "Word Documents (*.doc)|*.doc";

						if (sfdialogSave.ShowDialog() != DialogResult.Cancel)
						{
							object fileName = sfdialogSave.FileName;
							object custom = missing;
							object addToRecentFiles = missing;
							object x = missing;
							object passwordDocument = missing;
							object passwordTemplate = missing;
							object readOnlyRecommended = missing;
							object encoding = missing;
							object insertLineBreaks = missing;
							object allowSubstitutions = missing;
							object lineEnding = missing;
							object compatibilityMode = missing;
							// wdFormatDocument is Word's 97-2003 .doc format.
							object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument;
							wrkbook.SaveAs2(
								ref fileName, ref fileFormat, ref lineEnding, ref compatibilityMode, ref passwordDocument, ref passwordTemplate, ref addToRecentFiles, ref readOnlyRecommended, ref encoding, ref insertLineBreaks, ref allowSubstitutions, ref custom, ref x, ref x, ref x, ref x);

						}
					}
					finally
					{
						// Runs even when the save dialog is cancelled, so the Word process is
						// closed and the temporary .docx is removed.
						wordApp.Quit(ref doNotSaveChanges, ref originalFormat, ref routeDocument);
						File.Delete(sFilePath);
					}
					if (openit && !String.IsNullOrEmpty(sfdialogSave.FileName))
					{
						System.Diagnostics.Process.Start(sfdialogSave.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				String exMessage = "";
				exMessage += String.Format("Nie można wygenerować dokumentu\n{0}", ex.Message);
				if (ex.InnerException != null)
					exMessage += String.Format("\nInner: \n{0}", ex.InnerException.Message);

				ErrorHelper.AddExceptionData(ex, "AboutReport", AboutReport());
				MessageBox.Show(exMessage);
				ErrorHelper.Save(ex, true);
			}
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Designer code. The Buttons flags enable the toolbar items that Regenerate later renames
		/// and hides, and the anchors let the preview resize with the control.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiFastReport));
			this._uiPreviewControl = new FastReport.Preview.PreviewControl();
			this._uiReport = new FastReport.Report();
			((System.ComponentModel.ISupportInitialize)(this._uiReport)).BeginInit();
			this.SuspendLayout();
			// 
			// _uiPreviewControl
			// 
			this._uiPreviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._uiPreviewControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this._uiPreviewControl.Buttons = FastReport.PreviewButtons.Print
						| FastReport.PreviewButtons.Open
						| FastReport.PreviewButtons.Save
						| FastReport.PreviewButtons.Email
						| FastReport.PreviewButtons.Find
						| FastReport.PreviewButtons.Zoom
						| FastReport.PreviewButtons.PageSetup
						| FastReport.PreviewButtons.Edit
						| FastReport.PreviewButtons.Watermark
						| FastReport.PreviewButtons.Navigator;
			this._uiPreviewControl.Font = new System.Drawing.Font("Tahoma", 8F);
			this._uiPreviewControl.Location = new System.Drawing.Point(0, 0);
			this._uiPreviewControl.Name = "_uiPreviewControl";
			this._uiPreviewControl.PageOffset = new System.Drawing.Point(10, 10);
			this._uiPreviewControl.Size = new System.Drawing.Size(1302, 452);
			this._uiPreviewControl.TabIndex = 1;
            this._uiPreviewControl.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
			// _uiReport
			// 
			this._uiReport.ReportResourceString = resources.GetString("_uiReport.ReportResourceString");
			// 
			// UiFastReport
			// 
			this.Controls.Add(this._uiPreviewControl);
			this.Name = "UiFastReport";
			this.Size = new System.Drawing.Size(1302, 484);
			((System.ComponentModel.ISupportInitialize)(this._uiReport)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void onClose()
		{
			base.onClose();
			// Base cleanup runs first, then registered data is dropped from the report's
			// dictionary.
			if (_uiReport != null && _uiReport.Dictionary != null)
				_uiReport.Dictionary.ClearRegisteredData();
		}

		protected override void Dispose(bool disposing)
		{
			// The counter entry is removed here only on explicit disposal; the finalizer removes
			// it otherwise.
			if (disposing)
				InstanceCounter.Delete(this);

			if(_uiReport != null)
			{
				// The report is detached from the preview before either object is disposed.
				_uiReport.Preview = null;
				
				_uiReport.Dispose();
				// Fields are set to null so that a second Dispose skips these blocks.
				_uiReport = null;
			}

			if(_uiPreviewControl != null)
			{
				_uiPreviewControl.Dispose();
				_uiPreviewControl = null;
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Acts as both the sequence and its enumerator, so GetEnumerator resets and returns this
		/// same object and only one enumeration can run at a time. The first full pass reads rows
		/// from the SqlDataReader and appends each one to a temp file; once the reader is
		/// exhausted, every later pass reads the rows back from that file.
		/// </summary>
		private class FRSqlData : IEnumerable, IEnumerator, IDisposable
		{
			private string Name;

			/// <summary>
			/// Set by Bind only while the source is being registered; it changes how MoveNext,
			/// Reset and Dispose behave.
			/// </summary>
			public bool FormatOnlyMode;

			/// <summary>
			/// Uses the connection from AbstractMSSQLWrapper.Connection. Dispose releases the
			/// command but does not close that connection.
			/// </summary>
			private SqlCommand cmd;
			private SqlDataReader reader;

			/// <summary>
			/// Number of rows returned since the last Reset. In format-only mode it limits the
			/// output to one row.
			/// </summary>
			private long dataIndex;

			/// <summary>
			/// Row class compiled at runtime by DetermineTypeOfDataRow; it is built once and reused
			/// for every row and every pass.
			/// </summary>
			private FastReportIEnumRowObjectBase RowObject;
			private Type RowObjectType;

			private int ColumnCount;

			#region TRYB CACHE NA PLIKU

			/// <summary>
			/// Becomes true once every row is in the file. From then on, Reset only rewinds the
			/// file and the query is not run again.
			/// </summary>
			private bool isRowListCompleted;
			/// <summary>
			/// Opened with DeleteOnClose, so the file is removed when Dispose closes the stream.
			/// </summary>
			private System.IO.FileStream dataFileCache;
			/// <summary>
			/// Offset of the next record header to read during a replay from the file.
			/// </summary>
			private long nextFileCachePosition;

			/// <summary>
			/// true=> dane pobiermy zawsze
			/// false => zawsze tylko 1 wiersz służący do pobrania kolumn
			/// </summary>
			private const bool SaveAllDataOn1stExecute = true;

			/// <summary>
			/// znacznik początku danych wiersza w pliku cache
			/// </summary>
			private const byte RowMarker = 170;

			/// <summary>
			/// Type codes for values that TypeCode has no entry for. TypeCode values run from 0 to
			/// 18, so 100 to 103 cannot collide with them.
			/// </summary>
			private const byte GuidCode = 100;
			private const byte TimeSpanCode = 101;
			private const byte DateTimeOffsetCode = 102;
			private const byte BytesCode = 103;
			#endregion

			public FRSqlData(string sql)
				: this(sql, null)
			{ }

			/// <summary>
			/// Only sets up the command. The query runs in Reset, either through the first
			/// GetEnumerator call or through MoveNext.
			/// </summary>
			public FRSqlData(string sql, string name)
			{
				Name = name;
				
				cmd = new SqlCommand();
				cmd.Connection = AbstractMSSQLWrapper.Connection;
				cmd.CommandTimeout = 10*60; //10 minut
				cmd.CommandText = sql;
			}
			
			/// <summary>
			/// Calls Dispose(false), which skips the format-only early return, so the reader,
			/// command and cache file are released even if FormatOnlyMode is still set.
			/// </summary>
			~FRSqlData()
			{
				Dispose(false);
			}

			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
				Reset();
				return this;
			}

			#endregion

			#region IEnumerator Members

			public object Current
			{
				get
				{
					return RowObject;
				}
			}

			/// <summary>
			/// Reused for every row to avoid one allocation per row; AppendToFileCache clears it
			/// before each use.
			/// </summary>
			readonly System.IO.MemoryStream serializationBuffer = new System.IO.MemoryStream();

			/// <summary>
			/// Follows one of three paths: format-only mode yields a single empty row; a finished
			/// spool replays records from the file; otherwise the next row is read from the
			/// SqlDataReader and appended to the file.
			/// </summary>
			public bool MoveNext()
			{
				bool moveNextResult = false;

				// If the row type is not known yet, Reset runs the query, compiles the type and
				// spools every row first. The row returned here has all-null Items, one per
				// column.
				if (FormatOnlyMode)
				{
					//za pierwszym razem należy ustalić typ, później go nie zmieniamy
					if (RowObjectType == null)
						Reset();

					//w trybie formatowania zawsze zwracamy tylko 1 pusty wiersz
					if (dataIndex < 1)
					{
						RowObject = (FastReportIEnumRowObjectBase)Activator.CreateInstance(RowObjectType);
						RowObject.FormatOnlyMode = true;
						RowObject.Items = new object[ColumnCount];
						moveNextResult = true;
					}
				}
				else
				{
					//sprawdzenie gotowości listy wierszy
					if (isRowListCompleted)
					{
						// A record is read only while unread bytes remain. Reading leaves the file
						// at the start of the next record, so that position becomes the next
						// offset; for example, a 4-byte header with a 20-byte payload starting at
						// 0 moves the offset to 24.
						if (dataFileCache.Length > nextFileCachePosition)
						{
							RowObject = (FastReportIEnumRowObjectBase)Activator.CreateInstance(RowObjectType);
							RowObject.ItemsRequested += new EventHandler(RowObject_ItemsRequested);
							// The offset is stored so that ItemsRequested can reload this row's
							// values from the file later.
							RowObject.PositionInCache = nextFileCachePosition;
							RowObject.Items = ReadDataFromFileCache(nextFileCachePosition);
							moveNextResult = true;

							//przesuń pozycję od zapamiętanego punktu
							nextFileCachePosition = dataFileCache.Position;
						}
					}
					else
					{
						//ponowny dostęp do kolekcji zazwyczaj powinien wymagać Reset
						if (reader == null || reader.IsClosed == true)
							Reset();

						// pobierz kolejny wiersz do stream
						moveNextResult = reader.Read();

						//jeżeli nie pusta to przetwórz wiersz i dodaj do listy
						if (moveNextResult)
						{
							// The array is sized to the column count, which GetValues fills.
							object[] temp = new object[ColumnCount];
							reader.GetValues(temp);

							RowObject = (FastReportIEnumRowObjectBase)Activator.CreateInstance(RowObjectType);
							RowObject.ItemsRequested += new EventHandler(RowObject_ItemsRequested);
							RowObject.Items = temp;

							// Each row goes to the file as it streams, so a later pass can replay
							// it without running the query again.
							AppendToFileCache(RowObject);
						}
						else
						{
							//obsłuż przypadek zakończenia odczytywania kolejnego
							reader.Close();
							// The reader is closed and the mode switches to file replay; the next
							// Reset rewinds the read offset to 0.
							isRowListCompleted = true;
						}
					}
				}
				// Only a successful move counts, so the count equals the number of rows returned
				// since Reset.
				if (moveNextResult)
				{
					//This set it render to actual cursor position
					dataIndex++;
				}
				return moveNextResult;
			}

			/// <summary>
			/// Does one of three things: after a full spool it only rewinds the file; in
			/// format-only mode it runs the query, compiles the row type and spools every row, the
			/// first time only; otherwise it reruns the query and opens a new cache file.
			/// </summary>
			public void Reset()
			{
				if (isRowListCompleted)
				{
					nextFileCachePosition = 0;
				}
				else
				{
					if (FormatOnlyMode)
					{
						if (RowObjectType == null)
						{
							// Cancels any execution still running and closes an open reader before
							// the query is run again.
							cmd.Cancel();
							if (reader != null && reader.IsClosed == false)
								reader.Close();
							reader = cmd.ExecuteReader();
							DetermineTypeOfDataRow();
							GetAllData();
						}
					}
					else
					{
						cmd.Cancel();
						if (reader != null && reader.IsClosed == false)
							reader.Close();
						reader = cmd.ExecuteReader();
						if (RowObjectType == null)
							DetermineTypeOfDataRow();
						// Reached only while the spool is unfinished, so a restart before the rows
						// are fully read throws InvalidOperationException instead of mixing two
						// runs in one file.
						if (dataFileCache != null)
							throw new InvalidOperationException("UiFastReport reset danych przed pobraniem do końca");
						// GetTempFileName creates an empty file. It is opened here with Create,
						// read and write access, no sharing, DeleteOnClose and sequential scan.
						dataFileCache = new System.IO.FileStream(System.IO.Path.GetTempFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None, 27, System.IO.FileOptions.DeleteOnClose | System.IO.FileOptions.SequentialScan);
					}
				}
				RowObject = null;
				dataIndex = 0;
			}

			/// <summary>
			/// Generates C# source for a class derived from FastReportIEnumRowObjectBase with one
			/// object property per result column, each returning Items at the column's index, and
			/// compiles it in memory so that columns can be reached by name on each row.
			/// </summary>
			private void DetermineTypeOfDataRow()
			{
				ColumnCount = reader.FieldCount;
				string TypeName = "FRRowObject";
				// The random suffix varies the class name between compilations, for example
				// FRRowObject plus a number; the type is then fetched by that exact name.
				TypeName += new Random().Next().ToString();

				string TypeDeclarationCode = "public class " + TypeName;
				TypeDeclarationCode += " :Velletec.Utils.ReportTool.FastReportIEnumRowObjectBase ";
				TypeDeclarationCode += " { ";
				// Records names already used so that a repeated column name falls back to the
				// indexed Expression__ name.
				Hashtable usedNames = new Hashtable();
				CSharpCodeProvider nameChecker = new CSharpCodeProvider();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					string columnName = reader.GetName(i);
					// A column name that is not a valid identifier or repeats an earlier one is
					// replaced by Expression__ plus its index, and so is a blank name; a keyword
					// gets "@". For example, columns "Id", "" and "Net value" become Id,
					// Expression__1 and Expression__2.
					if (!string.IsNullOrWhiteSpace(columnName) && (!CodeGenerator.IsValidLanguageIndependentIdentifier(columnName) || usedNames.ContainsKey(columnName)))
						columnName = null;
					else if (!string.IsNullOrWhiteSpace(columnName))
					{
						usedNames[columnName] = true;
						// The language-independent check tests only the characters, so a keyword
						// such as class passes it; the C# check then rejects it and the property
						// becomes @class.
						if (!nameChecker.IsValidIdentifier(columnName))
							columnName = "@" + columnName;
					}
					TypeDeclarationCode += "public object " + (string.IsNullOrWhiteSpace(columnName) ? "Expression__" + i.ToString() : columnName) + " { get { return Items[" + i.ToString() + "]; } } ";
				}
				nameChecker.Dispose();
				TypeDeclarationCode += " }";

				using (CSharpCodeProvider provider = new CSharpCodeProvider())
				{
					CompilerParameters cp = new CompilerParameters();
					cp.GenerateInMemory = true;
					// The base class comes from the assembly referenced here by file name, so the
					// compiler must be able to resolve that file.
					cp.ReferencedAssemblies.Add("Velletec.ReportTool.dll");
					CompilerResults cr = provider.CompileAssemblyFromSource(cp, TypeDeclarationCode);
					RowObjectType = cr.CompiledAssembly.GetType(TypeName);
				}
			}

			/// <summary>
			/// Used only in format-only mode. It reads the whole result set into the cache file at
			/// once, then closes the reader and marks the spool as finished.
			/// </summary>
			private void GetAllData()
			{
				if (isRowListCompleted)
					return;

				// Called outside format-only mode, it throws instead of competing with MoveNext's
				// row-by-row spooling.
				if (FormatOnlyMode == false)
					throw new System.InvalidOperationException("GetAllData tylko dla FormatOnlyMode");

				if (dataFileCache != null)
					throw new System.InvalidOperationException("GetAllData po już rozpoczętym pobieraniu");

				dataFileCache = new System.IO.FileStream(System.IO.Path.GetTempFileName(), System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None, 27, System.IO.FileOptions.DeleteOnClose | System.IO.FileOptions.SequentialScan);
	
				int gotRowCount = 0;
				while (reader.Read())
				{
					object[] temp = new object[ColumnCount];
					reader.GetValues(temp);

					RowObject = (FastReportIEnumRowObjectBase)Activator.CreateInstance(RowObjectType);
					RowObject.ItemsRequested += new EventHandler(RowObject_ItemsRequested);
					RowObject.Items = temp;

					AppendToFileCache(RowObject);
					
					gotRowCount++;
				}
				reader.Close();
				isRowListCompleted = true;
			}

			/// <summary>
			/// Each record is a marker byte, a three-byte little-endian payload length and the
			/// payload. For example, a 300-byte payload (0x12C) gets the header bytes 170, 0x2C,
			/// 0x01, 0x00. The length field has three bytes, so it covers payloads up to 16,777,215
			/// bytes.
			/// </summary>
			private void AppendToFileCache(FastReportIEnumRowObjectBase obj)
			{
				// Seeks to the end because reads triggered by ItemsRequested can leave the stream
				// elsewhere; the offset is stored in the row for later reloads.
				long writePosition = dataFileCache.Seek(0, System.IO.SeekOrigin.End);
				obj.PositionInCache = writePosition;
				serializationBuffer.SetLength(0);
				serializationBuffer.Position = 0;
				// The writer is created with leaveOpen set so that disposing it does not close the
				// shared buffer.
				using (System.IO.BinaryWriter itemsWriter = new System.IO.BinaryWriter(serializationBuffer, Encoding.UTF8, true))
				{
					WriteItems(itemsWriter, obj.Items);
				}
				dataFileCache.Write(new byte[]{RowMarker,(byte)(serializationBuffer.Length&0xff)
						,(byte)((serializationBuffer.Length>>8)&0xff)
						,(byte)((serializationBuffer.Length>>16)&0xff)}, 0, 4);
				// GetBuffer avoids a copy; only the used length is written, not the buffer's full
				// capacity.
				dataFileCache.Write(serializationBuffer.GetBuffer(), 0, (int)serializationBuffer.Length);
			}

			/// <summary>
			/// Builds a row from the record at nextFileCachePosition without advancing that offset.
			/// </summary>
			private bool GetNextFromFileCache()
			{
				bool SetResult = false;
				if (dataFileCache.Length > nextFileCachePosition)
				{
					RowObject = (FastReportIEnumRowObjectBase)Activator.CreateInstance(RowObjectType);
					RowObject.ItemsRequested += new EventHandler(RowObject_ItemsRequested);
					RowObject.Items = ReadDataFromFileCache(nextFileCachePosition);
					SetResult = true;
				}
				return SetResult;
			}

			/// <summary>
			/// Handles the ItemsRequested event of a row object by reloading its values from the
			/// record at the row's stored offset.
			/// </summary>
			void RowObject_ItemsRequested(object sender, EventArgs e)
			{
				FastReportIEnumRowObjectBase rowObject = (FastReportIEnumRowObjectBase)sender;
				rowObject.Items=ReadDataFromFileCache(rowObject.PositionInCache);
			}
			
			private object[] ReadDataFromFileCache(long position)
			{
				object[] data=null;
				byte[] objSize=new byte[4];
				// Leaves the stream at the start of the following record, which MoveNext takes as
				// its next offset.
				dataFileCache.Seek(position, System.IO.SeekOrigin.Begin);
				if(dataFileCache.Read(objSize,0,4)==0)
				{
					throw new System.IO.InvalidDataException("dataFileCache napotkano koniec danych");
				}
				if(objSize[0]!=RowMarker)
				{
					throw new System.IO.InvalidDataException("dataFileCache nie zawiera na tej pozycji znacznika początku danych");
				}
				// Rebuilds the little-endian length from header bytes 1 to 3; the bytes 0x2C,
				// 0x01, 0x00 give (0·256 + 1)·256 + 44 = 300.
				int size=((((objSize[3]<<8)+objSize[2])<<8)+objSize[1]);
				byte[] objData = new byte[size];
				if(dataFileCache.Read(objData,0,size)!=size)
				{
					throw new System.IO.InvalidDataException("dataFileCache nie zawiera na tej pozycji miejsca na dane");
				}
				using (System.IO.BinaryReader itemsReader = new System.IO.BinaryReader(new MemoryStream(objData), Encoding.UTF8))
				{
					data = ReadItems(itemsReader);
				}
				return data;
			}

			/// <summary>
			/// Zapisuje wartości wiersza w postaci binarnej z oznaczeniem typu każdej wartości
			/// </summary>
			private static void WriteItems(System.IO.BinaryWriter output, object[] items)
			{
				// Writes the item count, then for each item a type-code byte followed by its
				// value. ReadItems reverses this format and must change with it.
				output.Write(items.Length);
				foreach (object item in items)
				{
					// Convert.GetTypeCode gives Empty for null and DBNull for DBNull.Value.
					// Neither has a switch case below, so only the code byte is written, and
					// ReadItems restores the value from that byte alone.
					TypeCode code = Convert.GetTypeCode(item);
					if (code == TypeCode.Object)
					{
						if (item is Guid)
						{
							output.Write(GuidCode);
							// A Guid is written as its 16 bytes, which ReadItems reads back with
							// ReadBytes(16).
							output.Write(((Guid)item).ToByteArray());
						}
						else if (item is TimeSpan)
						{
							output.Write(TimeSpanCode);
							output.Write(((TimeSpan)item).Ticks);
						}
						else if (item is DateTimeOffset)
						{
							output.Write(DateTimeOffsetCode);
							// The local clock ticks and the offset ticks are stored separately,
							// and ReadItems rebuilds the same DateTimeOffset from them.
							output.Write(((DateTimeOffset)item).DateTime.Ticks);
							output.Write(((DateTimeOffset)item).Offset.Ticks);
						}
						else if (item is byte[])
						{
							output.Write(BytesCode);
							// The length prefix lets ReadItems read exactly this many bytes.
							output.Write(((byte[])item).Length);
							output.Write((byte[])item);
						}
						else
						{
							//pozostałe typy zapisujemy w postaci tekstowej
							output.Write((byte)TypeCode.String);
							output.Write(item.ToString());
						}
						continue;
					}

					output.Write((byte)code);
					switch (code)
					{
						case TypeCode.Boolean: output.Write((bool)item); break;
						// A char is stored as its 16-bit code and read back with ReadUInt16.
						case TypeCode.Char: output.Write((ushort)(char)item); break;
						case TypeCode.SByte: output.Write((sbyte)item); break;
						case TypeCode.Byte: output.Write((byte)item); break;
						case TypeCode.Int16: output.Write((short)item); break;
						case TypeCode.UInt16: output.Write((ushort)item); break;
						case TypeCode.Int32: output.Write((int)item); break;
						case TypeCode.UInt32: output.Write((uint)item); break;
						case TypeCode.Int64: output.Write((long)item); break;
						case TypeCode.UInt64: output.Write((ulong)item); break;
						case TypeCode.Single: output.Write((float)item); break;
						case TypeCode.Double: output.Write((double)item); break;
						case TypeCode.Decimal: output.Write((decimal)item); break;
						// ToBinary keeps the DateTime's Kind along with its ticks, so FromBinary
						// restores both.
						case TypeCode.DateTime: output.Write(((DateTime)item).ToBinary()); break;
						case TypeCode.String: output.Write((string)item); break;
					}
				}
			}

			/// <summary>
			/// Odczytuje wartości wiersza zapisane przez WriteItems
			/// </summary>
			private static object[] ReadItems(System.IO.BinaryReader input)
			{
				// The count written first sizes the array; each value is then decoded according to
				// its code byte.
				object[] items = new object[input.ReadInt32()];
				for (int i = 0; i < items.Length; i++)
				{
					byte code = input.ReadByte();
					switch (code)
					{
						case (byte)TypeCode.Empty: items[i] = null; break;
						case (byte)TypeCode.DBNull: items[i] = DBNull.Value; break;
						case (byte)TypeCode.Boolean: items[i] = input.ReadBoolean(); break;
						case (byte)TypeCode.Char: items[i] = (char)input.ReadUInt16(); break;
						case (byte)TypeCode.SByte: items[i] = input.ReadSByte(); break;
						case (byte)TypeCode.Byte: items[i] = input.ReadByte(); break;
						case (byte)TypeCode.Int16: items[i] = input.ReadInt16(); break;
						case (byte)TypeCode.UInt16: items[i] = input.ReadUInt16(); break;
						case (byte)TypeCode.Int32: items[i] = input.ReadInt32(); break;
						case (byte)TypeCode.UInt32: items[i] = input.ReadUInt32(); break;
						case (byte)TypeCode.Int64: items[i] = input.ReadInt64(); break;
						case (byte)TypeCode.UInt64: items[i] = input.ReadUInt64(); break;
						case (byte)TypeCode.Single: items[i] = input.ReadSingle(); break;
						case (byte)TypeCode.Double: items[i] = input.ReadDouble(); break;
						case (byte)TypeCode.Decimal: items[i] = input.ReadDecimal(); break;
						case (byte)TypeCode.DateTime: items[i] = DateTime.FromBinary(input.ReadInt64()); break;
						case (byte)TypeCode.String: items[i] = input.ReadString(); break;
						case GuidCode: items[i] = new Guid(input.ReadBytes(16)); break;
						case TimeSpanCode: items[i] = new TimeSpan(input.ReadInt64()); break;
						case DateTimeOffsetCode:
							long ticks = input.ReadInt64();
							items[i] = new DateTimeOffset(ticks, new TimeSpan(input.ReadInt64()));
							break;
						case BytesCode: items[i] = input.ReadBytes(input.ReadInt32()); break;
						// Any code byte not written by WriteItems means the data is not a record
						// payload, so reading stops with InvalidDataException.
						default:
							throw new System.IO.InvalidDataException("dataFileCache nie zawiera na tej pozycji typu object[]");
					}
				}
				return items;
			}
			#endregion

			#region IDisposable Members

			/// <summary>
			/// Does nothing while FormatOnlyMode is set, so disposal during registration leaves the
			/// spool usable; once Bind clears the flag, it releases everything.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
			}

			private void Dispose(bool disposing)
			{
				if (disposing && FormatOnlyMode)
					return;
				
				// Releases the reader, then cancels and disposes the command; closing the cache
				// stream deletes its file because of DeleteOnClose.
				if (reader != null && reader.IsClosed == false )
					reader.Close();

				if (cmd != null)
				{
					cmd.Cancel();
					cmd.Dispose();
				}
				if (dataFileCache != null)
				{
					dataFileCache.Close();
					dataFileCache = null;
				}
			}

			#endregion
		}
	}
	#endregion
}
