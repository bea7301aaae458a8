/*
 * Edits one user account in a detail panel. The constructor binds a Uzytkownik model to the login,
 * password, description, lock, affiliation, login-history and ObiegDok credential controls, and
 * loads the user's roles into a grid. Each rights action, whether from the Prawa button or its
 * drop-down commands, first validates and saves through _element and then opens a rights viewer
 * for the current user's role id. The password box handler pushes each keystroke into the model
 * and refreshes the strength bar. The role grid builds its own filter from the filter row instead
 * of using the grid's default one.
 */
using System;
using System.Windows.Forms;
using Widok.Common;
using Model;
using Model.Administracja;
using PelveVia.Ui;
using Velletec.Library.Grid;
using DBWrapper.ACL;
using DBWrapper.Codes;

namespace Widok.Administracja
{
	public partial class UzytkownikContent : BestiaDetailedContentUI
	{
		/// <summary>
		/// The model that every binding and handler here reads and writes. It is assigned in the
		/// constructor before any binding, so the handlers can dereference it.
		/// </summary>
		private Uzytkownik uzytkownik;
		private BestiaExplorerBar uiExplorerBar;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private System.Windows.Forms.Label labelDescription;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxFirstDescription;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPassword;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelLogin;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxLogin;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
		private Grid gridRole;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPasswordRepeat;
		private System.Windows.Forms.Label labelPasswordRepeat;
		private Janus.Windows.EditControls.UICheckBox uiCheckBoxZablokowany;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawa;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaJednostki;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaStatusy;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaRaporty;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaGrupyRaportow;
		private BestiaUIButton uiButtonPrawa;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaGroup;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaGroup1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawa1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaJednostki1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaStatusy1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaGrupyRaportow1;
		private Janus.Windows.UI.CommandBars.UICommand _uiPrawaRaporty1;
		private BestiaUIButton bestiaUIButtonPrzebuduj;
		private System.Windows.Forms.Label labelHasloSlabe;
		private System.Windows.Forms.Label labelHasloSilne;
		private Janus.Windows.EditControls.UIProgressBar uiProgressBarSilaHasla;
		private BestiaUIButton bestiaUIButtonPrzebudujServer;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxObiegDokHaslo;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxObiegDokLogin;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxObiegDokHasloPowtorzone;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelPrzynaleznoscUsera;
		private Janus.Windows.EditControls.UIComboBox uiPrzynaleznoscUseraComboBox;
		private BestiaUIButton uiButtonOpcje;
		private Janus.Windows.EditControls.UICheckBox uiCheckBoxHasloStartowe;
		private System.Windows.Forms.Label labelOstUdaneLog;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxDataOstatniegoUdanegoLogowania;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxDataOstatniegoNieudanegoLogowania;
		private Janus.Windows.EditControls.UICheckBox uiCheckBoxBlokadaLogowania;
		private System.Windows.Forms.Label labelLiczbaBlednychProbLogowaniaLicznik;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxLiczbaBlednychProbLogowaniaBlokady;
		private System.Windows.Forms.Label labelLiczbaBlednychProbLogowania;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxLiczbaBlednychProbLogowania;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxDataOstatniegoNieudanegoLogowaniaBlokady;
		private System.Windows.Forms.Label labelOstNieUdaneLog;
		private System.Windows.Forms.Label labelOstNieUdaneLogBlokady;
		/// <summary>
		/// Dispose in the designer part disposes this only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UzytkownikContent(Uzytkownik uzytkownik, AbstractContent parent)
			: base(uzytkownik, parent)
		{
			// Must run first, because every binding and property set below targets controls that
			// this call creates.
			InitializeComponent();

			PrzypiszKlawiszF1(this);

			this.uzytkownik = uzytkownik;

			// "Id" is passed as the key column. The same column is hidden from view further down.
			gridRole.SetDataSource("Id", uzytkownik.Role, false);
			DataBindings.Add("Caption", uzytkownik, "LoginOnTab");
			DataBindings.Add("CaptionOnTab", uzytkownik, "LoginOnTab");

			editBoxLogin.DataBindings.Add("Text", uzytkownik, "Login");
			editBoxLogin.DataBindings.Add("ReadOnly", uzytkownik, "LoginReadOnly");

			editBoxPassword.DataBindings.Add("Text", uzytkownik, "Password");
			editBoxPassword.DataBindings.Add("ReadOnly", uzytkownik, "ReadOnly");

			editBoxPasswordRepeat.DataBindings.Add("Text", uzytkownik, "PasswordRepeat");
			editBoxPasswordRepeat.DataBindings.Add("ReadOnly", uzytkownik, "ReadOnly");

			editBoxFirstDescription.DataBindings.Add("Text", uzytkownik, "Opis");
			editBoxFirstDescription.DataBindings.Add("ReadOnly", uzytkownik, "ReadOnly");

            // The Enabled bindings let the model switch each checkbox on or off independently of
            // its Checked value.
            uiCheckBoxHasloStartowe.DataBindings.Add("Checked", uzytkownik, "WymusZmianeHasla");
            uiCheckBoxHasloStartowe.DataBindings.Add("Enabled", uzytkownik, "WymusZmianeHaslaEnabled");

			uiCheckBoxZablokowany.DataBindings.Add("Checked", uzytkownik, "Zablokowany");
            uiCheckBoxZablokowany.DataBindings.Add("Enabled", uzytkownik, "ZablokowanyEnabled");

            // Set once rather than bound, so later model changes do not move this checkbox. It
            // starts checked if either the temporary or the permanent lock flag is true.
            // Unchecking it later runs the handler in the designer part, which resets
            // LiczbaBlednychProbLogowaniaBlokady to 0.
            uiCheckBoxBlokadaLogowania.Checked = (uzytkownik.CzasowoZablokowany || uzytkownik.NaStaleZablokowany);
            uiCheckBoxBlokadaLogowania.DataBindings.Add("Enabled", uzytkownik, "BlokadaLogowaniaEnabled");
			uiProgressBarSilaHasla.DataBindings.Add("Value", uzytkownik, "SilaHasla");
			uiPrzynaleznoscUseraComboBox.DataBindings.Add("Text", uzytkownik, "Przynaleznosc");
			// Items are cleared before DataSource is assigned. ValueMember and DisplayMember are
			// both "sp_Opis", so the Text bound to Przynaleznosc is the same description the list
			// shows.
			uiPrzynaleznoscUseraComboBox.Items.Clear();
			uiPrzynaleznoscUseraComboBox.DataSource = uzytkownik.getListaSlownikaPrzynaleznosci();
			uiPrzynaleznoscUseraComboBox.ValueMember = "sp_Opis";
			uiPrzynaleznoscUseraComboBox.DisplayMember = "sp_Opis";

			// These boxes only display login history. Three are read-only in the designer and two
			// are disabled.
			editBoxDataOstatniegoUdanegoLogowania.DataBindings.Add("Text", uzytkownik, "DataOstatniegoUdanegoLogowania");
			editBoxDataOstatniegoNieudanegoLogowania.DataBindings.Add("Text", uzytkownik, "DataOstatniegoNieudanegoLogowania");
			editBoxLiczbaBlednychProbLogowania.DataBindings.Add("Text", uzytkownik, "LiczbaBlednychProbLogowania");
			editBoxLiczbaBlednychProbLogowaniaBlokady.DataBindings.Add("Text", uzytkownik, "LiczbaBlednychProbLogowaniaBlokady");
			editBoxDataOstatniegoNieudanegoLogowaniaBlokady.DataBindings.Add("Text", uzytkownik, "DataOstatniegoNieudanegoLogowaniaBlokady");

			// The DEBUG counter rows are hidden. The group is then shrunk by 42 pixels so no blank
			// band remains; the designer's 276 becomes 234.
			labelLiczbaBlednychProbLogowania.Visible = false;
			editBoxLiczbaBlednychProbLogowania.Visible = false;
			labelLiczbaBlednychProbLogowaniaLicznik.Visible = false;
			editBoxLiczbaBlednychProbLogowaniaBlokady.Visible = false;
			editBoxLiczbaBlednychProbLogowaniaBlokady.Visible = false;
			labelOstNieUdaneLogBlokady.Visible = false;
			editBoxDataOstatniegoNieudanegoLogowaniaBlokady.Visible = false;
			uiExplorerBar.Groups["GroupUzytkownik"].ContainerHeight =
				uiExplorerBar.Groups["GroupUzytkownik"].ContainerHeight - 42;

            // The ObiegDok login shares LoginReadOnly with the main login box. Both passwords bind
            // to the ...DoFormatki properties rather than to a stored value.
            editBoxObiegDokLogin.DataBindings.Add("Text", uzytkownik, "ObiegDokLogin");
            editBoxObiegDokLogin.DataBindings.Add("ReadOnly", uzytkownik, "LoginReadOnly");
            editBoxObiegDokHaslo.DataBindings.Add("Text", uzytkownik, "ObiegDokHasloDoFormatki");
            editBoxObiegDokHasloPowtorzone.DataBindings.Add("Text", uzytkownik, "ObiegDokHasloDoFormatkiPowtorzone");
            editBoxObiegDokHaslo.DataBindings.Add("ReadOnly", uzytkownik, "ReadOnly");


			// Hides the key column set by SetDataSource, so only the role data is shown.
			gridRole.InvisibleColumns.Add(gridRole.RootTable.Columns["Id"]);

			// Read once at construction, so the grid's edit permission does not follow later
			// changes to ReadOnly.
			gridRole.AllowEditBoolean = !uzytkownik.ReadOnly;

			// The drop-down reuses the command manager's commands by key, so its clicks reach
			// uiCommandManager_CommandClick below.
			uiButtonPrawa.DropDownContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			uiButtonPrawa.DropDownContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawa"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaJednostki"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaStatusy"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaGrupyRaportow"]);
			uiButtonPrawa.DropDownContextMenu.Commands.Add(uiCommandManager.Commands["_uiPrawaRaporty"]);

			// Both rebuild buttons start hidden. Their handlers only validate and save.
			bestiaUIButtonPrzebuduj.Visible = false;
			bestiaUIButtonPrzebudujServer.Visible = false;

			// The ObiegDok group is hidden, even though its fields are bound above.
			uiExplorerBar.GroupHide("GroupPozostaleDane");
			Manager.UserHasAccess(Administracja_OpcjeInnychUzytkownikow.Dostep);

			// Enabled only for a user that has a Guid and is either the logged-in user or visible
			// to a caller with Administracja_OpcjeInnychUzytkownikow access. A new user with
			// Guid.Empty always gets a disabled button.
			uiButtonOpcje.Enabled = uzytkownik.Guid != Guid.Empty && (uzytkownik.Guid == Manager.Acl.LoggedUser.Id || Manager.UserHasAccess(Administracja_OpcjeInnychUzytkownikow.Dostep));
		}
        
        /// <summary>
        /// Builds one AND-combined condition from every non-null filter-row cell and replaces the
        /// grid's filter with it. If every cell is null, the result is an empty condition.
        /// </summary>
        private void gridRole_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clears the old condition first, so cells that were emptied no longer filter.
            gridRole.RootTable.FilterCondition = null;
            Janus.Windows.GridEX.GridEXFilterCondition finalCondition = new Janus.Windows.GridEX.GridEXFilterCondition();
            foreach (Janus.Windows.GridEX.GridEXCell cell in gridRole.FilterRow.Cells)
            {
                if (cell.Value != null)
                {
                    if (cell.Column.Type == typeof(System.DateTime))
                    {
                        // A date cell matches the whole chosen day, from midnight to one
                        // millisecond before the next midnight, whatever time the cell holds.
                        System.DateTime dtStart = new DateTime(((System.DateTime)cell.Value).Year, ((System.DateTime)cell.Value).Month, ((System.DateTime)cell.Value).Day, 0, 0, 0);
                        System.DateTime dtEnd = dtStart.AddDays(1).AddMilliseconds(-1);
                        finalCondition.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, new Janus.Windows.GridEX.GridEXFilterCondition(cell.Column, Janus.Windows.GridEX.ConditionOperator.Between, dtStart, dtEnd));
                    }
                    else
                    {
                        // Non-date cells match by prefix: a value "Adm" keeps rows whose column
                        // begins with "Adm".
                        finalCondition.AddCondition(Janus.Windows.GridEX.LogicalOperator.And, new Janus.Windows.GridEX.GridEXFilterCondition(cell.Column, Janus.Windows.GridEX.ConditionOperator.BeginsWith, cell.Value));
                    }
                }
            }

            gridRole.RootTable.FilterCondition = finalCondition;
        }

		/// <summary>
		/// Handles the five rights commands and passes every other key to the base handler. The
		/// wait cursor is shown for the whole switch.
		/// </summary>
		protected override void uiCommandManager_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			switch (e.Command.Key)
			{
				case "_uiPrawa":
					// If validation fails, nothing is saved and no viewer opens. Otherwise the
					// data is saved first, so the viewer, built from AktualnyUzytkownik's role id,
					// works on stored data.
					if(_element.WeryfikujDane())
					{
						_element.ZapiszDane();
						BestiaObjectViewer.DisplayObject(new Prawa(uzytkownik.AktualnyUzytkownik.Role.Id), this);
					}
					break;

				case "_uiPrawaJednostki":
					if(_element.WeryfikujDane())
					{
						_element.ZapiszDane();
						BestiaObjectViewer.DisplayObject(new PrawaJednostki(uzytkownik.AktualnyUzytkownik.Role.Id), this);
					}
					break;

				case "_uiPrawaStatusy":
					if(_element.WeryfikujDane())
					{
						_element.ZapiszDane();
						BestiaObjectViewer.DisplayObject(new PrawaStatusy(uzytkownik.AktualnyUzytkownik.Role.Id), this);
					}
					break;

				case "_uiPrawaGrupyRaportow":
					if(_element.WeryfikujDane())
					{
						_element.ZapiszDane();
						// Unlike the three cases above, this one loads the report groups for the
						// role through DBPrawa and wraps them in AbstractPrawa with the
						// Raporty_GrupaRaportow domain.
						var prawaDoGrupRaportow = new AbstractPrawa(uzytkownik.AktualnyUzytkownik.Role, Raporty_GrupaRaportow.Domain,
																	new global::DBWrapper.Administracja.DBPrawa().GetGrupyRaportow(
																		uzytkownik.AktualnyUzytkownik.Role.Id), 14);
						BestiaObjectViewer.DisplayObject(prawaDoGrupRaportow, this);
					}
					break;

				case "_uiPrawaRaporty":
					if(_element.WeryfikujDane())
					{
						_element.ZapiszDane();
						// Same pattern as the report-group case, but it loads individual reports
						// under the Raporty_Raport domain.
						var prawaDoRaportow = new AbstractPrawa(uzytkownik.AktualnyUzytkownik.Role, Raporty_Raport.Domain,
																new global::DBWrapper.Administracja.DBPrawa().GetRaporty(
																	uzytkownik.AktualnyUzytkownik.Role.Id), 14);
						BestiaObjectViewer.DisplayObject(prawaDoRaportow, this);
					}
					break;

				default:
					base.uiCommandManager_CommandClick(sender, e);
					break;
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Does the same as the "_uiPrawa" command: validate, save, then show Prawa for the role.
		/// </summary>
		private void uiButtonPrawa_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			if (_element.WeryfikujDane())
			{
				_element.ZapiszDane();
				BestiaObjectViewer.DisplayObject(new Prawa(uzytkownik.AktualnyUzytkownik.Role.Id), this);
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Does exactly the same as the server-side handler below: validate, then save. Neither
		/// recomputes anything itself.
		/// </summary>
		private void bestiaUIButtonPrzebudujClient_Click(object sender, EventArgs e)
		{
			if (_element.WeryfikujDane())
			{
				_element.ZapiszDane();
			}
		}

		private void bestiaUIButtonPrzebudujServer_Click(object sender, EventArgs e)
		{
			if (_element.WeryfikujDane())
			{
				_element.ZapiszDane();
			}
		}

		/// <summary>
		/// Writes the text straight into the model instead of waiting for the bound Password to
		/// update. This lets the strength bar follow every keystroke. Setting VerifyThePassword
		/// marks the password as changed in the model.
		/// </summary>
		private void editBoxPassword_TextChanged(object sender, EventArgs e)
		{
			uzytkownik.Password = editBoxPassword.Text;
			uiProgressBarSilaHasla.Value = uzytkownik.SilaHasla;
			uzytkownik.VerifyThePassword = true;
		}
	}
}
