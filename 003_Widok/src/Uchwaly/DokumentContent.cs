/*
 * Detail screen of a planning document. The constructor binds each control property to a named
 * Dokument property through WinForms data binding and copies the print settings into their
 * controls by hand. It then shows, hides or locks each section using flags the document exposes.
 * Command clicks are dispatched by key, and handlers that run model operations first call
 * commitBinding so that edits still held in controls reach the document.
 * _wypelnianieParametrowWydruku is shared by the constructor and the two print handlers, so the
 * initial fill is not written back. The document's sprostowanie event is subscribed while the
 * screen is open and dropped on Closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using Model.Uchwaly;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Uchwaly
{
	/// <summary>
	/// Ekran dokumentu planistycznego (uchwały, zarządzenia, WPF): dane podstawowe, podpisy
	/// elektroniczne, parametry WPF i wydruku, załączniki, opis, status, rozstrzygnięcie nadzorcze,
	/// sprostowanie, uwagi RIO, atrybuty i dokumenty związane.
	/// </summary>
	public partial class DokumentContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// Designer component container; Dispose releases it along with the components the designer
		/// placed in it.
		/// </summary>
		private IContainer components;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private Janus.Windows.GridEX.EditControls.EditBox uiWersja;
		private System.Windows.Forms.Label label16;
		private Janus.Windows.EditControls.UIButton uiKopiujDoSchowkaWeksportowanyXml;
		private Janus.Windows.EditControls.UIButton uiKopiujDoSchowkaStanStatusowSQL;
		private Janus.Windows.EditControls.UIButton uiButtonTest;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown uiKolejnosc;
		private System.Windows.Forms.Label labelKolejnosc;
		private Widok.Common.BestiaJSTCombo _uiJstCombo;
		private Janus.Windows.EditControls.UICheckBox _uiPelnaSzczegolowosc;
		private System.Windows.Forms.Label label9;
		private Janus.Windows.EditControls.UIComboBox uiOrganCombo;
		private Janus.Windows.EditControls.UIComboBox uiKategoriaCombo;
		private Widok.Common.Calendar uiDataWejsciaCal;
		private Widok.Common.Calendar uiDataPodjeciaCal;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.EditBox uiNumerTxt;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UIButton uiKopiujDoSchowkaUsuniecieStatusowSQL;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl10;
		private Widok.Common.BestiaUIButton uiSprawdzSpojnoscButton;
		private Janus.Windows.EditControls.UICheckBox uiVerifyAllSignaturesCheckBox;
		private Widok.Common.BestiaUIButton uiShowCertificateButton;
		private Widok.Common.BestiaUIButton uiVerifyButton;
		private Widok.Common.BestiaUIButton uiDodajPodpisButton;
		private Widok.Common.BestiaUIButton uiUsunPodpisButton;
		private System.Windows.Forms.Label _uiPodpisWiazacyPrawnieLabel;
		private Janus.Windows.EditControls.UIComboBox _uiPodpisWiazacyPrawnieCombo;
		private Velletec.Library.Grid.Grid uiPodpisyGrid;
		private Janus.Windows.EditControls.UICheckBox _uiPodpisaneElektronicznieCheckBox;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControlWPF;
		private Janus.Windows.EditControls.UICheckBox _uiPotwierdzonyCheckBox;
		private Widok.Common.Calendar uiDataWyslaniaRIOCalendar;
		private Widok.Common.Calendar uiDataWyslaniaJSTCalendar;
		private System.Windows.Forms.Label _uiDataWyslaniaJSTLabel;
		private System.Windows.Forms.Label _uiDataWyslaniaRIOLabel;
		private System.Windows.Forms.Label labelDotyczy;
		private Janus.Windows.GridEX.EditControls.EditBox uiDotyczyTxt;
		private Janus.Windows.EditControls.UIComboBox uiPodstawaPrawnaProcNaprawczejWPFCombo;
		private System.Windows.Forms.Label labelPodstawaPrawnaProcNaprawczejWPF;
		private Janus.Windows.EditControls.UIComboBox uiRozporzadzenieCombo;
		private System.Windows.Forms.Label labelRozporzadzenie;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown uiOstRokPrognozyDlugu;
		private System.Windows.Forms.Label labelOstRokPrognozy;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown uiOstRokLimituWydatkow;
		private System.Windows.Forms.Label labelRokLimitWydatkow;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown uiRokBazowy;
		private System.Windows.Forms.Label labelRokBazowy;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControlWariantSredniej;
		private Widok.Common.Calendar uiWyborSredniejDataCalendar;
		private Janus.Windows.EditControls.UIComboBox uiWyborSredniejCombo;
		private System.Windows.Forms.Label labelWyborSredniejDzien;
		private Janus.Windows.GridEX.EditControls.EditBox uiWyborSredniejDokumentTxt;
		private System.Windows.Forms.Label labelWyborSredniej;
		private System.Windows.Forms.Label labelWyborSredniejDokument;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl11;
		private Janus.Windows.EditControls.UICheckBox printBoxZalPrzed;
		private Janus.Windows.EditControls.UICheckBox printBoxWPF;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown uiPrzedsOstatniRok;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label uiPrzedsPierwszyRok;
		private System.Windows.Forms.Label label6;
		private Janus.Windows.EditControls.UICheckBox uiPrzedsTylkoZmiany;
		private Janus.Windows.EditControls.UICheckBox uiPrzedsUkryjRezygnacje;
		private Janus.Windows.EditControls.UICheckBox uiPrzedsPokazZmiane;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UICheckBox uiWPFUkryjEOP;
		private Janus.Windows.EditControls.UICheckBox uiWPFPokazPrzewidywaneWykonanie;
		private Janus.Windows.EditControls.UICheckBox uiWPFPokazPoprzednieWykonanie;
		private Janus.Windows.EditControls.UICheckBox uiWPFPokazZmiane;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
		private Widok.Uchwaly.Controls.ZalacznikiViewer uiZalacznikiAtr;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
		private Janus.Windows.GridEX.EditControls.EditBox uiOpisTxt;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl5;
		private Widok.Common.CechaViewer uiStatusViewer;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl8;
		private Janus.Windows.GridEX.EditControls.EditBox uiWSprawieTxt;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl4;
		private Janus.Windows.EditControls.UIComboBox uiWynikOpiniowaniaCombo;
		private System.Windows.Forms.Label uiWynikOpiniowaniaLabel;
		private Janus.Windows.GridEX.EditControls.EditBox uiNumerUchwalyKolTxt;
		private System.Windows.Forms.Label label14;
		private Widok.Common.Calendar uiDataWszczeciaPostepowaniaCal;
		private System.Windows.Forms.Label label13;
		private Janus.Windows.GridEX.EditControls.EditBox uiKolegiantPodpisujacyTxt;
		private System.Windows.Forms.Label label12;
		private Widok.Common.Calendar uiDataPrzekazaniaKolegiantowiCal;
		private System.Windows.Forms.Label label11;
		private Janus.Windows.GridEX.EditControls.EditBox uiNumerKolejnyZRejestruTxt;
		private System.Windows.Forms.Label label10;
		private Widok.Common.Calendar uiDataRozstrzygnieciaCal;
		private Janus.Windows.GridEX.EditControls.EditBox uiNumerRozstrzygnieciaTxt;
		private Janus.Windows.EditControls.UIComboBox uiWynikNadzoruCombo;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label uiWynikNadzoruLabel;
		private Widok.Common.Calendar uiDataTerminNadzoruCal;
		private System.Windows.Forms.Label labelDataTerminNadzoru;
		private Widok.Common.Calendar uiDataWplywuCal;
		private System.Windows.Forms.Label labelDataWplywu;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControlSOP;
		private Widok.Common.Calendar uiDataPismaSOP;
		private System.Windows.Forms.Label label18;
		private Janus.Windows.GridEX.EditControls.EditBox uiNumerPismaSOPTxt;
		private System.Windows.Forms.Label label17;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl12;
		private Janus.Windows.GridEX.EditControls.EditBox uiUwagiRIOTxt;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl6;
		private AttributeViewer.AttributeViewerControl uiAtrybutyAtr;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl7;
		private Widok.Common.BestiaUIButton uiUsunButton;
		private Widok.Common.BestiaUIButton _uiDowiazUchwaly;
		private Velletec.Library.Grid.Grid _uiDokumentyZwiazaneGrid;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl9;
		private Widok.Common.BestiaBledyGrid _uiBledyGrid;
		private System.Windows.Forms.ImageList images;
		private Widok.Common.BestiaExplorerBar uiExplorerBar;
		private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzejdzDoZalacznika;
		private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzejdzDoZalacznika1;
		private Janus.Windows.UI.CommandBars.UICommand _uiWeryfikuj2;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzygotujDoWyslania2;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrzejdzDoZalacznika2;
		private Janus.Windows.UI.CommandBars.UICommand _uiSprostuj;
		private Janus.Windows.UI.CommandBars.UICommand _uiSprostuj1;
		/// <summary>
		/// True only while the constructor copies print settings into the controls.
		/// ParametryWydruku_Changed and printBox_CheckedChanged return early while it is set, so
		/// setting Checked or Value during the fill saves nothing back to the document.
		/// </summary>
		private bool _wypelnianieParametrowWydruku;

		public DokumentContent(Dokument dokument, AbstractContent parent)
			: base(dokument, parent)
		{
			// Must run before any binding below, because every binding targets a control that this
			// call creates.
			InitializeComponent();
			// Dokument jednostki samorządu bez jednostki dotyczy jednostki licencji, gdy jego typ jest dla typu jej jednostki.
			if (!(dokument.jstConstId is Guid) && ListaDokumentow.CzyDokumentJednostkiLicencji(dokument.Typ, dokument.StanSlownikaNaDzien))
				dokument.jstConstId = Licencja.Instance.ConstID;
			Caption = dokument.NazwaDlaUzytkownika;
			CaptionOnTab = dokument.NazwaDlaUzytkownika;

			// Each binding ties a control property to a Dokument property given by name. The name
			// is resolved when the binding is created, so renaming a model property without
			// updating the string here fails at that point.
			uiNumerTxt.DataBindings.Add("Text", dokument, "Numer");
			uiWersja.DataBindings.Add("Text", dokument, "Wersja");
			uiDataPodjeciaCal.DataBindings.Add("Value", dokument, "DataPodjecia");
			uiDataWejsciaCal.DataBindings.Add("Value", dokument, "DataWejscia");
			// Whether the entry date can be edited comes from a bound read-only property of the
			// document, not from a value set once.
			uiDataWejsciaCal.DataBindings.Add("ReadOnly", dokument, "DataWejsciaReadOnly");
			UstawSlownik(uiOrganCombo, dokument.SloOrgany, dokument, "OrganPodejmujacy");
			UstawSlownik(uiKategoriaCombo, dokument.SloKategorie, dokument, "Kategoria");
			// The range is assigned before the Value binding, so the first value pushed from the
			// document is checked against the document's own limits.
			uiKolejnosc.Minimum = dokument.KolejnoscMinimum;
			uiKolejnosc.Maximum = dokument.KolejnoscMaximum;
			uiKolejnosc.DataBindings.Add("Value", dokument, "Kolejnosc");
			uiKolejnosc.DataBindings.Add("ReadOnly", dokument, "KolejnoscReadOnly");
			// Visibility is read once here and is not bound, so this line does not follow later
			// changes of KolejnoscVisible.
			uiKolejnosc.Visible = dokument.KolejnoscVisible;
			labelKolejnosc.Visible = dokument.KolejnoscVisible;
			// The unit list is assigned before JstConstID is bound, so the unit the document
			// already holds is among the rows the combo can show. JednostkiDokumentu adds that
			// unit when the selection filter would otherwise hide it.
			_uiJstCombo.JSTDataView = JednostkiDokumentu(dokument);
			_uiJstCombo.DataBindings.Add("JstConstID", dokument, "jstConstId");
			_uiPelnaSzczegolowosc.DataBindings.Add("Checked", dokument, "PelnaSzczegolowosc");
			// Whether full detail can be turned off is set once from the document.
			_uiPelnaSzczegolowosc.Enabled = dokument.NiepelnaSzczegolowoscAllowed;

			UstawSlownik(_uiPodpisWiazacyPrawnieCombo, dokument.SloPodpisWiazacyPrawnie, dokument, "PodpisWiazacyPrawnieSlownikowy");
			_uiPodpisaneElektronicznieCheckBox.DataBindings.Add("Checked", dokument, "PodpisaneElektronicznie");
			_uiPotwierdzonyCheckBox.DataBindings.Add("Checked", dokument, "Potwierdzony");
			uiDataWyslaniaJSTCalendar.DataBindings.Add("Value", dokument, "DataWyslaniaJST");
			uiDataWyslaniaRIOCalendar.DataBindings.Add("Value", dokument, "DataWyslaniaRIO");
			// Uses the Dokument property, which reads the element given to the base constructor,
			// so it works before the rest of this constructor has finished.
			PokazPodpisy();

			uiDotyczyTxt.DataBindings.Add("Text", dokument, "Dotyczy");
			UstawSlownik(uiPodstawaPrawnaProcNaprawczejWPFCombo, dokument.SloPodstawyPrawnaProcNaprawczejWPF, dokument, "PodstawaPrawnaProcNaprawczejWPF");
			UstawSlownik(uiRozporzadzenieCombo, dokument.SloRozporzadzenia, NameFactory.uch_Rozporzadzenie.Symbol, NameFactory.uch_Rozporzadzenie.ID, dokument, "RozporzadzenieID");
			// The base year is only displayed; with no binding, edits in this control are not
			// written to the document.
			uiRokBazowy.Value = dokument.RokBudzetowy;
			uiOstRokPrognozyDlugu.DataBindings.Add("Value", dokument, "OstRokPrognozyDluguWPF");
			uiOstRokLimituWydatkow.DataBindings.Add("Value", dokument, "OstRokLimituWydatkowWPF");

			uiWyborSredniejDataCalendar.DataBindings.Add("Value", dokument, "WyborSredniejData");
			uiWyborSredniejCombo.DataBindings.Add("SelectedValue", dokument, "WyborSredniejSiedmioletniej");
			uiWyborSredniejDokumentTxt.DataBindings.Add("Text", dokument, "WyborSredniejNumer");
			// Both controls of the average choice share one read-only flag of the document.
			uiWyborSredniejDataCalendar.DataBindings.Add("ReadOnly", dokument, "WyborSredniejReadOnly");
			uiWyborSredniejDokumentTxt.DataBindings.Add("ReadOnly", dokument, "WyborSredniejReadOnly");

			// Set before the fill so that the Changed and CheckedChanged events fired by these
			// assignments are ignored by the print handlers.
			_wypelnianieParametrowWydruku = true;
			// The first year is shown in a label, so ParametryWydruku_Changed has nothing to read
			// back for it; only the last year can be edited.
			uiPrzedsPierwszyRok.Text = dokument.UstawieniaWydruku.PrzedsPierwszyRok.ToString();
			uiPrzedsOstatniRok.Value = dokument.UstawieniaWydruku.PrzedsOstatniRok;
			uiPrzedsTylkoZmiany.Checked = dokument.UstawieniaWydruku.PrzedsTylkoZmiany;
			uiPrzedsUkryjRezygnacje.Checked = dokument.UstawieniaWydruku.PrzedsUkryjRezygnacje;
			uiPrzedsPokazZmiane.Checked = dokument.UstawieniaWydruku.PrzedsPokazZmiane;
			uiWPFUkryjEOP.Checked = dokument.UstawieniaWydruku.WPFUkryjEOP;
			uiWPFPokazPrzewidywaneWykonanie.Checked = dokument.UstawieniaWydruku.WPFPokazPrzewidywaneWykonanie;
			uiWPFPokazPoprzednieWykonanie.Checked = dokument.UstawieniaWydruku.WPFPokazPoprzednieWykonanie;
			uiWPFPokazZmiane.Checked = dokument.UstawieniaWydruku.WPFPokazZmiane;
			// Each print box holds its attachment code as a string in CheckedValue. Its ticked
			// state is the document's current print state for that code.
			printBoxWPF.Checked = dokument.WydrukZalacznikowWpfStan((string)printBoxWPF.CheckedValue);
			printBoxZalPrzed.Checked = dokument.WydrukZalacznikowWpfStan((string)printBoxZalPrzed.CheckedValue);
			// Cleared after the last assignment; from here on, every change of a print control is
			// saved.
			_wypelnianieParametrowWydruku = false;

			// The dictionary is assigned before the Value binding so that the bound value can be
			// shown as ticked entries of that dictionary.
			uiZalacznikiAtr.Dictionary = dokument.SloZalaczniki;
			uiZalacznikiAtr.DataBindings.Add("Value", dokument, "Zalaczniki");
			uiZalacznikiAtr.ReadOnly = dokument.SekcjaZalacznikiReadOnly;

			uiOpisTxt.DataBindings.Add("Text", dokument, "Opis");
			// The status viewer works directly on the document's status manager, which is also
			// read by the SQL clipboard buttons.
			uiStatusViewer.CechaManager = dokument.StatusManager;
			uiWSprawieTxt.DataBindings.Add("Text", dokument, "WSprawie");

			UstawSlownik(uiWynikOpiniowaniaCombo, dokument.SloOpiniowania, dokument, "WynikOpiniowania");
			// The combo and its label are hidden together, so a hidden field does not leave its
			// caption behind.
			uiWynikOpiniowaniaCombo.Visible = dokument.WynikOpiniowaniaVisible;
			uiWynikOpiniowaniaLabel.Visible = dokument.WynikOpiniowaniaVisible;
			uiNumerUchwalyKolTxt.DataBindings.Add("Text", dokument, "NumerUchwalyKolegium");
			uiDataWszczeciaPostepowaniaCal.DataBindings.Add("Value", dokument, "DataWszczeciaPostepowania");
			uiKolegiantPodpisujacyTxt.DataBindings.Add("Text", dokument, "KolegiantPodpisujacyOcene");
			uiDataPrzekazaniaKolegiantowiCal.DataBindings.Add("Value", dokument, "DataPrzekKolegiantowi");
			uiNumerKolejnyZRejestruTxt.DataBindings.Add("Text", dokument, "NumerKolejnyZRej");
			uiDataRozstrzygnieciaCal.DataBindings.Add("Value", dokument, "DataRozstrzygniecia");
			uiNumerRozstrzygnieciaTxt.DataBindings.Add("Text", dokument, "NumerRozstrzygniecia");
			UstawSlownik(uiWynikNadzoruCombo, dokument.SloRozstrzygniecia, dokument, "WynikNadzoru");
			uiWynikNadzoruCombo.Visible = dokument.WynikNadzoruVisible;
			uiWynikNadzoruLabel.Visible = dokument.WynikNadzoruVisible;
			uiDataTerminNadzoruCal.DataBindings.Add("Value", dokument, "DataTerminNadzoru");
			uiDataTerminNadzoruCal.DataBindings.Add("ReadOnly", dokument, "DataTerminNadzoruReadOnly");
			uiDataWplywuCal.DataBindings.Add("Value", dokument, "DataWplywu");
			uiDataWplywuCal.DataBindings.Add("ReadOnly", dokument, "DataWplywuReadOnly");
			uiDataPismaSOP.DataBindings.Add("Value", dokument, "DataPismaSOP");
			uiNumerPismaSOPTxt.DataBindings.Add("Text", dokument, "NumerPismaSOP");
			uiUwagiRIOTxt.DataBindings.Add("Text", dokument, "UwagaRIO");

			uiAtrybutyAtr.Dictionary = dokument.SloAtrybuty;
			uiAtrybutyAtr.DataBindings.Add("Value", dokument, "Atrybut");
			uiAtrybutyAtr.ReadOnly = dokument.SekcjaAtrybutyReadOnly;

			// Related documents and verification errors come from sources owned by the document;
			// Weryfikuj later rebinds the error grid to the verifier's table.
			_uiDokumentyZwiazaneGrid.SetDataSource("DokumentyZwiazane", dokument.DokumentyZwiazane, false);
			_uiBledyGrid.GridControl.SetDataSource("", dokument.Weryfikator.TabelaBledow, false);

			// Sections are set up after all bindings, so bound controls are already in place when
			// their containers are disabled.
			UstawSekcje(dokument);
			InicjujPrzejsciaDoZalacznikow(dokument);
			PrzypiszKlawiszF1(this);
			// The handler is removed on Closed, so once the screen closes the document's event no
			// longer reaches this handler.
			dokument.ZezwolenieNaSprostowanieGenerated += Dokument_ZezwolenieNaSprostowanieGenerated;
			Closed += delegate { dokument.ZezwolenieNaSprostowanieGenerated -= Dokument_ZezwolenieNaSprostowanieGenerated; };
		}

		/// <summary>
		/// Zgoda na sprostowanie (status "Udzielono zgody na sprostowanie") otwiera swoją paczkę na jej ekranie: "Do nadawczej"
		/// kładzie ją do skrzynki nadawczej.
		/// </summary>
		private void Dokument_ZezwolenieNaSprostowanieGenerated(object sender, ZezwolenieNaSprostowanieGeneratedEventArgs e)
		{
			// If the event carries no package, nothing is opened.
			if (e.PaczkaKomunikacyjna != null)
				BestiaObjectViewer.DisplayObject(e.PaczkaKomunikacyjna, this);
		}

		/// <summary>
		/// Typed view of the element given to the base constructor. The constructor only accepts a
		/// Dokument, so this cast holds for this screen.
		/// </summary>
		private Dokument Dokument
		{
			get { return (Dokument)_element; }
		}

		/// <summary>
		/// Shortcut for ordinary dictionaries, which display the ad_Slownik name column and store
		/// its ID column.
		/// </summary>
		private static void UstawSlownik(Janus.Windows.EditControls.UIComboBox combo, DataView slownik, Dokument dokument, string wlasciwosc)
		{
			UstawSlownik(combo, slownik, NameFactory.ad_Slownik.Nazwa, NameFactory.ad_Slownik.ID, dokument, wlasciwosc);
		}

		/// <summary>
		/// DataSource, DisplayMember and ValueMember are set before SelectedValue is bound, so the
		/// bound value is matched against the dictionary rows' ID values from the start.
		/// </summary>
		private static void UstawSlownik(Janus.Windows.EditControls.UIComboBox combo, DataView slownik, string nazwa, string id, Dokument dokument, string wlasciwosc)
		{
			combo.DataSource = slownik;
			combo.DisplayMember = nazwa;
			combo.ValueMember = id;
			combo.DataBindings.Add("SelectedValue", dokument, wlasciwosc);
		}

		/// <summary>
		/// Jednostki do wyboru: zaznaczone jednostki typów dokumentu i jednostka samego dokumentu.
		/// </summary>
		private static DataView JednostkiDokumentu(Dokument dokument)
		{
			// If the document has a unit and the selection view is filtered, a new view is built
			// over the same table. It keeps the sort and current rows and widens the filter with
			// an OR on that unit's ConstID. For example, filter A becomes "(A) OR <ConstID column>
			// = '<unit>'", where the brackets stop an OR inside A from binding to the added term.
			// With no unit, or with no filter so that every row is already visible, the view is
			// returned unchanged.
			DataView zaznaczone = dokument.SloZaznaczoneJednostki;
			if (!(dokument.jstConstId is Guid) || string.IsNullOrEmpty(zaznaczone.RowFilter))
				return zaznaczone;
			return new DataView(zaznaczone.Table, "(" + zaznaczone.RowFilter + ") OR " + NameFactory.ad_Jednostka.ConstID + " = '" + dokument.jstConstId + "'",
				zaznaczone.Sort, DataViewRowState.CurrentRows);
		}

		/// <summary>
		/// Sekcje dokumentu widoczne i edytowalne według jego stanu.
		/// </summary>
		private void UstawSekcje(Dokument dokument)
		{
			// Sekcja statusu (w projekcie ekranu bez wysokości) pokazuje listę statusów dokumentu.
			uiExplorerBar.Groups["SekcjaStatus"].ContainerHeight = 150;
			// Each call passes the group key, whether the group is shown, and whether its
			// container is disabled; several groups share the basic-data read-only flag.
			UstawSekcje("SekcjaDanePodstawowe", true, dokument.SekcjaDanePodstawoweReadOnly);
			UstawSekcje("SekcjaPodpisElektroniczny", dokument.CzyObslugiwacPodpisElektroniczny, dokument.SignaturesReadOnly);
			UstawSekcje("SekcjaWPF", dokument.CzyNadkategoriaWPF, dokument.SekcjaDanePodstawoweReadOnly);
			UstawSekcje("WariantSredniej", dokument.CzyDostepnyWyborSredniej, dokument.WyborSredniejReadOnly);
			// The print group is shown under the same WPF condition as the WPF section, but it has
			// its own read-only flag.
			UstawSekcje("Wydruk", dokument.CzyNadkategoriaWPF, dokument.SekcjaWpfWydrukCheckBoxReadOnly);
			UstawSekcje("SekcjaZalaczniki", true, dokument.SekcjaZalacznikiReadOnly);
			UstawSekcje("SekcjaOpis", true, dokument.SekcjaOpisReadOnly);
			UstawSekcje("SekcjaUchwalaWSprawie", dokument.SekcjaUchwalaWSprawieVisible, dokument.SekcjaDanePodstawoweReadOnly);
			UstawSekcje("SekcjaRozstrzygniecieNadzorcze", dokument.SekcjaRozstrzygniecieVisible, dokument.SekcjaRozstrzygniecieReadOnly);
			UstawSekcje("SekcjaSOP", dokument.SekcjaSOPWidoczna, dokument.SekcjaDanePodstawoweReadOnly);
			UstawSekcje("SekcjaUwagiRIO", dokument.SekcjaUwagiRIOWidoczna, dokument.SekcjaUwagiRIOReadOnly);
			UstawSekcje("SekcjaAtrybuty", true, dokument.SekcjaAtrybutyReadOnly);
			UstawSekcje("SekcjaDokumentowZwiazanych", true, dokument.SekcjaDokumentyPowiazaneReadOnly);
			// The Dotyczy field and its label are hidden separately from the visibility of the
			// section that holds them.
			uiDotyczyTxt.Visible = dokument.CzyWidocznyCzegoDotyczy;
			labelDotyczy.Visible = dokument.CzyWidocznyCzegoDotyczy;
		}

		private void UstawSekcje(string klucz, bool widoczna, bool tylkoDoOdczytu)
		{
			// A key the explorer bar does not contain gives null and the call does nothing, so a
			// renamed group silently keeps its designer state.
			ExplorerBarGroup grupa = uiExplorerBar.Groups[klucz];
			if (grupa == null)
				return;
			grupa.Visible = widoczna;
			// Read-only is applied by disabling the whole container, which disables every control
			// in it; a group without a container only has its visibility set.
			if (grupa.ContainerControl != null)
				grupa.ContainerControl.Enabled = !tylkoDoOdczytu;
		}

		/// <summary>
		/// Polecenie "Przejdź do załącznika": jedno podpolecenie na każdy załącznik dokumentu.
		/// </summary>
		private void InicjujPrzejsciaDoZalacznikow(Dokument dokument)
		{
			// If the command manager has no parent command, no subcommands are added.
			UICommand przejdz = uiCommandManager.Commands["_uiPrzejdzDoZalacznika"];
			if (przejdz == null)
				return;
			// Each subcommand key is the prefix, a comma and the attachment's dictionary ID, e.g.
			// "_uiPrzejdzDoZalacznika," followed by the GUID text. uiCommandManager_CommandClick
			// cuts off the prefix and parses the rest as a Guid. The caption is the attachment's
			// name.
			foreach (DataRowView zalacznik in dokument.SloZalaczniki)
				przejdz.Commands.Add(new UICommand("_uiPrzejdzDoZalacznika," + zalacznik[NameFactory.ad_Slownik.ID], Convert.ToString(zalacznik[NameFactory.ad_Slownik.Nazwa])));
		}

		/// <summary>
		/// Keys handled by this override never reach the base handler.
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			string klucz = e.Command.Key;
			// Exact keys are tested first. Attachment subcommands are matched by the prefix
			// including its comma, and the text after the prefix is parsed as the Guid passed to
			// PodajZalacznik. The parent key, which has no comma, goes to the base handler like
			// any other unmatched key.
			if (klucz == "_uiWeryfikuj")
				Weryfikuj();
			else if (klucz == "_uiSprostuj")
				BestiaObjectViewer.DisplayObject(Dokument.StworzSprostowanie(), this);
			else if (klucz == "_uiPrzygotujDoWyslania")
				BestiaObjectViewer.DisplayObject(Dokument.Wyslij(), this);
			else if (klucz.StartsWith("_uiPrzejdzDoZalacznika,"))
				BestiaObjectViewer.DisplayObject(Dokument.PodajZalacznik(new Guid(klucz.Substring("_uiPrzejdzDoZalacznika,".Length))), this);
			else
				base.uiCommandManager_CommandClick(sender, e);
		}

		private void Weryfikuj()
		{
			// The wait cursor covers the whole verification, and the finally block restores the
			// normal cursor even if verification throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				// Pushes values still held in controls into the document, so verification checks
				// what the user has typed but not yet committed.
				commitBinding(this);
				Dokument.Weryfikuj();
				// After verifying, the errors grid is rebound to the verifier's error table, and
				// the errors group, when present, is expanded so the result is in view.
				_uiBledyGrid.GridControl.SetDataSource("", Dokument.Weryfikator.TabelaBledow, false);
				ExplorerBarGroup bledy = uiExplorerBar.Groups["SekcjaBledy"];
				if (bledy != null)
					bledy.Expanded = true;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Podpisy elektroniczne dokumentu w siatce podpisów.
		/// </summary>
		private void PokazPodpisy()
		{
			// On every call the grid gets a new BindingList over the document's signature list, so
			// after an add, a removal or expanding the section it shows the list as it is now. A
			// null list leaves the grid with no source.
			uiPodpisyGrid.SetDataSource("ListaPodpisow", Dokument.ListaPodpisow == null ? null : new BindingList<PodpisXades>(Dokument.ListaPodpisow), false);
		}

		private PodpisXades WybranyPodpis
		{
			// Null when the grid has no current row or the row's item is not a PodpisXades.
			get { return uiPodpisyGrid.GetRow() == null ? null : uiPodpisyGrid.GetRow().DataRow as PodpisXades; }
		}

		private void uiDodajPodpisButton_Click(object sender, EventArgs e)
		{
			// Pending edits are committed first, so the document is signed with the values shown
			// on screen.
			commitBinding(this);
			// The role selection dialog is attached to the document only for the AddSignature call
			// and detached right after it.
			Dokument.WyborRoli += SignerRolesForm.WybierzRole;
			Dokument.AddSignature(new List<Dokument> { Dokument });
			Dokument.WyborRoli -= SignerRolesForm.WybierzRole;
			PokazPodpisy();
		}

		private void uiUsunPodpisButton_Click(object sender, EventArgs e)
		{
			PodpisXades podpis = WybranyPodpis;
			// With no signature selected, nothing is removed.
			if (podpis == null)
				return;
			Dokument.RemoveSignature(podpis);
			PokazPodpisy();
		}

		/// <summary>
		/// Weryfikacja zaznaczonego podpisu albo (pole "Wszystkie") wszystkich podpisów.
		/// </summary>
		private void uiVerifyButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// If "all" is ticked, every signature of the document is verified in turn;
				// otherwise only the selected one is, and with none selected nothing is verified.
				if (uiVerifyAllSignaturesCheckBox.Checked)
				{
					foreach (PodpisXades podpis in Dokument.ListaPodpisow)
						Dokument.VerifySignature(podpis);
				}
				else if (WybranyPodpis != null)
					Dokument.VerifySignature(WybranyPodpis);
				// Reloads the grid rows after verification.
				uiPodpisyGrid.Refetch();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void uiShowCertificateButton_Click(object sender, EventArgs e)
		{
			PodpisXades podpis = WybranyPodpis;
			// Certificate details open in a modal dialog, and only when a signature is selected.
			if (podpis != null)
				new Widok.Administracja.SzczegolyWeryfikacjiPodpisuForm(podpis.ToString(), false).ShowDialog(this);
		}

		private void uiSprawdzSpojnoscButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Edits are committed before the consistency check, for the same reason as in
				// Weryfikuj.
				commitBinding(this);
				Dokument.SprawdzSpojnoscDanych();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Parametry wydruku dokumentu elektronicznego przechodzą do dokumentu (i jego wiersza) przy każdej zmianie, nie przy wypełnianiu kontrolek.
		/// </summary>
		private void ParametryWydruku_Changed(object sender, EventArgs e)
		{
			// Skips the events fired while the constructor fills the controls.
			if (_wypelnianieParametrowWydruku)
				return;
			// Every setting is copied from its control on each change, whichever control fired,
			// and ZapiszUstawieniaWydruku then stores them, so one handler can serve all the print
			// controls.
			Dokument.UstawieniaWydruku.PrzedsOstatniRok = uiPrzedsOstatniRok.Value;
			Dokument.UstawieniaWydruku.PrzedsTylkoZmiany = uiPrzedsTylkoZmiany.Checked;
			Dokument.UstawieniaWydruku.PrzedsUkryjRezygnacje = uiPrzedsUkryjRezygnacje.Checked;
			Dokument.UstawieniaWydruku.PrzedsPokazZmiane = uiPrzedsPokazZmiane.Checked;
			Dokument.UstawieniaWydruku.WPFUkryjEOP = uiWPFUkryjEOP.Checked;
			Dokument.UstawieniaWydruku.WPFPokazPrzewidywaneWykonanie = uiWPFPokazPrzewidywaneWykonanie.Checked;
			Dokument.UstawieniaWydruku.WPFPokazPoprzednieWykonanie = uiWPFPokazPoprzednieWykonanie.Checked;
			Dokument.UstawieniaWydruku.WPFPokazZmiane = uiWPFPokazZmiane.Checked;
			Dokument.ZapiszUstawieniaWydruku();
		}

		/// <summary>
		/// Załącznik do wydruku dokumentu elektronicznego (kod w CheckedValue pola) w pl_ZalacznikDruk; załącznika, którego dokument nie ma, model nie pozwala zaznaczyć.
		/// </summary>
		private void printBox_CheckedChanged(object sender, EventArgs e)
		{
			// Both print boxes share this handler; the attachment code comes from the box's
			// CheckedValue.
			Janus.Windows.EditControls.UICheckBox pole = (Janus.Windows.EditControls.UICheckBox)sender;
			string kod = (string)pole.CheckedValue;
			// Returns during the fill, or when the box already matches the document's state. This
			// also stops the second event raised when the box is unticked below, because the
			// document's state for that code is still unticked.
			if (_wypelnianieParametrowWydruku || pole.Checked == Dokument.WydrukZalacznikowWpfStan(kod))
				return;
			// Ticking an attachment the document does not allow undoes the tick and leaves the
			// document unchanged; any other change is stored for that code.
			if (pole.Checked && !Dokument.CzyMoznaZaznaczycZalacznikDoDruku(kod))
				pole.Checked = false;
			else
				Dokument.WydrukZalacznikowWpfUstawStan(kod, pole.Checked);
		}

		private void _uiJstCombo_JstIDChanged(object sender, EventArgs e)
		{
			// Forwards the unit ID chosen in the combo to the document; JstConstID is kept in step
			// by its own binding.
			Dokument.JstID = _uiJstCombo.JstID;
		}

		/// <summary>
		/// Dowiązanie dokumentów, które wchodzą w życie wcześniej: lista wyboru dokumentów.
		/// </summary>
		private void _uiDowiazUchwaly_Click(object sender, EventArgs e)
		{
			// Opens the selection list the document builds, using its filter for related
			// documents.
			BestiaObjectViewer.DisplayObject(Dokument.WybierzUchwale(Dokument.zwiazaneDokumentyFiltr()), this);
		}

		private void uiUsunButton_Click(object sender, EventArgs e)
		{
			// Deletes the data row behind the current grid row. A row added since the last accept
			// is removed outright, while an existing row is marked as deleted.
			DataRowView wiersz = _uiDokumentyZwiazaneGrid.GetRow() == null ? null : _uiDokumentyZwiazaneGrid.GetRow().DataRow as DataRowView;
			if (wiersz != null)
				wiersz.Row.Delete();
		}

		/// <summary>
		/// Rozwinięcie sekcji podpisów pokazuje bieżące podpisy dokumentu.
		/// </summary>
		private void uiExplorerBar_GroupExpanding(object sender, GroupCancelEventArgs e)
		{
			// Expanding the signature section reloads the grid so it shows the document's current
			// signature list.
			if (e.Group.Key == "SekcjaPodpisElektroniczny")
				PokazPodpisy();
		}

		private void uiKopiujDoSchowkaWeksportowanyXml_Click(object sender, EventArgs e)
		{
			// Copies to the clipboard the text returned by SkryptSqlWeksportowanyXml.
			Clipboard.SetText(Dokument.SkryptSqlWeksportowanyXml());
		}

		/// <summary>
		/// Skrypt SQL, który odtwarza obecne statusy dokumentu (ad_BitowaCechaRealizacja).
		/// </summary>
		private void uiKopiujDoSchowkaStanStatusowSQL_Click(object sender, EventArgs e)
		{
			StringBuilder skrypt = new StringBuilder();
			// The script first declares the document ID and deletes all its status rows, then
			// inserts one row per ticked status. For example, two ticked statuses give a DECLARE,
			// a DELETE and two INSERT lines, each ending with CR LF.
			skrypt.AppendFormat("DECLARE @obiekt uniqueidentifier = '{0}'\r\n", Dokument.ID);
			skrypt.AppendFormat("DELETE FROM {0} WHERE {1} = @obiekt\r\n", "ad_BitowaCechaRealizacja", NameFactory.ad_BitowaCechaRealizacja.Obiekt);
			foreach (DataRowView cecha in Dokument.StatusManager.Cechy)
			{
				// A status is skipped unless its Zaznacz value is a true bool and its ID is not
				// DBNull, so statuses without an ID produce no INSERT.
				if (!(cecha["Zaznacz"] is bool) || !(bool)cecha["Zaznacz"] || cecha[NameFactory.ad_BitowaCechaRealizacja.ID] == DBNull.Value)
					continue;
				skrypt.AppendFormat("INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}', @obiekt, '{6}', '{7}')\r\n", "ad_BitowaCechaRealizacja",
					NameFactory.ad_BitowaCechaRealizacja.ID, NameFactory.ad_BitowaCechaRealizacja.Obiekt, NameFactory.ad_BitowaCechaRealizacja.mslo_ID, NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID,
					cecha[NameFactory.ad_BitowaCechaRealizacja.ID], cecha[NameFactory.ad_BitowaCechaRealizacja.mslo_ID], cecha[NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID]);
			}
			Clipboard.SetText(skrypt.ToString());
		}

		/// <summary>
		/// Skrypt SQL, który usuwa obecny status dokumentu (wraca do poprzedniego).
		/// </summary>
		private void uiKopiujDoSchowkaSQL_Click(object sender, EventArgs e)
		{
			// Only the current status row is deleted: the filter pairs the document ID with the
			// status manager's AktualnyCecha, so earlier statuses remain.
			Clipboard.SetText(string.Format("DELETE FROM {0} WHERE {1} = '{2}' AND {3} = '{4}'\r\n", "ad_BitowaCechaRealizacja",
				NameFactory.ad_BitowaCechaRealizacja.Obiekt, Dokument.ID, NameFactory.ad_BitowaCechaRealizacja.Cecha_slo_ID, Dokument.StatusManager.AktualnyCecha));
		}

		/// <summary>
		/// Przycisk "Test": wynik eksportu dokumentu do XML.
		/// </summary>
		private void uiButtonTest_Click(object sender, EventArgs e)
		{
			// The XML view opens without blocking, with this screen as its parent content.
			new Widok.Komunikacja.XmlContent(Dokument.TestEksport(), this).Show();
		}

		private void uiKolejnosc_Click(object sender, EventArgs e)
		{
		}

		private void label10_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on explicit disposal; the base class then releases the
			// rest.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
