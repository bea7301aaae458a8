/*
 * Builds the document-list screen on top of BestiaListContentUI: a grid of documents from a
 * ListaDokumentow model, a collapsible signatures grid, and menus for creating, opening, printing,
 * exporting, importing and sending documents. The constructors run the designer setup and then
 * inicjalizuj, which configures columns and commands from the model's flags. It also fills the
 * menus with commands whose keys pack data as comma-separated parts. A single CommandClick handler
 * splits each clicked key on commas, dispatches on the first part, and reads IDs and report GUIDs
 * from the later parts and from TagString. When the model raises EdytowalneZalacznikiChanged,
 * every attachment and report command is hidden, and only those matching the editable attachments
 * of the selected document are shown again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Model.Uchwaly;
using Model.Common;
using Velletec.Library.DbWrapper;
using DBWrapper;
using Velletec.Library.Grid;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Uchwaly
{
	public class ListaDokumentowContent : BestiaListContentUI
	{
		/// <summary>
		/// Hides the base _lista with a typed view of the same storage: reads cast base._lista to
		/// ListaDokumentow and writes go straight to base._lista, so there is only one list
		/// reference.
		/// </summary>
		private new ListaDokumentow _lista { get { return (ListaDokumentow)base._lista; } set { base._lista = value; } }
		private Widok.Common.BestiaUIButton	   uiZalacznikiBtn;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl	explorerBarContainerControl;
		private Widok.Common.BestiaExplorerBar	  explorerBar;
		private Widok.Common.BestiaUIButton _uiSend;
		private Widok.Common.BestiaUIButton _uiPrintButton;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania2;
		private Janus.Windows.UI.CommandBars.UIContextMenu _uiKategorieMenu;
		private Janus.Windows.UI.CommandBars.UIContextMenu _uiZalacznikiMenu;
		private System.Windows.Forms.Button button1;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksport;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksport1;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksportZaznaczonych;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksportZaznaczonych1;
		private Janus.Windows.UI.CommandBars.UICommand _uiImport;
		private Janus.Windows.UI.CommandBars.UICommand _uiImport1;
		private System.Windows.Forms.TabControl tabControl1;
		private Janus.Windows.UI.CommandBars.UICommand _uiImportRoku;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksportRoku;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksportRoku1;
		private Janus.Windows.UI.CommandBars.UICommand _uiImportRoku1;
		private Janus.Windows.UI.CommandBars.UICommand _uiEksportZaznaczonych2;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		/// <summary>
		/// Protected, unlike the other controls here; it is filled by
		/// WyswietlPodpisyWybranegoWiersza and gets its column buttons wired in inicjalizuj.
		/// </summary>
		protected Grid uiPodpisyGrid;
		private Janus.Windows.UI.CommandBars.UICommand _uiImportInnaPlanistyczna;
		private Janus.Windows.UI.CommandBars.UICommand _uiImportInnaPlanistyczna1;
		/// <summary>
		/// Required designer variable.
		/// </summary>		
		private System.ComponentModel.IContainer components;

		#region Metody

		/// <summary>
		/// Runs once per instance, from the constructors after InitializeComponent, because every
		/// command it looks up by key must already be registered in uiCommandManager. It adjusts
		/// grid layout and command state from the model's flags, builds the new-document, open and
		/// print menus from dictionary rows, and subscribes to model events.
		/// </summary>
		private void inicjalizuj()
		{
			// Raise and lower lists replace the designer grouping with two descending groups:
			// first by pl_Rok, then by Typ inside each year.
			if (_lista.RodzajListy == RodzajListy.Podwyzszenie
				|| _lista.RodzajListy == RodzajListy.Obnizenie)
			{
				uiGrid.RootTable.Groups.Clear();
				Janus.Windows.GridEX.GridEXGroup gridGroup = new Janus.Windows.GridEX.GridEXGroup(uiGrid.RootTable.Columns["pl_Rok"], Janus.Windows.GridEX.SortOrder.Descending);
				uiGrid.RootTable.Groups.Add(gridGroup);
				Janus.Windows.GridEX.GridEXGroup gridGroup1 = new Janus.Windows.GridEX.GridEXGroup(uiGrid.RootTable.Columns["Typ"], Janus.Windows.GridEX.SortOrder.Descending);
				uiGrid.RootTable.Groups.Add(gridGroup1);
			}
			uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Icon = Resources.IconManager.GetIcon("przygotuj_do_wyslania.ico");
			uiCommandManager.Commands["_uiEksport"].Icon = Resources.IconManager.GetIcon("export.ico");
			uiCommandManager.Commands["_uiImport"].Icon = Resources.IconManager.GetIcon("import.ico");
			uiCommandManager.Commands["_uiEksportRoku"].Icon = Resources.IconManager.GetIcon("export.ico");
			uiCommandManager.Commands["_uiImportRoku"].Icon = Resources.IconManager.GetIcon("import.ico");


			// Both export commands share the same enabled state; when export is off, each also
			// gets a tooltip so the user sees why it is greyed out.
			if (_lista.MozliwoscEksportu)
			{
				uiCommandManager.Commands["_uiEksport"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
				uiCommandManager.Commands["_uiEksportZaznaczonych"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
			else
			{
				uiCommandManager.Commands["_uiEksport"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
				uiCommandManager.Commands["_uiEksport"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
				uiCommandManager.Commands["_uiEksportZaznaczonych"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
				uiCommandManager.Commands["_uiEksportZaznaczonych"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
			}
			// The command is hidden and then removed from the manager, so any later lookup of
			// "_uiImportInnaPlanistyczna" by key on this instance will not find it.
			if (!_lista.MozliwoscImportuInnaPlanistyczna)
			{
				uiCommandManager.Commands["_uiImportInnaPlanistyczna"].Visible = Janus.Windows.UI.InheritableBoolean.False;
				uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiImportInnaPlanistyczna"]);
			}
			// Import needs both the tree-level possibility and the user's right. If both are
			// missing, the second tooltip assignment overwrites the first, so the user sees the
			// tree-level message, not the permissions one.
			if (_lista.MozliwoscImportu && _lista.PrawoImportu)
			{
				uiCommandManager.Commands["_uiImport"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
			}
			else
			{
				uiCommandManager.Commands["_uiImport"].Enabled = Janus.Windows.UI.InheritableBoolean.False;

				if (!_lista.PrawoImportu)
				{
					uiCommandManager.Commands["_uiImport"].ToolTipText = "Brak uprawnień do wykonania czynności";
				}
				if (!_lista.MozliwoscImportu)
				{
					uiCommandManager.Commands["_uiImport"].ToolTipText = "Brak możliwośći importu z tego poziomu drzewka";
				}

			}


			// Year export is enabled only when the list was opened with a "rok" parameter, because
			// the "_uiEksportRoku" case casts parameters["rok"].Value to int.
			uiCommandManager.Commands["_uiEksportRoku"].IsVisible = SubSystemFactory.Concrete.EksportUkladuKonfiguracjiDostepny();
			uiCommandManager.Commands["_uiEksportRoku"].IsEnabled = _lista.parameters.Contains("rok");

			uiCommandManager.Commands["_uiImportRoku"].IsVisible = SubSystemFactory.Concrete.ImportUkladuKonfiguracjiDostepny();

			// The branch is chosen by the concrete factory's ToString() text; for the named
			// factory type the send command and the supervision and sending-date columns are all
			// hidden instead.
			if (SubSystemFactory.Concrete.ToString() != "Model.Common.JoFactory")
			{

				// Applies the send permission to the prepare-to-send command through ustawPrawo
				// before deciding whether to remove it.
				ustawPrawo(_lista.PrawoWysylanie, null, uiCommandManager.Commands["_uiPrzygotujDoWyslania"]);
				// The command is removed outright unless the sending helper allows planning
				// documents and a year is selected. Otherwise it gets one child per creator, keyed
				// "_uiPrzygotujDoWyslania,<creator ToString>", so CommandClick can pass the second
				// key part to WykonajKreatorPrzygotujDoWyslania.
				if (!SubSystemFactory.Concrete.MakeWysylkaHelper().MozeWysylacDokumentyPlanistyczne || !_lista.parameters.Contains("rok"))
				{
					uiCommandManager.Commands.Remove(uiCommandManager.Commands["_uiPrzygotujDoWyslania"]);
				}
				else
				{
					foreach (AbstractKreator ak in _lista.KreatoryPrzygotujDoWyslania)
					{
						uiCommandManager.Commands["_uiPrzygotujDoWyslania"].Commands.Add(new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania," + ak.ToString(), ak.PodajNazwe()));
					}
				}
				// Each sending-date column is hidden separately, according to its own factory
				// flag.
				if (!SubSystemFactory.Concrete.CzyWidocznaKolumnaDataWyslaniaJST())
				{
					uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaJST"]);
				}
				if (!SubSystemFactory.Concrete.CzyWidocznaKolumnaDataWyslaniaRIO())
				{
					uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaRIO"]);
				}
			}
			else
			{
				uiCommandManager.Commands["_uiPrzygotujDoWyslania"].IsVisible = false;
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["WynikNadzoru"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_NumerRozstrzygniecia"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataRozstrzygniecia"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWplywu"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataTerminNadzoru"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaJST"]);
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns["pl_DataWyslaniaRIO"]);
			}

			// The collegium resolution-number column is hidden whenever the model reports it as
			// unavailable, whichever factory branch ran above.
			if (!_lista.CzyDostepnyNrUchwalyKolegium)
			{
				uiGrid.InvisibleColumns.Add(uiGrid.RootTable.Columns[NameFactory.uch_Plan.NumerUchwalyKolegium]);
			}


			//menu tworzenia nowego dokumentu
			try
			{
				if (_lista.SloTypyNowychDokumentow != null)
				{
					foreach (DataRowView slw in _lista.SloTypyNowychDokumentow)
					{
						string czyCzastkowe = string.Empty;
						// The third key part carries the dictionary code only when "Zaznacz" is
						// non-null and true; otherwise it is empty. For ID X with Zaznacz true and
						// code K, the key is "_uiNowy,X,K,<guid>", and CommandClick passes X and K
						// to Dodaj.
						if (slw["Zaznacz"] != System.DBNull.Value && (bool)slw["Zaznacz"])
						{
							czyCzastkowe = (string)slw[NameFactory.ad_Slownik.Kod];
						}
						// The fresh Guid as the last key part keeps each key distinct, even for
						// two rows with the same ID and code.
						Janus.Windows.UI.CommandBars.UICommand cmd = new Janus.Windows.UI.CommandBars.UICommand("_uiNowy," + slw[NameFactory.ad_Slownik.ID].ToString() + "," + czyCzastkowe + "," + System.Guid.NewGuid().ToString(), slw[NameFactory.ad_Slownik.Nazwa].ToString());
						// The same command object is placed under the "_uiNowy" menu and in the
						// category context menu opened by the Add button, so both share its state.
						uiCommandManager.Commands["_uiNowy"].Commands.Add(cmd);
						_uiKategorieMenu.Commands.Add(cmd);
					}

				}
				else//jeżeli ta wartość jest nullem to użytkownik musi wybrac rok budzetowy w drzewku
				{
					this.uiDodajButton.Enabled = false;
					uiDodajButton.ToolTipText = "Aby stworzyć nowy dokument należy wybrać w drzewku rok budżetowy";
					uiCommandManager.Commands["_uiNowy"].ToolTipText = "Aby stworzyć nowy dokument należy wybrać w drzewku rok budżetowy";
					uiCommandManager.Commands["_uiNowy"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
				}
			}
			catch (Exception ex)
			{
				System.Console.Write(ex);
			}



			//popmenu z raportami
			try
			{
				// Every command in the manager, including ones added later, is handled by this
				// single CommandClick method.
				uiCommandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.CommandClick);
				// Adds the document-properties item under "_uiOtworz" only if that key is not
				// already there.
				if (!uiCommandManager.Commands["_uiOtworz"].Commands.Contains("_uiOtworz1"))
				{
					uiCommandManager.Commands["_uiOtworz"].Commands.Add(new Janus.Windows.UI.CommandBars.UICommand("_uiOtworz1", "Właściwości dokumentu"));
				}

				//iteracja po wszystkich załącznikach. Dodajemy wpis w drzewku i popupie po kliknięciu prawym i cośtam jednocześnie raportowarka
				foreach (DataRowView drv in _lista.Zalaczniki)
				{

					// One hidden command per attachment, keyed "_uiEdytujZalacznik,<attachment
					// ID>", is shared by the open menu and the attachments context menu.
					// EdytowalneZalacznikiChanged makes it visible only for the editable
					// attachments of the selected document.
					Janus.Windows.UI.CommandBars.UICommand cmdzal = new Janus.Windows.UI.CommandBars.UICommand("_uiEdytujZalacznik," + drv[NameFactory.ad_Slownik.ID].ToString(), drv[NameFactory.ad_Slownik.Nazwa].ToString());
					cmdzal.Visible = Janus.Windows.UI.InheritableBoolean.False;
					uiCommandManager.Commands["_uiOtworz"].Commands.Add(cmdzal);
					_uiZalacznikiMenu.Commands.Add(cmdzal);

					// Year-level report lists are built only when a year is selected. The year
					// value N becomes 1 January of N, which is the date passed to
					// AvailableReports.
					if (_lista.parameters.Contains("rok"))
					{
						DateTime rok = new DateTime((int)_lista.parameters["rok"].Value, 1, 1);
						//wszystkie z wyłączeniem stanu budżetu
						DataView rviewzal = BestiaObjectViewer.AvailableReports(Zalacznik.PodajNazweKlasy((Guid)drv[NameFactory.ad_Slownik.ID]), rok);

						UtworzListeRaportowZalacznika(rviewzal, drv, uiCommandManager.Commands["_uiDrukuj"], "_uiPodgladZalacznika");
					}

				}

				// A separator keeps the per-attachment report entries apart from the budget-state
				// and plan-comparison entries added below.
				uiCommandManager.Commands["_uiDrukuj"].Commands.AddSeparator();

				{
					// Parent of the per-attachment budget-state reports; CommandClick has no case
					// for this key itself, only for its "_uiPodgladZalacznikaStanBudzetu"
					// children.
					Janus.Windows.UI.CommandBars.UICommand cmd = new Janus.Windows.UI.CommandBars.UICommand("_uiPodgladStanuBudzetu", "Stan budżetu");
					uiCommandManager.Commands["_uiDrukuj"].Commands.Add(cmd);

					if (_lista.CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym)
					{
						Janus.Windows.UI.CommandBars.UICommand cmdpz = new Janus.Windows.UI.CommandBars.UICommand("_uiPorownanieZPlanem", "Porównanie budżetu z planami finansowymi");
						uiCommandManager.Commands["_uiDrukuj"].Commands.Add(cmdpz);
					}

					Janus.Windows.UI.CommandBars.UICommand root = new Janus.Windows.UI.CommandBars.UICommand("");

					//tu to samo dla stanu budzetu 
					foreach (DataRowView drv in _lista.Zalaczniki)
					{
						if (_lista.parameters.Contains("rok"))
						{

							DateTime rok = new DateTime((int)_lista.parameters["rok"].Value, 1, 1);
							// Same attachment class and year as above, but filtered by
							// "StanBudzetu", so this submenu lists only budget-state reports.
							DataView rviewzalsb = BestiaObjectViewer.AvailableReports(Zalacznik.PodajNazweKlasy((Guid)drv[NameFactory.ad_Slownik.ID]), rok, null, "StanBudzetu");
							UtworzListeRaportowZalacznika(rviewzalsb, drv, uiCommandManager.Commands["_uiPodgladStanuBudzetu"], "_uiPodgladZalacznikaStanBudzetu");

							if (_lista.CzyDostepnaFunkcjonalnoscPorownaniaZPlanemFinansowym)
							{
								rok = new DateTime((int)_lista.parameters["rok"].Value, 1, 1);
								// The comparison reports are filtered by "PorownanieZPlanem", and
								// their commands reuse that key prefix, so clicks route to the
								// comparison case.
								rviewzalsb = BestiaObjectViewer.AvailableReports(Zalacznik.PodajNazweKlasy((Guid)drv[NameFactory.ad_Slownik.ID]), rok, null, "PorownanieZPlanem");
								UtworzListeRaportowZalacznika(rviewzalsb, drv, uiCommandManager.Commands["_uiPorownanieZPlanem"], "_uiPorownanieZPlanem");
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				System.Console.Write(ex);
			}



			// Multiple selection is required by the "selected" variants of export, consistency
			// check and signature state, which read uiGrid.SelectedDataRows.
			uiGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;

			// The handler is also called once here so that the first display already hides the
			// attachment commands that do not apply.
			_lista.EdytowalneZalacznikiChanged += new EventHandler(ListaDokumentowContent_EdytowalneZalacznikiChanged);
			ListaDokumentowContent_EdytowalneZalacznikiChanged(this, EventArgs.Empty);

			// For the district unit type from the licence, the income, expense and balancing-sum
			// columns are hidden.
			if (Model.Common.Licencja.Instance.TypJednostki == Model.Common.Licencja.TypJednostkiEnum.JednostkaSamorzadowa_Powiat)
			{
				uiGrid.RootTable.Columns[NameFactory.uch_Plan.Rozchod].Visible = false;
				uiGrid.RootTable.Columns[NameFactory.uch_Plan.Przychod].Visible = false;
				uiGrid.RootTable.Columns["sumaBilansujaca"].Visible = false;
			}
			_uiZalacznikiMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;



			//Podpisy
			explorerBar.GroupHide("podpis");
			// Column buttons in the signatures grid open verification details; the next call turns
			// the StatusWeryfikacji columns into read-only button columns.
			uiPodpisyGrid.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(ListaDokumentowContent_PodpisyGrid_ColumnButtonClick);
			_ustawWlasciwosciKolumnySzcegolowWeryfikacji(uiPodpisyGrid);

			//wybor roli osoby podpisujacej
			_lista.WyborRoli += new ListaDokumentow.WyborRoliEventHandler(ListaDokumentowContent_WyborRoli);

			//trzy pytania przed podpisem
			_lista.SprawdzenieDokumentowDoPodpisania += new ListaDokumentow.SprawdzenieDokumentowDoPodpisaniaEventHandler(ListaDokumentowContent_SprawdzenieDokumentowDoPodpisania);
            PrzypiszKlawiszF1(this);

		}

		/// <summary>
		/// Shows the role picker modally for the certificate subject and returns the choice through
		/// e.SelectedRole, which is set only after the dialog closes.
		/// </summary>
		void ListaDokumentowContent_WyborRoli(object sender, ListaDokumentow.WyborRoliEventArgs e)
		{
			Widok.Common.SignerRolesForm roleForm = new Widok.Common.SignerRolesForm(e.Roles,e.CertSubject);
			roleForm.ShowDialog();
            e.SelectedRole = roleForm.SelectedRole;
		}

		/// <summary>
		/// Opens the pre-signing check non-modally, with the documents from the event and an empty
		/// report list; this handler leaves nothing in the event args.
		/// </summary>
		void ListaDokumentowContent_SprawdzenieDokumentowDoPodpisania(object sender, ListaDokumentow.SprawdzenieDokumentowDoPodpisaniaEventArgs e)
		{
			Widok.Common.CheckBeforeSignForm checkForm = new Widok.Common.CheckBeforeSignForm(_lista, new List<Model.Sprawozdania.Sprawozdanie>(), e.Dokumenty, null);
			checkForm.Show();
		}

		/// <summary>
		/// Adds a print command under "_uiDrukuj" for each report available for the selected
		/// document's class, entry date and tag. It does nothing when no document is selected or
		/// when the document is in the WPF simulation category.
		/// </summary>
		private void UtworzListeRaportowDokumentu()
		{
			//usunięte raporty planistyczne ponieważ sa generowane raportowarką. Przebudowuje się po utworzeniu danego dokumentu 
			Dokument doc = (Dokument)_lista.Wybrany;
			if (doc == null)
			{
				return;
			}
			if (doc.CzyNadkategoriaSymulacjaWPF)
			{
				return;
			}

			DataView dTable = BestiaObjectViewer.AvailableReports(doc.ToString(), doc.DataWejscia, doc.Tag);
			if (dTable.Count > 0)
			{
				foreach (DataRowView drv in dTable)
				{
					Janus.Windows.UI.CommandBars.UICommand cmddruk = new Janus.Windows.UI.CommandBars.UICommand("_uiPodgladDokumentu," + drv["ReportName"].ToString(), drv["ReportName"].ToString());
					// When a command with this key already exists, the document ID is appended, so
					// a rebuild for another document still gets a key the manager accepts. Because
					// the report name stays in the second comma part, the "pdf" test in
					// CommandClick still works.
					if (uiCommandManager.Commands.Contains(cmddruk.Key))
						cmddruk.Key += doc.ID.ToString();
					cmddruk.TagString = drv["ReportGuid"].ToString();
					uiCommandManager.Commands["_uiDrukuj"].Commands.Add(cmddruk);
				}
			}
		}

		/// <summary>
		/// Builds one hidden parent command "cmdopis,&lt;attachment ID&gt;" under cmdroot, with a
		/// child per report in dv; it adds nothing when dv is empty. Children keep the same first
		/// two key parts plus a Guid, so CommandClick routes them to the same case and the same
		/// attachment.
		/// </summary>
		private void UtworzListeRaportowZalacznika(DataView dv, DataRowView drvzalacznik, Janus.Windows.UI.CommandBars.UICommand cmdroot, string cmdopis)
		{

			if (dv.Count > 0)
			{
				Janus.Windows.UI.CommandBars.UICommand cmddruk = new Janus.Windows.UI.CommandBars.UICommand(cmdopis + "," + drvzalacznik[NameFactory.ad_Slownik.ID].ToString(), drvzalacznik[NameFactory.ad_Slownik.Nazwa].ToString());

				// With exactly one report, the parent itself carries that report's GUID in
				// TagString, so clicking the parent opens it directly.
				if (dv.Count == 1)
				{
					string tagdocreport = dv[0]["ReportGuid"].ToString();
					cmddruk.TagString = tagdocreport;
					cmddruk.Description = tagdocreport;
				}
				cmdroot.Commands.Add(cmddruk);
				cmddruk.Visible = Janus.Windows.UI.InheritableBoolean.False;
				if (dv.Count >= 1)
				{
					foreach (DataRowView drv in dv)
					{
						string reportName = drv["ReportName"].ToString();
						string reportValue = drv["ReportGuid"].ToString();
						// A report name of the form "A|TypDokumentu" is split. The menu shows "A",
						// and TagString becomes "<ReportGuid>,TypDokumentu"; CommandClick checks
						// that suffix to call DisplayReport with the GUID part. Names without '|'
						// keep the full name and the bare GUID.
						if (drv["ReportName"].ToString().Split('|').Length > 1)
							reportName = drv["ReportName"].ToString().Split('|')[0];

						if (drv["ReportName"].ToString().Split('|').Length > 1)
							reportValue = drv["ReportGuid"].ToString() + "," + drv["ReportName"].ToString().Split('|')[1];

						Janus.Windows.UI.CommandBars.UICommand cmddrukRaport = new Janus.Windows.UI.CommandBars.UICommand(cmdopis + "," + drvzalacznik[NameFactory.ad_Slownik.ID].ToString() + "," + Guid.NewGuid().ToString(), reportName);
						cmddrukRaport.TagString = reportValue;
						cmddruk.Commands.Add(cmddrukRaport);
					}
				}
			}
		}


		/// <summary>
		/// Left empty: new documents are created through the "_uiNowy,..." commands in
		/// CommandClick, not through this method.
		/// </summary>
		protected override void Dodaj()
		{
		}

		/// <summary>
		/// The Add button only opens the category menu at the button's position; the chosen entry
		/// then reaches CommandClick as a "_uiNowy" key.
		/// </summary>
		public override void DodajButton_Click(object sender, System.EventArgs e)
		{
			_uiKategorieMenu.Show(this, new Point(uiDodajButton.Left, uiDodajButton.Top));
		}
		#endregion

		#region Konstruktory
		
		/// <summary>
		/// _lista is assigned after inicjalizuj here, so inicjalizuj reads the list through
		/// base._lista as stored by the base constructor.
		/// </summary>
		public ListaDokumentowContent(ListaDokumentow lista, AbstractContent parent):base(lista,parent)
		{
			InitializeComponent();
			inicjalizuj();
			_lista = lista;
		}
		
		/// <summary>
		/// Assigns _lista before the designer setup and inicjalizuj, both of which then see the
		/// typed list.
		/// </summary>
		public ListaDokumentowContent(ListaDokumentow lista):base(lista)
		{
			_lista = lista;
			InitializeComponent();
			inicjalizuj();
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support. 
		/// </summary> 
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaDokumentowContent));
			Janus.Windows.GridEX.GridEXLayout uiGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiPodpisyGrid = new Velletec.Library.Grid.Grid();
			this.uiZalacznikiBtn = new Widok.Common.BestiaUIButton();
			this.explorerBar = new Widok.Common.BestiaExplorerBar();
			this._uiSend = new Widok.Common.BestiaUIButton();
			this._uiPrintButton = new Widok.Common.BestiaUIButton();
			this._uiPrzygotujDoWyslania = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiPrzygotujDoWyslania1 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiPrzygotujDoWyslania2 = new Janus.Windows.UI.CommandBars.UICommand("_uiPrzygotujDoWyslania");
			this._uiKategorieMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this._uiZalacznikiMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.button1 = new System.Windows.Forms.Button();
			this._uiEksport = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
			this._uiEksport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksport");
			this._uiEksportZaznaczonych1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportZaznaczonych");
			this._uiImport = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
			this._uiImport1 = new Janus.Windows.UI.CommandBars.UICommand("_uiImport");
			this._uiImportRoku = new Janus.Windows.UI.CommandBars.UICommand("_uiImportRoku");
			this._uiEksportRoku = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportRoku");
			this._uiEksportRoku1 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportRoku");
			this._uiImportRoku1 = new Janus.Windows.UI.CommandBars.UICommand("_uiImportRoku");
			this._uiEksportZaznaczonych2 = new Janus.Windows.UI.CommandBars.UICommand("_uiEksportZaznaczonych");
			this._uiImportInnaPlanistyczna = new Janus.Windows.UI.CommandBars.UICommand("_uiImportInnaPlanistyczna");
			this._uiImportInnaPlanistyczna1 = new Janus.Windows.UI.CommandBars.UICommand("_uiImportInnaPlanistyczna");
			((System.ComponentModel.ISupportInitialize)(this.uiGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).BeginInit();
			this.explorerBarContainerControl.SuspendLayout();
			this.explorerBarContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiKategorieMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// uiUsunButton
			// 
			this.uiUsunButton.Location = new System.Drawing.Point(188, 663);
			this.uiUsunButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiUsunButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiUsunButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiUsunButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiUsunButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiUsunButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// uiEdytujButton
			// 
			this.uiEdytujButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Split;
			this.uiEdytujButton.DropDownContextMenu = this._uiZalacznikiMenu;
			this.uiEdytujButton.Location = new System.Drawing.Point(96, 663);
			this.uiEdytujButton.Size = new System.Drawing.Size(84, 23);
			this.uiEdytujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiEdytujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiEdytujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiEdytujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiEdytujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiEdytujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiEdytujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiEdytujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiEdytujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// uiDodajButton
			// 
			this.uiDodajButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
			this.uiDodajButton.Location = new System.Drawing.Point(8, 663);
			this.uiDodajButton.StateStyles.DisabledFormatStyle.Alpha = 150;
			this.uiDodajButton.StateStyles.DisabledFormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiDodajButton.StateStyles.DisabledFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiDodajButton.StateStyles.DisabledFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiDodajButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiDodajButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiDodajButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiDodajButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiDodajButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiDodajButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiDodajButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiDodajButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiDodajButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// uiZamknijButton
			// 
			this.uiZamknijButton.Location = new System.Drawing.Point(1017, 663);
			this.uiZamknijButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiZamknijButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiZamknijButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZamknijButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZamknijButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZamknijButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZamknijButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiZamknijButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiZamknijButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// uiGrid
			// 
			this.uiGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.uiGrid.AllowEditBoolean = false;
			this.uiGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.uiGrid.BuiltInTextsData = resources.GetString("uiGrid.BuiltInTextsData");
			uiGrid_DesignTimeLayout.LayoutString = resources.GetString("uiGrid_DesignTimeLayout.LayoutString");
			this.uiGrid.DesignTimeLayout = uiGrid_DesignTimeLayout;
			this.uiGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.uiGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiGrid.Location = new System.Drawing.Point(0, 0);
			this.uiGrid.Size = new System.Drawing.Size(1094, 511);
			// 
			// _uiZaznaczWszystkieButton
			// 
			this._uiZaznaczWszystkieButton.Location = new System.Drawing.Point(671, 15);
			this._uiZaznaczWszystkieButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this._uiZaznaczWszystkieButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this._uiZaznaczWszystkieButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiZaznaczWszystkieButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiZaznaczWszystkieButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiZaznaczWszystkieButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiZaznaczWszystkieButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiZaznaczWszystkieButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this._uiZaznaczWszystkieButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiZaznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this._uiZaznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this._uiZaznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// _uiOdznaczWszystkieButton
			// 
			this._uiOdznaczWszystkieButton.Location = new System.Drawing.Point(800, 15);
			this._uiOdznaczWszystkieButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this._uiOdznaczWszystkieButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this._uiOdznaczWszystkieButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiOdznaczWszystkieButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiOdznaczWszystkieButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiOdznaczWszystkieButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiOdznaczWszystkieButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiOdznaczWszystkieButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this._uiOdznaczWszystkieButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiOdznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this._uiOdznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this._uiOdznaczWszystkieButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// _uiWybierzBtn
			// 
			this._uiWybierzBtn.Location = new System.Drawing.Point(932, 663);
			this._uiWybierzBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this._uiWybierzBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this._uiWybierzBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiWybierzBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiWybierzBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this._uiWybierzBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this._uiWybierzBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.button1);
			this.uiGroupBox1.Controls.Add(this._uiOdznaczWszystkieButton);
			this.uiGroupBox1.Controls.Add(this._uiZaznaczWszystkieButton);
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 648);
			this.uiGroupBox1.Size = new System.Drawing.Size(1094, 44);
			this.uiGroupBox1.Controls.SetChildIndex(this._uiZaznaczWszystkieButton, 0);
			this.uiGroupBox1.Controls.SetChildIndex(this._uiOdznaczWszystkieButton, 0);
			this.uiGroupBox1.Controls.SetChildIndex(this.button1, 0);
			// 
			// _uiDrukuj
			// 
			this._uiDrukuj.Visible = Janus.Windows.UI.InheritableBoolean.True;
			// 
			// _uiPlik
			// 
			this._uiPlik.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiEksport1,
            this._uiEksportZaznaczonych2,
            this._uiImport1,
            this._uiImportInnaPlanistyczna1,
            this._uiEksportRoku1,
            this._uiImportRoku1,
            this._uiPrzygotujDoWyslania2});
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania1});
			this.uiCommandBar1.Size = new System.Drawing.Size(348, 28);
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this._uiPrzygotujDoWyslania,
            this._uiEksport,
            this._uiEksportZaznaczonych1,
            this._uiImport,
            this._uiImportRoku,
            this._uiEksportRoku,
            this._uiImportInnaPlanistyczna});
			this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this._uiKategorieMenu,
            this._uiZalacznikiMenu});
			// 
			// _uiMenu
			// 
			this._uiMenu.Size = new System.Drawing.Size(1100, 26);
			// 
			// explorerBarContainerControl
			// 
			this.explorerBarContainerControl.Controls.Add(this.uiGrid);
            this.explorerBarContainerControl.Controls.Add(this.tabControl1);
			this.explorerBarContainerControl.Location = new System.Drawing.Point(3, 26);
			this.explorerBarContainerControl.Name = "explorerBarContainerControl";
			this.explorerBarContainerControl.Size = new System.Drawing.Size(1094, 511);
			this.explorerBarContainerControl.TabIndex = 1;
			this.explorerBarContainerControl.Controls.SetChildIndex(this.tabControl1, 0);
			this.explorerBarContainerControl.Controls.SetChildIndex(this.uiGrid, 0);
            //
            //tabControl1
            //
            this.tabControl1.Location = new System.Drawing.Point(756, 164);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(200, 100);
            this.tabControl1.TabIndex = 3;
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.AutoSize = true;
			this.explorerBarContainerControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.explorerBarContainerControl1.Controls.Add(this.uiPodpisyGrid);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(3, 565);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(1094, 82);
			this.explorerBarContainerControl1.TabIndex = 3;
			// 
			// uiPodpisyGrid
			// 
			this.uiPodpisyGrid.AddRecordContextMenuEnable = true;
			this.uiPodpisyGrid.AllowAddNewBoolean = false;
			this.uiPodpisyGrid.AllowDeleteBoolean = false;
			this.uiPodpisyGrid.AllowEditBoolean = true;
			this.uiPodpisyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uiPodpisyGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upu" +
				"ść nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
			this.uiPodpisyGrid.ColumnAutoResize = true;
			this.uiPodpisyGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.uiPodpisyGrid.DataSourceID = null;
			this.uiPodpisyGrid.DefaultLayoutName = "";
			this.uiPodpisyGrid.DeleteRecordContextMenuEnable = false;
			Janus.Windows.GridEX.GridEXLayout uiPodpisyGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			uiPodpisyGrid_DesignTimeLayout.LayoutString = resources.GetString("uiPodpisyGrid_DesignTimeLayout.LayoutString");
			this.uiPodpisyGrid.DesignTimeLayout = uiPodpisyGrid_DesignTimeLayout;
			this.uiPodpisyGrid.EditRecordContextMenuEnable = false;
			this.uiPodpisyGrid.ExcelPath = null;
			this.uiPodpisyGrid.ExportToExcelContextMenuEnabled = true;
			this.uiPodpisyGrid.FindContextMenuEnable = true;
			this.uiPodpisyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiPodpisyGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.uiPodpisyGrid.GroupByBoxVisible = false;
			this.uiPodpisyGrid.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.uiPodpisyGrid.LayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			this.uiPodpisyGrid.Location = new System.Drawing.Point(0, 0);
			this.uiPodpisyGrid.Name = "uiPodpisyGrid";
			this.uiPodpisyGrid.OpenInExcelImmidiatly = false;
			this.uiPodpisyGrid.PLUSSignAlwaysInHierarchical = false;
			this.uiPodpisyGrid.PrimaryKeyColumn = "";
			this.uiPodpisyGrid.PrintPreviewContextMenuEnabled = true;
			this.uiPodpisyGrid.QuickFilterContextMenuEnabled = true;
			this.uiPodpisyGrid.SaveResourcesInLayout = true;
			this.uiPodpisyGrid.SelectedFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.SelectedInactiveFormatStyle.ForeColor = System.Drawing.Color.Empty;
			this.uiPodpisyGrid.ShowColumnsContextMenuEnable = true;
			this.uiPodpisyGrid.Size = new System.Drawing.Size(1091, 79);
			this.uiPodpisyGrid.TabIndex = 25;
			this.uiPodpisyGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// uiZalacznikiBtn
			// 
			this.uiZalacznikiBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.uiZalacznikiBtn.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this.uiZalacznikiBtn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
			this.uiZalacznikiBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uiZalacznikiBtn.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
			this.uiZalacznikiBtn.Location = new System.Drawing.Point(274, 663);
			this.uiZalacznikiBtn.Name = "uiZalacznikiBtn";
			this.uiZalacznikiBtn.ShowFocusRectangle = false;
			this.uiZalacznikiBtn.Size = new System.Drawing.Size(97, 23);
			this.uiZalacznikiBtn.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this.uiZalacznikiBtn.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this.uiZalacznikiBtn.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZalacznikiBtn.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this.uiZalacznikiBtn.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this.uiZalacznikiBtn.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this.uiZalacznikiBtn.TabIndex = 10;
			this.uiZalacznikiBtn.Text = "&Załączniki";
			this.uiZalacznikiBtn.UseThemes = false;
			this.uiZalacznikiBtn.Visible = false;
			this.uiZalacznikiBtn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar.Controls.Add(this.explorerBarContainerControl);
			this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
			this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			explorerBarGroup1.Container = true;
			explorerBarGroup1.ContainerControl = this.explorerBarContainerControl;
			explorerBarGroup1.ContainerHeight = 512;
			explorerBarGroup1.Expandable = false;
			explorerBarGroup1.Key = "Group1";
			explorerBarGroup1.Text = "Lista Dokumentów";
			explorerBarGroup2.Container = true;
			explorerBarGroup2.ContainerControl = this.explorerBarContainerControl1;
			explorerBarGroup2.ContainerHeight = 83;
			explorerBarGroup2.Key = "podpis";
			explorerBarGroup2.TagString = "LOCKED";
			explorerBarGroup2.Text = "Podpisy elektroniczne";
			this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2});
			this.explorerBar.GroupSeparation = 3;
			this.explorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsVistaGradient;
			this.explorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.LeftMargin = 0;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.RightMargin = 0;
			this.explorerBar.Size = new System.Drawing.Size(1100, 650);
			this.explorerBar.TabIndex = 12;
			this.explorerBar.Text = "explorerBar1";
			this.explorerBar.TopMargin = 0;
			// 
			// _uiSend
			// 
			this._uiSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiSend.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this._uiSend.Cursor = System.Windows.Forms.Cursors.Hand;
			this._uiSend.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
			this._uiSend.Location = new System.Drawing.Point(484, 663);
			this._uiSend.Name = "_uiSend";
			this._uiSend.ShowFocusRectangle = false;
			this._uiSend.Size = new System.Drawing.Size(75, 23);
			this._uiSend.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this._uiSend.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this._uiSend.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiSend.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiSend.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiSend.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiSend.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiSend.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this._uiSend.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiSend.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this._uiSend.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this._uiSend.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiSend.TabIndex = 0;
			this._uiSend.Text = "Wyślij";
			this._uiSend.UseThemes = false;
			this._uiSend.Visible = false;
			this._uiSend.Click += new System.EventHandler(this._uiSend_Click);
			// 
			// _uiPrintButton
			// 
			this._uiPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._uiPrintButton.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
			this._uiPrintButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
			this._uiPrintButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this._uiPrintButton.FlatBorderColor = System.Drawing.Color.FromArgb(90, 106, 116);
			this._uiPrintButton.Location = new System.Drawing.Point(384, 663);
			this._uiPrintButton.Name = "_uiPrintButton";
			this._uiPrintButton.ShowFocusRectangle = false;
			this._uiPrintButton.Size = new System.Drawing.Size(92, 21);
			this._uiPrintButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(242, 244, 247);
			this._uiPrintButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(225, 232, 236);
			this._uiPrintButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiPrintButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiPrintButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiPrintButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiPrintButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(192, 206, 214);
			this._uiPrintButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(154, 176, 190);
			this._uiPrintButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiPrintButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(217, 227, 234);
			this._uiPrintButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(173, 188, 197);
			this._uiPrintButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.WindowsXP;
			this._uiPrintButton.TabIndex = 13;
			this._uiPrintButton.Text = "&Podgląd";
			this._uiPrintButton.UseThemes = false;
			this._uiPrintButton.Visible = false;
			this._uiPrintButton.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _uiPrzygotujDoWyslania
			// 
			this._uiPrzygotujDoWyslania.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania.Name = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania.Text = "Przygotuj do wysłania";
			// 
			// _uiPrzygotujDoWyslania1
			// 
			this._uiPrzygotujDoWyslania1.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania1.Name = "_uiPrzygotujDoWyslania1";
			// 
			// _uiPrzygotujDoWyslania2
			// 
			this._uiPrzygotujDoWyslania2.Key = "_uiPrzygotujDoWyslania";
			this._uiPrzygotujDoWyslania2.Name = "_uiPrzygotujDoWyslania2";
			// 
			// _uiKategorieMenu
			// 
			this._uiKategorieMenu.CommandManager = this.uiCommandManager;
			this._uiKategorieMenu.Key = "_uiKategorieMenu";
			// 
			// _uiZalacznikiMenu
			// 
			this._uiZalacznikiMenu.CommandManager = this.uiCommandManager;
			this._uiZalacznikiMenu.Key = "_uiZalacznikiMenu";
			this._uiZalacznikiMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.False;
			this._uiZalacznikiMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Location = new System.Drawing.Point(562, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(92, 24);
			this.button1.TabIndex = 0;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// _uiEksport
			// 
			this._uiEksport.Key = "_uiEksport";
			this._uiEksport.Name = "_uiEksport";
			this._uiEksport.Text = "Eksportuj dokument do pliku XML";
			// 
			// _uiEksport1
			// 
			this._uiEksport1.Key = "_uiEksport";
			this._uiEksport1.Name = "_uiEksport1";
			// 
			// _uiEksportZaznaczonych1
			// 
			this._uiEksportZaznaczonych1.Key = "_uiEksportZaznaczonych";
			this._uiEksportZaznaczonych1.Name = "_uiEksportZaznaczonych1";
			this._uiEksportZaznaczonych1.Text = "Eksportuj zaznaczone dokumenty do pliku XML";
			// 
			// _uiImport
			// 
			this._uiImport.Key = "_uiImport";
			this._uiImport.Name = "_uiImport";
			this._uiImport.Text = "Importuj dokument z pliku XML";
			// 
			// _uiImport1
			// 
			this._uiImport1.Key = "_uiImport";
			this._uiImport1.Name = "_uiImport1";
			// 
			// _uiImportRoku
			// 
			this._uiImportRoku.Key = "_uiImportRoku";
			this._uiImportRoku.Name = "_uiImportRoku";
			this._uiImportRoku.Text = "Importuj rok z pliku XML";
			// 
			// _uiEksportRoku
			// 
			this._uiEksportRoku.Key = "_uiEksportRoku";
			this._uiEksportRoku.Name = "_uiEksportRoku";
			this._uiEksportRoku.Text = "Eksportuj rok do pliku XML";
			// 
			// _uiEksportRoku1
			// 
			this._uiEksportRoku1.Key = "_uiEksportRoku";
			this._uiEksportRoku1.Name = "_uiEksportRoku1";
			// 
			// _uiImportRoku1
			// 
			this._uiImportRoku1.Key = "_uiImportRoku";
			this._uiImportRoku1.Name = "_uiImportRoku1";
			// 
			// _uiEksportZaznaczonych2
			// 
			this._uiEksportZaznaczonych2.Key = "_uiEksportZaznaczonych";
			this._uiEksportZaznaczonych2.Name = "_uiEksportZaznaczonych2";
			// 
			// _uiImportInnaPlanistyczna
			// 
			this._uiImportInnaPlanistyczna.Key = "_uiImportInnaPlanistyczna";
			this._uiImportInnaPlanistyczna.Name = "_uiImportInnaPlanistyczna";
			this._uiImportInnaPlanistyczna.Text = "Import planu finansowego dla jednostki typu ‘inna (wyłącznie planistyczna)’";
			// 
			// _uiImportInnaPlanistyczna1
			// 
			this._uiImportInnaPlanistyczna1.Key = "_uiImportInnaPlanistyczna";
			this._uiImportInnaPlanistyczna1.Name = "_uiImportInnaPlanistyczna1";
			// 
			// ListaDokumentowContent
			// 
			this.Caption = "Lista dokumentów";
			this.CaptionOnTab = "Lista dokumentów";
			this.Controls.Add(this._uiSend);
			this.Controls.Add(this.uiZalacznikiBtn);
			this.Controls.Add(this._uiPrintButton);
			this.Controls.Add(this.explorerBar);
			this.DetailFormClassName = "";
			this.Name = "ListaDokumentowContent";
			this.Size = new System.Drawing.Size(1100, 700);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this._uiWybierzBtn, 0);
			this.Controls.SetChildIndex(this.explorerBar, 0);
			this.Controls.SetChildIndex(this.uiZamknijButton, 0);
			this.Controls.SetChildIndex(this.uiDodajButton, 0);
			this.Controls.SetChildIndex(this.uiEdytujButton, 0);
			this.Controls.SetChildIndex(this._uiPrintButton, 0);
			this.Controls.SetChildIndex(this.uiZalacznikiBtn, 0);
			this.Controls.SetChildIndex(this.uiUsunButton, 0);
			this.Controls.SetChildIndex(this._uiSend, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiToolBar)).EndInit();
			this.explorerBarContainerControl.ResumeLayout(false);
			this.explorerBarContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPodpisyGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._uiKategorieMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._uiZalacznikiMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#region odmulowanie
		/// <summary>
		/// Opens the selected document for editing unless a lock row exists for it. With a lock,
		/// the login of the locking user is shown instead; with no selection, the user is told that
		/// nothing is selected.
		/// </summary>
		public override void Edytuj()
		{
			if (_lista.SelectedRowGuid != null)
			{
				// Only the first lock row is used to name the user holding the document.
				DataTable dt = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentu(_lista.SelectedRowGuid.Value);
				//if odpowiednio czy ktos inny edutje tom rezultacie blokuje czy nie
				if (dt.Rows.Count > 0)
				{
					Uzytkownik usr = new Uzytkownik(new BlokadaDokumentu((Guid)dt.Rows[0][NameFactory.ad_Blokada.ID]).UzytkownikID);
					string txt = string.Format("Dokument jest obecnie edytowany na innej stacji przez użytkownika o loginie {0}, spróbuj za chwilę lub skontaktuj się z administratorem.", usr.Login);
					_lista.onDomainDialog(txt, DomainDialog.MessageType.Information);
				}
				else
				{
					Widok.Common.BestiaObjectViewer.DisplayObject(((ListaDokumentow)_lista).Edytuj(_lista.SelectedRowGuid.Value, true), this);

				}
			}
			else
			{
				_lista.onDomainDialog("Nie zaznaczono żadnego dokumentu !", DomainDialog.MessageType.Information);
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// The wait cursor is reset only after Wyslij returns.
		/// </summary>
		private void _uiSend_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			_lista.Wyslij(true);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Dispatches on the first comma-separated part of the command key. For example,
		/// "_uiPodgladZalacznika,&lt;ID&gt;,&lt;guid&gt;" goes to the "_uiPodgladZalacznika" case,
		/// which reads the attachment ID from part 1 and the report from TagString. spc starts
		/// empty and is filled only by the budget-state case.
		/// </summary>
		protected void CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			SimpleParameterCollection spc = new SimpleParameterCollection();
			switch (e.Command.Key.Split(',')[0])
			{
				case "_uiPrzygotujDoWyslania":
					Model.Komunikacja.PaczkaKomunikacyjna[] batch;
					// A bare key (one part) sends directly with Wyslij(true); a creator child
					// ("_uiPrzygotujDoWyslania,<creator>") runs that creator instead.
					if (e.Command.Key.Split(',').Length == 1)
					{
						batch = _lista.Wyslij(true);
					}
					else
					{
						batch = _lista.WykonajKreatorPrzygotujDoWyslania(e.Command.Key.Split(',')[1]);
					}
					if (batch != null)
					{
						// A single package is opened for review when the helper allows
						// preparation; otherwise, or with several packages, only a success message
						// is shown. A null batch shows nothing.
						if (SubSystemFactory.Concrete.MakeWysylkaHelper().DostepnePrzygotowanieDoWyslaniaDokumentow && batch.Length == 1)
						{
							Widok.Common.BestiaObjectViewer.DisplayObject(batch[0], this);
						}
						else
						{
							this.DomainDialogE(this, new DomainDialogEventArgs("Dokumenty zostały umieszczone w skrzynce roboczej.", DomainDialog.MessageType.Success));
						}
					}
					break;
				//jezeli nie wyswlitl stan budżetu dla załącznika edytowalnego
				case "_uiPodgladZalacznikaStanBudzetu":
					// Empty TagString means the clicked parent has several reports, so only its
					// children act.
					if (e.Command.TagString != string.Empty)
					{
						//data stanu budżetu musi być pobrana z odpowiedniego dokumentu
						DateTime czasStanuBudzetu = DateTime.Now;
						DataStanBudzetuForm df = new DataStanBudzetuForm(czasStanuBudzetu);
						// The budget-state date is taken from the dialog, defaulting to now. The
						// last document setting the attachment's state on that date supplies the
						// "ID" report parameter.
						if (df.ShowDialog() == DialogResult.OK)
						{
							czasStanuBudzetu = df.DataSprawozdaniaZForm;

							Object idostatniegostanu = _lista.podajIDOstatniegoDokumentu(new Guid(e.Command.Key.Split(',')[1]), czasStanuBudzetu);

							if (idostatniegostanu == null)
							{
								string txt = "Brak dokumentu ustalającego stan tego załącznika dla wybranej daty stanu budżetu.";
								_lista.onDomainDialog(txt, DomainDialog.MessageType.Information);
								// This break leaves the whole switch, so the attachment is not
								// loaded when no document exists for the date.
								break;
							}

							spc.Add(new SimpleParameter("ID", (Guid)idostatniegostanu));

							Model.Uchwaly.Zalacznik zal1 = _lista.podajZalacznik(new Guid(e.Command.Key.Split(',')[1]));
							// The report is shown only if the attachment's pre-print check passes;
							// the attachment is closed after the check either way.
							if (zal1.SprawdzenieBledowPrzedPodglademWydruku())
							{
								//czy wydruk wiazanego raportu
								if (e.Command.TagString.Split(',').Length > 1)
								{
									// A two-part tag is shown only when its suffix is
									// "TypDokumentu"; any other suffix shows nothing.
									if (e.Command.TagString.Split(',')[1] == "TypDokumentu")
										BestiaObjectViewer.DisplayReport(this, new Guid(e.Command.TagString.Split(',')[0]), spc);
								}
								else
									BestiaObjectViewer.DisplayReport(this, new Guid(e.Command.TagString), spc);
							}
							zal1.Close();
						}
					}
					break;
				//gorny poziom to raporty bieżące
				case "_uiPorownanieZPlanem":
					if (e.Command.TagString != string.Empty)
					{
						Guid zalcid = new Guid(e.Command.Key.Split(',')[1]);
						Guid repid;
						Dokument doc = (Dokument)_lista.Wybrany;

						// The report GUID is the first tag part for "TypDokumentu" tags and the
						// whole tag otherwise.
						if (e.Command.TagString.Split(',').Length > 1 && e.Command.TagString.Split(',')[1] == "TypDokumentu")
							repid = new Guid(e.Command.TagString.Split(',')[0]);
						else
							repid = new Guid(e.Command.TagString);

						WyborTypuPlanuFinansowego wybor = new WyborTypuPlanuFinansowego(doc.CzyToProjekt);
						// Cancelling the plan-type dialog ends the case without showing a
						// comparison.
						if (wybor.ShowDialog() != DialogResult.OK)
							break;

						BestiaObjectViewer.DisplayObject(doc.PorownanieBudzetuZPlanem(wybor.CzyPlanyDoProjektow, zalcid, repid), this);
					}
					break;

				case "_uiPodgladDokumentu":
					// Any report name containing "pdf" in the second key part opens as a PDF print
					// view; other names use the default view.
					if (e.Command.Key.Split(',')[1].Contains("pdf"))
						BestiaObjectViewer.DisplayObject((AbstractDomainClass)_lista.Wybrany, this, new Guid(e.Command.TagString), ViewType.WydrukPdf);
					else
						BestiaObjectViewer.DisplayObject((AbstractDomainClass)_lista.Wybrany, this, new Guid(e.Command.TagString));
					break;

				case "_uiPodgladZalacznika":
					// Only commands that carry a report GUID act here: a child, or a parent with
					// exactly one report.
					if (e.Command.TagString != null && e.Command.TagString != string.Empty)
					{
						Model.Uchwaly.Zalacznik zal = _lista.podajZalacznik(new Guid(e.Command.Key.Split(',')[1]));
						if (zal.SprawdzenieBledowPrzedPodglademWydruku())
						{
							if (e.Command.TagString != null)
							{
								// "TypDokumentu" tags go to DisplayReport with the empty parameter
								// set; plain GUID tags display the attachment object with that
								// report.
								if (e.Command.TagString.Split(',').Length > 1)
								{
									if (e.Command.TagString.Split(',')[1] == "TypDokumentu")
										BestiaObjectViewer.DisplayReport(this, new Guid(e.Command.TagString.Split(',')[0]), spc);
								}
								else
								{
									BestiaObjectViewer.DisplayObject(zal, this, new Guid(e.Command.TagString));
								}
							}
						}
						zal.Close();
					}

					break;
				// Relies on a row being selected, since SelectedRowGuid.Value is read directly.
				// The lock check is per document and attachment, so another user editing a
				// different attachment does not block this one.
				case "_uiEdytujZalacznik":
					//prawodwpodobnie nie ma tu potrzeby sprawdzania
					DataTable dt = ListaBlokadDokumentowPl.PodajIDBlokdadyDlaDokumentuZalacznika(_lista.SelectedRowGuid.Value, new Guid(e.Command.Key.Split(',')[1]));
					//if odpowiednio czy ktos inny edutje tom rezultacie blokuje czy nie
					if (dt.Rows.Count > 0)
					{
						Uzytkownik usr = new Uzytkownik(new BlokadaDokumentu((Guid)dt.Rows[0][NameFactory.ad_Blokada.ID]).UzytkownikID);
						string txt = string.Format("Dokument jest obecnie edytowany na innej stacji przez użytkownika o loginie {0}, spróbuj za chwilę lub skontaktuj się z administratorem.", usr.Login);
						_lista.onDomainDialog(txt, DomainDialog.MessageType.Information);
					}
					else
					{
						Widok.Common.BestiaObjectViewer.DisplayObject(((ListaDokumentow)_lista).podajZalacznik(new Guid(e.Command.Key.Split(',')[1])), this);
					}
					break;

				case "_uiOtworz1":
					Edytuj();
					break;

				case "_uiNowy":
					// Only generated children carry an ID and a code; the bare "_uiNowy" menu key
					// does nothing.
					if (e.Command.Key.Split(',').Length > 1)
					{
						Widok.Common.BestiaObjectViewer.DisplayObject(((ListaDokumentow)_lista).Dodaj(new Guid(e.Command.Key.Split(',')[1]), e.Command.Key.Split(',')[2]), this);
					}

					break;

				case "_uiEksport":
					System.Windows.Forms.SaveFileDialog fs = new SaveFileDialog();
					fs.Title = "Zapisz jako";
					fs.OverwritePrompt = true;
					fs.DefaultExt = ".xml";
					fs.Filter = "Pliki xml|*.xml";
					fs.FileName = _lista.PodpowiedzNazwePliku();

					// Cancelling or an empty name returns from the handler; that has the same
					// effect as break, since nothing follows the switch.
					if (fs.ShowDialog() != DialogResult.OK
						|| fs.FileName == string.Empty)
						return;

					// DoEvents lets the closed dialog repaint before the wait cursor and the
					// export run on the UI thread.
					Application.DoEvents();
					this.Cursor = Cursors.WaitCursor;
					_lista.Eksportuj(fs.FileName);
					this.Cursor = Cursors.Default;
					break;

				case "_uiEksportZaznaczonych":
					FolderBrowserDialog selectFolder = new FolderBrowserDialog();
					selectFolder.Description = "Zapisz w";
					selectFolder.ShowNewFolderButton = true;

					if (selectFolder.ShowDialog() != DialogResult.OK

						|| selectFolder.SelectedPath.Equals(string.Empty))
						return;

					Application.DoEvents();
					this.Cursor = Cursors.WaitCursor;
					_lista.EksportujZaznaczone(selectFolder.SelectedPath);
					this.Cursor = Cursors.Default;
					break;

				case "_uiImport":
					System.Windows.Forms.OpenFileDialog fopen = new OpenFileDialog();
					fopen.CheckFileExists = true;
					fopen.Title = "Wskaż plik z pozycjami";
					fopen.Filter = "Pliki xml|*.xml|Wszystkie pliki|*.*";
					// The dialog result is not checked; a cancelled dialog leaves FileName empty,
					// which is what the next test catches.
					fopen.ShowDialog();

					if (fopen.FileName == string.Empty)
						return;

					// After import the signatures grid is reloaded with refresh set to true.
					_lista.Importuj(fopen.FileName,false);
					WyswietlPodpisyWybranegoWiersza(true);
					break;
				case "_uiImportInnaPlanistyczna":
					System.Windows.Forms.OpenFileDialog fopen1 = new OpenFileDialog();
					fopen1.CheckFileExists = true;
					fopen1.Title = "Wskaż plik z pozycjami";
					fopen1.Filter = "Pliki xml|*.xml|Wszystkie pliki|*.*";
					fopen1.ShowDialog();

					if (fopen1.FileName == string.Empty)
						return;

					// Same flow as "_uiImport", but passes true so the model imports the plan of
					// the 'other, planning-only' unit type.
					_lista.Importuj(fopen1.FileName,true);
					WyswietlPodpisyWybranegoWiersza(true);
					break;
				case "_uiEksportRoku":
					// Reads the year without a check; the command is enabled only when "rok" is
					// present.
					SubSystemFactory.Concrete.EksportUkladuKonfiguracji(Licencja.Instance.ConstID, (int)_lista.parameters["rok"].Value);
					break;

				case "_uiImportRoku":
					SubSystemFactory.Concrete.ImportUkladuKonfiguracji(Licencja.Instance.ConstID);
					break;

				case "_uiSPPWiazacyPrawnieWszystkie":
					// Keys ending in "Wszystkie" apply to every row of the list table and keys
					// ending in "Zaznaczone" to the selected rows. The stan value is true, false
					// or null for the undecided state.
					UstawStanPrawnyPodpisu(true, true);
					break;
				case "_uiSPPNieWiazacyPrawnieWszystkie":
					UstawStanPrawnyPodpisu(true, false);
					break;
				case "_uiSPPNieZdecydowanoWszystkie":
					UstawStanPrawnyPodpisu(true, null);
					break;
				case "_uiSPPWiazacyPrawnieZaznaczone":
					UstawStanPrawnyPodpisu(false, true);
					break;
				case "_uiSPPNieWiazacyPrawnieZaznaczone":
					UstawStanPrawnyPodpisu(false, false);
					break;
				case "_uiSPPNieZdecydowanoZaznaczone":
					UstawStanPrawnyPodpisu(false, null);
					break;
				case "_uiSprawdzenieSpojnosciWszystkie":
					SprawdzSpojnosc(true);
					break;
				case "_uiSprawdzenieSpojnosciZaznaczone":
					SprawdzSpojnosc(false);
					break;
			}

		}

		#region Zdarzenia_ENV
		/// <summary>
		/// Only StatusWeryfikacji columns react. The current row's "Info" text opens the
		/// verification details form, always with kwalifikowany true; a null or empty value opens
		/// nothing.
		/// </summary>
		protected void ListaDokumentowContent_PodpisyGrid_ColumnButtonClick(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			if (e.Column.DataMember.ToString().EndsWith("StatusWeryfikacji"))
			{
				object detal = e.Column.GridEX.GetRow().Cells["Info"].Value;
				if (detal == null) detal = string.Empty;

				bool kwalifikowany = true;

				if (detal != string.Empty)
				{
					Widok.Administracja.SzczegolyWeryfikacjiPodpisuForm detailsForm = new Widok.Administracja.SzczegolyWeryfikacjiPodpisuForm(detal.ToString(), kwalifikowany);
					detailsForm.ShowDialog();
				}
			}
		}

		#endregion

		/// <summary>
		/// For raise and lower lists, the only action is to sort by entry date descending. For
		/// other lists, all attachment-related commands are hidden first, then re-shown for the
		/// current document's editable attachments, so stale entries from a previous selection
		/// disappear.
		/// </summary>
		private void ListaDokumentowContent_EdytowalneZalacznikiChanged(object sender, EventArgs e)
		{

			if (_lista.RodzajListy == RodzajListy.Podwyzszenie
				|| _lista.RodzajListy == RodzajListy.Obnizenie)
			{
				uiGrid.RootTable.SortKeys.Clear();
				uiGrid.RootTable.SortKeys.Add(uiGrid.RootTable.Columns["pl_DataWejscia"], Janus.Windows.GridEX.SortOrder.Descending);
				return;
			}
			{

				// The document-properties item is re-shown after this blanket hide.
				foreach (Janus.Windows.UI.CommandBars.UICommand cmdl in uiCommandManager.Commands["_uiOtworz"].Commands)
				{
					cmdl.Visible = Janus.Windows.UI.InheritableBoolean.False;
				}
				foreach (Janus.Windows.UI.CommandBars.UICommand cmdl in uiCommandManager.Commands["_uiDrukuj"].Commands)
				{
					if (cmdl.Key != "_uiPodgladStanuBudzetu")
						cmdl.Visible = Janus.Windows.UI.InheritableBoolean.False;
				}
				if (uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladStanuBudzetu"))
				{
					foreach (Janus.Windows.UI.CommandBars.UICommand cmdl in uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands)
					{
						cmdl.Visible = Janus.Windows.UI.InheritableBoolean.False;
					}
				}
				if (uiCommandManager.Commands.Contains("_uiPorownanieZPlanem"))
				{
					foreach (Janus.Windows.UI.CommandBars.UICommand cmdl in uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Commands)
					{
						cmdl.Visible = Janus.Windows.UI.InheritableBoolean.False;
					}
				}

				foreach (Janus.Windows.UI.CommandBars.UICommand cmdl in _uiZalacznikiMenu.Commands)
				{
					cmdl.Visible = Janus.Windows.UI.InheritableBoolean.False;
				}
				if (uiCommandManager.Commands["_uiOtworz"].Commands.Contains("_uiOtworz1"))
				{
					uiCommandManager.Commands["_uiOtworz"].Commands["_uiOtworz1"].Visible = Janus.Windows.UI.InheritableBoolean.True;
				}
				// Any exception in this block, for example casting and using a null selection, is
				// written to the console and the remaining visibility steps are skipped.
				try
				{
					Dokument doc = (Dokument)_lista.Wybrany;
					// Printing is enabled only when the selected document has at least one
					// editable attachment.
					if (_lista.EdytowalneZalaczniki.Count > 0)
					{
						uiCommandManager.Commands["_uiDrukuj"].Enabled = Janus.Windows.UI.InheritableBoolean.True;
						uiCommandManager.Commands["_uiDrukuj"].ToolTipText = "Wyświetla podgląd wydruku załączników do dokumentu";

					}
					else
					{
						uiCommandManager.Commands["_uiDrukuj"].Enabled = Janus.Windows.UI.InheritableBoolean.False;
					}
					UtworzListeRaportowDokumentu();
					{
						//wszystkie z wyłączeniem stanu budżetu
						foreach (DataRowView drv in _lista.EdytowalneZalaczniki)
						{
							// For WPF-category documents, each attachment's report submenu is
							// rebuilt from reports filtered by the tag that PodajTag derives from
							// the document ID and attachment ID. The old command is removed first
							// so the new one can take the same key, and the budget-state submenu
							// is then cleared.
							if (doc.CzyNadkategoriaWPF)
							{
								if (uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladZalacznika," + drv[NameFactory.ad_Slownik.ID].ToString()))
								{
									Janus.Windows.UI.CommandBars.UICommand cmd = uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladZalacznika," + drv[NameFactory.ad_Slownik.ID].ToString()];
									DataView rview = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[NameFactory.ad_Slownik.ID]), doc.DataWejscia, Model.Uchwaly.Zalacznik.PodajTag(_lista.SelectedRowGuid.Value, (Guid)drv[NameFactory.ad_Slownik.ID]));
									cmd.Commands.Clear();
									uiCommandManager.Commands["_uiDrukuj"].Commands.Remove(cmd);
									UtworzListeRaportowZalacznika(rview, drv, uiCommandManager.Commands["_uiDrukuj"], "_uiPodgladZalacznika");
									cmd = uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"];
									cmd.Commands.Clear();
								}
								else
								{
									DataView rview = BestiaObjectViewer.AvailableReports(Model.Uchwaly.Zalacznik.PodajNazweKlasy((Guid)drv[NameFactory.ad_Slownik.ID]), doc.DataWejscia, Model.Uchwaly.Zalacznik.PodajTag(_lista.SelectedRowGuid.Value, (Guid)drv[NameFactory.ad_Slownik.ID]));
									UtworzListeRaportowZalacznika(rview, drv, uiCommandManager.Commands["_uiDrukuj"], "_uiPodgladZalacznika");
								}
							}

							//odkrywanie menu
							if (uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPodgladZalacznika," + drv[NameFactory.ad_Slownik.ID].ToString()))
							{
								uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladZalacznika," + drv[NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
							}
							uiCommandManager.Commands["_uiOtworz"].Commands["_uiEdytujZalacznik," + drv[NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
							_uiZalacznikiMenu.Commands["_uiEdytujZalacznik," + drv[NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;

						}


						//stan budżetu
						uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Visible = Janus.Windows.UI.InheritableBoolean.False;
						// The budget-state parent becomes visible only if at least one editable
						// attachment has a matching child under it.
						if (_lista.ZalacznikiDlaStanuBudzetu != null)
						{
							foreach (DataRowView drv in _lista.ZalacznikiDlaStanuBudzetu)
							{
								if (uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands.Contains("_uiPodgladZalacznikaStanBudzetu," + drv[NameFactory.ad_Slownik.ID].ToString()))
								{
									uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Commands["_uiPodgladZalacznikaStanBudzetu," + drv[NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
									uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPodgladStanuBudzetu"].Visible = Janus.Windows.UI.InheritableBoolean.True;
								}
							}
						}
						//porównanie z planem
						if (uiCommandManager.Commands["_uiDrukuj"].Commands.Contains("_uiPorownanieZPlanem"))
							uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Visible = Janus.Windows.UI.InheritableBoolean.False;
						{
							//wszystkie załączniki edytowalne z wyłączeniem stanu budżetu
							DataView dv = new DataView(_lista.EdytowalneZalaczniki.ToTable());
							// DataView.Find searches on the Sort column, so sorting by code lets
							// each comparison attachment be matched to an editable one by code.
							// Find returns -1 when there is no match, and that attachment stays
							// hidden.
							dv.Sort = NameFactory.ad_Slownik.Kod;
							if (_lista.ZalacznikiDoPorownaniaZPlanem != null)
							{
								foreach (DataRowView drv in _lista.ZalacznikiDoPorownaniaZPlanem)
								{
									if (dv.Find(drv[NameFactory.ad_Slownik.Kod]) != -1)
									{
										if (uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Commands.Contains("_uiPorownanieZPlanem," + drv[NameFactory.ad_Slownik.ID].ToString()))
										{
											uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Commands["_uiPorownanieZPlanem," + drv[NameFactory.ad_Slownik.ID].ToString()].Visible = Janus.Windows.UI.InheritableBoolean.True;
											uiCommandManager.Commands["_uiDrukuj"].Commands["_uiPorownanieZPlanem"].Visible = Janus.Windows.UI.InheritableBoolean.True;
										}
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					System.Console.Write(ex);
				}
			}


		}

		/// <summary>
		/// Designer-hidden helper button that only opens testForm.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Bestia.testForm tf = new Bestia.testForm();
			tf.Show();
		}


		/// <summary>
		/// Collects the rows to check, either every row of the list table or the grid's selected
		/// rows, and passes them to the model with a wait cursor shown meanwhile.
		/// </summary>
		private void SprawdzSpojnosc(bool wszystkie)
		{
			DataRow[] selectedRows;
			if (wszystkie)
			{
				selectedRows = new DataRow[_lista.Tabela.Rows.Count];
				for (int i = 0; i < _lista.Tabela.Rows.Count; i++)
				{
					selectedRows[i] = _lista.Tabela.Rows[i];
				}
			}
			else
			{
				selectedRows = (DataRow[])uiGrid.SelectedDataRows;
			}
			Application.DoEvents();
			this.Cursor = Cursors.WaitCursor;
			_lista.SprawdzSpojnosc(selectedRows);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same row selection as SprawdzSpojnosc; stan is passed unchanged to the model as true,
		/// false or null.
		/// </summary>
		private void UstawStanPrawnyPodpisu(bool wszystkie, object stan)
		{
			DataRow[] selectedRows;
			if (wszystkie)
			{
				selectedRows = new DataRow[_lista.Tabela.Rows.Count];
				for (int i = 0; i < _lista.Tabela.Rows.Count; i++)
				{
					selectedRows[i] = _lista.Tabela.Rows[i];
				}
			}
			else
			{
				selectedRows = (DataRow[])uiGrid.SelectedDataRows;
			}
			Application.DoEvents();
			this.Cursor = Cursors.WaitCursor;
			_lista.UstawStanPrawnyPodpisu(selectedRows, stan);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Loads the selected document again by ID and binds its signature list to the signatures
		/// grid. With refresh true, ListaPodpisow is set to null before it is read. Nothing happens
		/// when no row or no ID is selected.
		/// </summary>
		private void WyswietlPodpisyWybranegoWiersza(bool refresh)
		{
			if (_lista.SelectedRow != null)
			{
				Guid? id = _lista.SelectedRowGuid;
				if (id != null)
				{
					Dokument doc = new Dokument(id.Value);
					if (refresh)
						doc.ListaPodpisow = null;
					uiPodpisyGrid.SetDataSource("", doc.ListaPodpisow, false);
				}
			}
		}

		/// <summary>
		/// Every column gets its caption as the header tooltip. StatusWeryfikacji columns become
		/// read-only, fixed-size and unsortable text-box button columns, whose buttons appear on
		/// hover and raise ColumnButtonClick.
		/// </summary>
		private void _ustawWlasciwosciKolumnySzcegolowWeryfikacji(Janus.Windows.GridEX.GridEX grid)
		{
			foreach (Janus.Windows.GridEX.GridEXColumn column in grid.RootTable.Columns)
			{
				column.HeaderToolTip = column.Caption;
				if (column.DataMember.ToString().EndsWith("StatusWeryfikacji"))
				{
					column.EditType = Janus.Windows.GridEX.EditType.NoEdit;
					column.AllowDrag = false;
					column.AllowSize = false;
					column.AllowSort = false;
					column.ButtonStyle = Janus.Windows.GridEX.ButtonStyle.TextBox;
					column.ButtonDisplayMode = Janus.Windows.GridEX.CellButtonDisplayMode.MouseOver;
				}
			}
		}
	}
}
