using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Text;
using Janus.Windows.EditControls;
using Velletec.Utils.ReportTool.Model.Utils;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Abstrakcyjny bazowy obiekt raportu.
	/// </summary>
	public class UiAbstractReport : UserControl
	{
		/// <summary>
		/// Sposób przekazania źródła danych
		/// </summary>
		internal enum BindingTypes
		{
			/// <summary>
			/// DataSet
			/// </summary>
			DataSet,
			/// <summary>
			/// SQL
			/// </summary>
			SqlQuery
		}

		private UIButton _uiOk;

		/// <summary>
		/// Nazwa raportu
		/// </summary>
		private string _reportName;

		/// <summary>
		/// Identyfikator raportu
		/// </summary>
		private Guid _reportId;

		/// <summary>
		/// Określa czy raport wymaga użycia filtrów
		/// </summary>
		private bool _hasFilterWindow = false;

		/// <summary>
		/// Czy widok ma przekazywać wygenerowany dokument PDF
		/// </summary>
		private bool _returnPdfAfterRenderDocument;

		/// <summary>
		/// Określa czy raport został stworzony wyłącznie na potrzeby drukowania
		/// </summary>
		private bool _printOnly;

		/// <summary>
		/// Zdarzenie
		/// </summary>
		public event EventHandler<ReturnValuesAfterRenderDocumentEventArgs> ReturnValuesAfterRenderDocumentEvent;

		/// <summary>
		/// Identifier of report instance
		/// </summary>
		public Guid ReportInstanceID { get; protected set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public UiAbstractReport()
		{
			this.Dock = DockStyle.Fill;
			
			// The button bar is built here, inside the base constructor, so subclasses' addButtons
			// overrides run before their own constructors and field initializers.
			createButtonControl(this, Color.FromArgb(225, 232, 236));
		}

        /// <summary>
        /// Pobiera informację jak należy przekazać dane do filtra (DataSet, SqlQuery)
        /// </summary>
		internal virtual BindingTypes GetBindingType()
		{
			return BindingTypes.DataSet;
		}

        /// <summary>
        /// Ustawia widok na podstawie zbioru bajtów
        /// </summary>
		public virtual void SetView(object data)
		{
		}

        /// <summary>
        /// Wiąże źródło danych z attrybutem Source dokumentu
        /// </summary>
		public void Bind(DataSet data)
		{
			// The instance row is written before the virtual Bind runs, so a subclass can read the
			// ID back from the same DataSet.
			AddInformationAboutReportInstance(data);

			Bind(data, null);			
		}

        /// <summary>
        /// Wiąże źródło danych dokumentuz attrybutem Source dokumentu i parametrem dataMember
        /// </summary>
		public virtual void Bind(DataSet data, string dataMember)
		{
		}

        /// <summary>
        /// Wiąże raport z wieloma źródłami danych (np. zapytania sql)
        /// </summary>
		public virtual void Bind(ArrayList sources)
		{
		}

		/// <summary>
		/// Add information about report instance to DataSet
		/// </summary>
		private void AddInformationAboutReportInstance(DataSet data)
		{
			// Only views that override ImplementReportInstance to true get the ReportInstance
			// table; all others leave the DataSet untouched.
			if (!ImplementReportInstance)
			{
				return;
			}

			if (!data.Tables.Contains("ReportInstance"))
			{
				DataTable reportInstanceTable = new DataTable("ReportInstance");
				reportInstanceTable.Columns.Add("ID", typeof(Guid));

				data.Tables.Add(reportInstanceTable);
			}

			// Each Bind gets a fresh Guid; an existing first row is overwritten rather than a
			// second row being added, so the table always holds at most one row from here.
			if (data.Tables["ReportInstance"].Rows.Count > 0)
			{
				ReportInstanceID = Guid.NewGuid();
				data.Tables["ReportInstance"].Rows[0]["ID"] = ReportInstanceID;
			}
			else
			{
				DataRow reportInstanceRow = data.Tables["ReportInstance"].NewRow();
				ReportInstanceID = Guid.NewGuid();
				reportInstanceRow["ID"] = ReportInstanceID;
				data.Tables["ReportInstance"].Rows.Add(reportInstanceRow);
				// AcceptChanges keeps the added row from showing as a pending insert to later
				// consumers of the DataSet.
				data.Tables["ReportInstance"].AcceptChanges();
			}
		}

		/// <summary>
		/// Gets informatino about instance of report from DataSet
		/// </summary>
		protected Guid? GetInformationAboutReportInstanceFromDataSet(DataSet data)
		{
			if (!ImplementReportInstance)
			{
				return null;
			}

			// When instance tracking is on, a missing table or empty table is treated as an error
			// rather than returning null.
			if (!data.Tables.Contains("ReportInstance"))
			{
				throw new NullReferenceException("The table 'ReportInstance' does not exists");
			}

			if (data.Tables["ReportInstance"].Rows.Count == 0)
			{
				throw new NullReferenceException("The table 'ReportInstance' contains no data");
			}

			// A DBNull ID yields null, which makes the caller skip fetching a return value.
			if (data.Tables["ReportInstance"].Rows[0]["ID"] != DBNull.Value)
			{
				return (Guid)data.Tables["ReportInstance"].Rows[0]["ID"];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Check if active implementation of ReportInstance
		/// </summary>
		protected virtual bool ImplementReportInstance
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Tworzy kontrolkę realizującą zachowanie przycisków na dole okna - dostosowane 
		/// do specyfiki inicjowanej kontrolki
		/// </summary>
		private void createButtonControl(Control parent, Color color)
		{
			Control control = new Control();
			control.Height = 30;
			control.Width = 200;
			control.BackColor = color;
			control.Dock = DockStyle.Bottom;
			control.Name = "ButtonControl";

			addButtons(control);

			// Added after addButtons, so the close button's handler is the one detached in
			// Dispose; buttons made by subclasses are not.
			_uiOk = createButton("Zamknij", 4, 122);
			_uiOk.Click += new EventHandler(uiOk_Click);
			control.Controls.Add(_uiOk);

			
			parent.Controls.Add(control);
		}

		/// <summary>
		/// Metoda dodająca przyciski (Drukuj)
		/// </summary>
		protected virtual void addButtons(Control control)
		{
		}

		/// <summary>
		/// Metoda ułatwiająca stworzenie przycisków
		/// </summary>
		protected UIButton createButton(string text, int top, int left)
		{
			var button = new UIButton();
			button.Top = top;
			button.Left = left;
			button.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			button.Text = text;
			// Anchored bottom right, so the left offsets passed in are measured from the bar's
			// initial 200 pixel width and shift as it widens; a negative left is still valid.
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button.ShowFocusRectangle = false;


			return button;
		}

		/// <summary>
		/// Zdarzenie wywoływane w momencie jeżeli raport powiadomi o wyjściu z jego zakresu
		/// </summary>
		public event EventHandler Close;

		/// <summary>
		/// Metoda wywoływana w momencie zdarzenia Close
		/// </summary>
		protected virtual void onClose()
		{
			// Subscribers are notified before any disposal, so they can still read the view's
			// state.
			if (Close != null)
				Close(this, null);

            // 1) If must release filter
            // 2) If filter don't exist
			if (ReportEngine.Config.AutoReleaseFilters || !this.HasFilterWindow)
			{

				// The view disposes itself only when filters are released automatically or there
				// is no filter window; otherwise it stays alive for reuse with the filter.
				this.Dispose(true);
			}
		}

		/// <summary>
		/// Zdarzenie kliknięcia w przycisk Ok
		/// </summary>
		private void uiOk_Click(object sender, EventArgs e)
		{
			onClose();
		}

		/// <summary>
		/// Generate report in to byte array
		/// </summary>
		protected virtual byte[] GenerateReportToByteArray()
		{
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			// The click handler is detached after the base dispose; the new delegate removes the
			// earlier one because delegates compare by target and method.
			base.Dispose(disposing);

			if (_uiOk != null)
			{
				_uiOk.Click -= new EventHandler(uiOk_Click);
			}
		}

		/// <summary>
		/// Ustawia nazwę raportu
		/// </summary>
		internal void setReportName(string name)
		{
			_reportName = name;
		}

		/// <summary>
		/// Pobiera nazwę
		/// </summary>
		public string ReportName
		{
			get { return _reportName; }
		}

		/// <summary>
		/// Identyfikator raportu
		/// </summary>
		public Guid ReportId
		{
			get { return _reportId; }
			set { _reportId = value; }
		}

		/// <summary>
		/// Określa czy raport wymaga użycia filtrów
		/// </summary>
		public bool HasFilterWindow
		{
			get { return _hasFilterWindow; }
			set { _hasFilterWindow = value; }
		}

		/// <summary>
		/// Czy skończyć przetwarzanie na konwerterze PDF
		/// </summary>
		public bool ReturnPdfAfterRenderDocument
		{
			get { return _returnPdfAfterRenderDocument; }
			set { _returnPdfAfterRenderDocument = value; }
		}

		/// <summary>
		/// Czy skończyć przetwarzanie na konwerterze
		/// </summary>
		public bool ReturnValuesAfterRenderDocument { get; internal set; }

		/// <summary>
		/// converts bytes array to string
		/// </summary>
		protected string byteArrayToString(byte[] dBytes)
		{
			// Invalid input, including null, yields an empty string instead of an exception.
			string result = string.Empty;

			try
			{
				UTF8Encoding encoding = new UTF8Encoding();
				result = encoding.GetString(dBytes);
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// Handle if it is necessary return values after render document
		/// </summary>
		protected void HandleIfNecessaryReturnValuesAfterRenderDocument(Guid? viewInstanceID = null)
		{
			// Nothing is generated or raised unless at least one of the two flags is set.
			if (ReturnPdfAfterRenderDocument || ReturnValuesAfterRenderDocument)
			{
				//Generowany jest PDF.
				byte[] pdf = null;
				if (ReturnPdfAfterRenderDocument)
				{
					pdf = GenerateReportToByteArray();
				}

				//Pobranie wartości zwrotnej
				object returnValue = null;
				// The return value is fetched only when a view instance ID is known; with null the
				// event still fires with a null ReturnValue.
				if (ReturnValuesAfterRenderDocument && viewInstanceID != null)
				{
					returnValue = Synchronizer.Instance.GetValue(viewInstanceID);					
				}

				//Wywołanie zdarzenia
				if (ReturnValuesAfterRenderDocumentEvent != null)
				{
					ReturnValuesAfterRenderDocumentEvent(this, new ReturnValuesAfterRenderDocumentEventArgs(pdf, returnValue));
				}
			}
		}

		/// <summary>
		/// Indicates that the report is created solely for the needs of printing
		/// </summary>
		internal virtual bool PrintOnly
		{
			get
			{
				return _printOnly;
			}
			set
			{
				_printOnly = value;
			}
		}

		/// <summary>
		/// Specjalna metoda wymagana do wywołania przez aplikację asynchronicznego drukowania dokumentu
		/// </summary>
		internal virtual void Print()
		{
			// Subclasses that support background printing must override this; the base always
			// throws.
			throw new Exception("Ten typ raportu nie obsługuje drukowania.");
		}

		/// <summary>
		/// Eksportuje raport do pliku z rozszerzeniem PDF
		/// </summary>
		public virtual bool ExportToPdf(string location)
		{
			throw new Exception("Ten typ raportu nie obsługuje eskportu do formatu pdf.");
		}

		/// <summary>
		/// Eksportuje raport do pliku z rozszerzeniem TXT.
		/// </summary>
		public virtual bool ExportToTxt(string location)
		{
			throw new Exception("Ten typ raportu nie obsługuje eskportu do formatu txt.");
		}

		/// <summary>
		/// Wyświetla nformację na temat raportu np. w trakcie błedu
		/// </summary>
		protected void ShowAbout()
		{
			string about = AboutReport();

			DialogResult result = MessageBox.Show(about + Environment.NewLine +
													Environment.NewLine +
													"OK - skopiuj do schowka" + Environment.NewLine +
													"Anuluj - zamknij okno",
													"Informacja o wydruku",
													MessageBoxButtons.OKCancel,
													MessageBoxIcon.Information);
			if (result == DialogResult.OK)
				Clipboard.SetText(about);
		}

		/// <summary>
		/// Zwraca informację na temat raportu. Używane jako informacja dodatkowa w błędach.
		/// </summary>
		protected string AboutReport()
		{
			StringBuilder about = new StringBuilder();
			about.AppendLine("Nazwa: " + ReportName);
			about.AppendLine("ID: " + ReportId.ToString());

			return about.ToString();
		}
        #region Wyjątek
        protected string AddToExceptionInfoAboutReport(string exceptionMessage)
        {
            // The report name and ID are appended so error messages identify which template
            // failed.
            return exceptionMessage + Environment.NewLine + "************************************ \nInformacje o raporcie:" + Environment.NewLine + AboutReport();
        }
        #endregion
        /// <summary>
		/// Określa czy obiekt jest widoczny w interfejsie
		/// </summary>
		public virtual bool IsVisible
		{
			get { return true; }
		}


        /// <summary>
        /// Wywołuje generowanie raportu.
        /// </summary>
        public virtual void Run()
        {

        }
	}

	/// <summary>
	/// Dane przesyłane na zakończenie wywołania formatki raportu w aplikacji
	/// </summary>
	public class ReturnValuesAfterRenderDocumentEventArgs : EventArgs
	{
		/// <summary>
		/// Raport pdf
		/// </summary>
		public byte[] PdfFile { get; private set; }

		/// <summary>
		/// Wartość zwrotna z formatki
		/// </summary>
		public object ReturnValue { get; private set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ReturnValuesAfterRenderDocumentEventArgs(byte[] byteArray, object returnValue)
		{
			this.PdfFile = byteArray;
			this.ReturnValue = returnValue;
		}
	}

}
