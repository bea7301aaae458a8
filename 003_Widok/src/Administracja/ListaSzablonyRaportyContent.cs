/*
 * Hosts the report engine's group and report list in this screen and routes its requests to tabs
 * of the main window: the designer, the group name editor, filter forms, generated reports and
 * published subscriptions. The constructor sets the engine's global application identity from the
 * licence and subscribes to the static share-report event. The Closed handler removes that
 * subscription and closes the list. Rights requests open the report's role and user rights editor.
 */
using System;
using System.Windows.Forms;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Velletec.Utils.ReportTool;
using Velletec.Utils.ReportTool.Model;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Szablony raportów: grupy i raporty narzędzia raportowego. Projektant raportu, nazwa grupy,
	/// formularz filtrów, wygenerowany raport i raporty opublikowane do subskrypcji otwierają się w
	/// zakładkach okna głównego. Raporty publikuje ta aplikacja w imieniu klienta, jednostki
	/// licencji.
	/// </summary>
	public class ListaSzablonyRaportyContent : AbstractContent
	{
		/// <summary>
		/// Fixed identifier given to the report engine configuration as the application id.
		/// </summary>
		private static readonly Guid IdAplikacji = new Guid("5E7C3A4B-2F1D-4B8E-9A6C-0D3F8E1B2C47");
		private readonly ListaSzablonyRaporty _lista;
		private readonly UiReportList _uiLista = new UiReportList();

		public ListaSzablonyRaportyContent(ListaSzablonyRaporty lista)
		{
			_lista = lista;
			Caption = CaptionOnTab = "Szablony raportów";
			// Engine configuration is static state, set again on each construction. The licence's
			// identifier and name serve as the instance.
			ReportEngine.Config.ApplicationId = IdAplikacji;
			ReportEngine.Config.ApplicationInstanceId = Licencja.Instance.ConstID;
			ReportEngine.Config.ApplicationInstanceName = Licencja.Instance.Nazwa;
			// This static event subscription is removed on Closed, so a closed screen is neither
			// kept alive nor called again.
			RightsManager.ShareReportRequest += PokazPrawaRaportu;
			Closed += delegate
			{
				RightsManager.ShareReportRequest -= PokazPrawaRaportu;
				_lista.Close();
			};
			_uiLista.Dock = DockStyle.Fill;
			_uiLista.LayoutStyle = ReportEngine.LayoutStyles.Bestia;
			_uiLista.Editable = true;
			_uiLista.ShowReportDesignerRequest += PokazProjektanta;
			_uiLista.GroupNameChangeRequest += PokazNazweGrupy;
			_uiLista.ShowReportFormRequest += delegate(object sender, UiReportFormEventArgs e) { BestiaObjectViewer.PokazFormularz(e.Form); };
			_uiLista.ShowReportRequest += delegate(object sender, CreateReportEventArgs e) { BestiaObjectViewer.PokazRaport(e.Report); };
			_uiLista.ShowSubscribeRequest += delegate(object sender, UiSubscribeEventArgs e)
			{
				AbstractContent content = BestiaObjectViewer.PokazWZakladce(e.Form, "Raporty opublikowane");
				// When the subscription form is disposed, its tab is closed too, unless the tab is
				// already being disposed, which avoids closing it twice.
				e.Form.Disposed += delegate { if (!content.Disposing) content.Close(); };
			};
			Controls.Add(_uiLista);
			_uiLista.InitializeReportList();
		}

		private void PokazProjektanta(object sender, ReportEventArgs e)
		{
			UiReportDesigner projektant = new UiReportDesigner(e.Report);
			// A report with an empty name is shown under the tab title for a new report.
			AbstractContent content = BestiaObjectViewer.PokazWZakladce(projektant, e.Report.ReportName.Length > 0 ? e.Report.ReportName : "Nowy raport");
			// Closing the designer closes its tab as well.
			projektant.Close += delegate { content.Close(); };
		}

		/// <summary>
		/// "Uprawnienia..." raportu: prawa ról i użytkowników do tego raportu.
		/// </summary>
		private void PokazPrawaRaportu(object sender, ShareReportRequestEventArgs e)
		{
			// Opens the rights editor for the report's id and name within the report ACL domain.
			BestiaObjectViewer.DisplayObject(new PrawaElementu(DBWrapper.ACL.Raporty_Raport.Domain, e.ReportId, e.ReportName, 14), this);
		}

		/// <summary>
		/// Nazwa nowej albo zmienianej grupy: Zapisz zapisuje grupę (Group.Save), Anuluj ją porzuca.
		/// </summary>
		private void PokazNazweGrupy(object sender, GroupNameEventArgs e)
		{
			Group grupa = e.Group;
			Panel panel = new Panel();
			Label etykieta = new Label { Text = "Nazwa grupy:", AutoSize = true, Left = 10, Top = 14 };
			TextBox nazwa = new TextBox { Name = "nazwa", Text = grupa.Name, Left = 100, Top = 10, Width = 300 };
			Button zapisz = new Button { Name = "zapisz", Text = "Zapisz", Left = 244, Top = 40 };
			Button anuluj = new Button { Name = "anuluj", Text = "Anuluj", Left = 325, Top = 40 };
			panel.Controls.AddRange(new Control[] { etykieta, nazwa, zapisz, anuluj });
			AbstractContent content = BestiaObjectViewer.PokazWZakladce(panel, "Grupa raportów");
			// The tab closes only when the group raises Close. The buttons themselves just call
			// Save or Cancel.
			grupa.Close += delegate { content.Close(); };
			zapisz.Click += delegate
			{
				// Surrounding whitespace is trimmed before saving. An empty name is passed on as
				// it is.
				grupa.Name = nazwa.Text.Trim();
				grupa.Save();
			};
			anuluj.Click += delegate { grupa.Cancel(); };
		}
	}
}
