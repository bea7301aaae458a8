/*
 * Builds the editor for one multi-year undertaking. InitializeComponent creates the controls, and
 * only then does the constructor bind each control to a property of the model object and wire the
 * extra handlers, so that order must stay. The unit and JO combos are each bound through one
 * identifier, and their change handlers copy the other identifier into the model. A change of the
 * start year writes RokOd at once and reloads the JO list. The tasks grid shows the model's
 * ZadaniaPowiazane, which a static task-change event refreshes until the Closed handler detaches
 * it.
 */
namespace Widok.UchwalyWPF
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Janus.Windows.UI.Dock;
	using Janus.Windows.ExplorerBar;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.EditControls;
	using Model.Uchwaly;

	/// <summary>
	/// Detail editor for a multi-year undertaking. Every editable field is bound to the model
	/// object passed in, and most also follow its TylkoDoOdczytu flag.
	/// </summary>
	public class PrzedsiewziecieContent: Widok.Common.BestiaDetailedContentUI
	{
		private Widok.Common.BestiaExplorerBar explorerBar;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl1;
		private System.Windows.Forms.Label labelNazwa;
		private System.Windows.Forms.Label labelJednostka;
		private System.Windows.Forms.Label labelCel;
		private System.Windows.Forms.Label labelOpis;
		private System.Windows.Forms.Label labelRokOd;
		private System.Windows.Forms.Label labelRokDo;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxNazwa;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxCel;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxOpis;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDownRokOd;
		private Widok.Common.BestiaJSTCombo jstCombo;
		private Janus.Windows.EditControls.UIComboBox uiKategoriaCombo;
		private System.Windows.Forms.Label labelKategoria;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDownRokDo;
		private System.Windows.Forms.Label labelJO;
		private Widok.Common.BestiaJOCombo joCombo;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerZadania;
		private Velletec.Library.Grid.Grid uiZadaniaGrid;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxID;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxSymbol;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.ExplorerBar.ExplorerBarContainerControl explorerBarContainerControl3;
		private Widok.Common.Calendar uiDataOstAktualizacji;
		private System.Windows.Forms.Label label4;
		private Widok.Common.Calendar uiDataUtworzenia;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelRokZakniecia;
		private Widok.Common.BestiaIntegerUpDown integerUpDownRokZamkniecia;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This casts the base Element on every access and throws if the element is not a
		/// Przedsiewziecie.
		/// </summary>
		private Model.UchwalyWPF.Przedsiewziecie ElementK 
		{
			get
			{
				return (Model.UchwalyWPF.Przedsiewziecie)this.Element;
			}
		}
		public PrzedsiewziecieContent(Model.UchwalyWPF.Przedsiewziecie program, PelveVia.Ui.AbstractContent parent) : base(program, parent)
		{
			// InitializeComponent has to run first: every binding and handler below uses controls
			// it creates, and before it runs those fields are null.
			InitializeComponent();
			// This Closed handler is what removes the static Zadanie.DatabaseChanged subscription
			// added further down, so the two subscriptions belong together.
			Closed+=new  PelveVia.Ui.CloseContentEventHandler(PrzedsiewziecieContent_Closed);
			this.editBoxID.DataBindings.Add(new System.Windows.Forms.Binding("Text", program, "ID"));
			// The designer marks the ID box read-only, but this binding replaces that with the
			// model's TylkoDoOdczytu. The ID is therefore editable whenever that flag is false.
			this.editBoxID.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.editBoxSymbol.DataBindings.Add(new System.Windows.Forms.Binding("Text", program, "Symbol"));
			this.editBoxSymbol.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.editBoxNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", program, "Nazwa"));
			this.editBoxNazwa.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.jstCombo.JSTDataView = program.SlownikJednostek;
			this.jstCombo.DataBindings.Add(new System.Windows.Forms.Binding("JstConstID", program, "JednostkaConstID"));
			this.jstCombo.JstIDChanged+=new EventHandler(jstCombo_JstIDChanged);
			this.jstCombo.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			// This list depends on RokOd and is reloaded whenever the start year changes.
			joCombo.JSTDataView = ElementK.SlownikJO;
			joCombo.DataBindings.Add(new System.Windows.Forms.Binding("JstID", program, "JOID"));
			joCombo.JstIDChanged+=new EventHandler(joCombo_JstIDChanged);
			joCombo.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.editBoxCel.DataBindings.Add(new System.Windows.Forms.Binding("Text", program, "Cel"));
			this.editBoxCel.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.editBoxOpis.DataBindings.Add(new System.Windows.Forms.Binding("Text", program, "Opis"));
			this.editBoxOpis.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			// RokOd has both this two-way binding and the ValueChanged handler wired in
			// InitializeComponent. Only the handler also refreshes the JO list.
			this.integerUpDownRokOd.DataBindings.Add(new System.Windows.Forms.Binding("Value", program, "RokOd"));
			this.integerUpDownRokOd.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));
			this.integerUpDownRokDo.DataBindings.Add(new System.Windows.Forms.Binding("Value", program, "RokDo"));
			// The end year follows its own read-only flag, so it can stay locked while the other
			// fields are editable.
			this.integerUpDownRokDo.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "RokDoTylkoDoOdczytu"));
			// Like the RokOd and RokDo spinners, this one is limited in InitializeComponent to the
			// years 2000 through 3000.
			this.integerUpDownRokZamkniecia.DataBindings.Add(new System.Windows.Forms.Binding("Value", program, "RokZamkniecia"));
			// This control is bound through Enabled rather than ReadOnly, so it is greyed out when
			// the model does not allow closing-year edits.
			this.integerUpDownRokZamkniecia.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", program, "RokZamknieciaEdytowalny"));
			
			// DataSource, DisplayMember and ValueMember are set before the SelectedValue binding
			// so that the bound ID can be matched to a row.
			uiKategoriaCombo.DataSource = program.SlownikKategoriiPrzedsiewziec;
			uiKategoriaCombo.DisplayMember = "slo_Nazwa";
			uiKategoriaCombo.ValueMember = "slo_ID";
			this.uiKategoriaCombo.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", program, "Kategoria_slo_ID"));
			this.uiKategoriaCombo.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", program, "TylkoDoOdczytu"));

			// The two date controls get no ReadOnly binding. They keep the ReadOnly = true set in
			// InitializeComponent, so they only show the model's creation and last-change dates,
			// whatever TylkoDoOdczytu says.
			this.uiDataUtworzenia.DataBindings.Add("Value", program, "DataUtworzenia");
			this.uiDataOstAktualizacji.DataBindings.Add("Value", program, "DataOstAktualizacji");

			// The tasks group is shown or hidden only here, once, when the editor is built.
			if (((Model.UchwalyWPF.Przedsiewziecie)this.Element).ZadaniaDostepne)
			{
				// The string "Zadania" must match the Key of the third group built in
				// InitializeComponent. That group starts collapsed, so even when shown the user
				// has to expand it.
				explorerBar.GroupShow("Zadania");
			}
			else
			{
				explorerBar.GroupHide("Zadania");
			}
			// The grid is built with adding, editing and deleting turned off, so the linked tasks
			// are only displayed here and not changed from this editor.
			this.uiZadaniaGrid.SetDataSource("", ElementK.ZadaniaPowiazane, false);

			// This subscribes to a static event, so a change to any task reloads the linked list
			// of this undertaking.
			Zadanie.DatabaseChanged += Zadanie_DatabaseChanged;

			PrzypiszKlawiszF1(this);
		}

		/// <summary>
		/// The combo is bound through JstConstID. This handler copies the other identifier, JstID,
		/// into JednostkaID, so the model holds both forms of the unit.
		/// </summary>
		private void jstCombo_JstIDChanged(object sender, EventArgs e)
		{
			((Model.UchwalyWPF.Przedsiewziecie)this._element).JednostkaID = this.jstCombo.JstID;
		}

		/// <summary>
		/// This is the reverse of the unit combo: JOID is bound through JstID, and this handler
		/// copies JstConstID into JOConstID.
		/// </summary>
		private void joCombo_JstIDChanged(object sender, EventArgs e)
		{
			((Model.UchwalyWPF.Przedsiewziecie)this._element).JOConstID = this.joCombo.JstConstID;
		}

		/// <summary>
		/// Only the designer container is disposed here. The static task subscription is removed in
		/// PrzedsiewziecieContent_Closed, so any further static subscription should be undone there
		/// too.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			Janus.Windows.GridEX.GridEXLayout uiZadaniaGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrzedsiewziecieContent));
			Velletec.Library.Grid.DefaultLayoutProvider uiZadaniaGrid_DefaultLayoutProvider = new Velletec.Library.Grid.DefaultLayoutProvider();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiGroup3 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			Janus.Windows.ExplorerBar.ExplorerBarGroup uiGroup4 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
			this.explorerBarContainerControl2 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.editBoxID = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.editBoxSymbol = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label1 = new System.Windows.Forms.Label();
			this.explorerBarContainerControl1 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.integerUpDownRokZamkniecia = new Widok.Common.BestiaIntegerUpDown();
			this.labelRokZakniecia = new System.Windows.Forms.Label();
			this.labelJO = new System.Windows.Forms.Label();
			this.joCombo = new Widok.Common.BestiaJOCombo();
			this.integerUpDownRokDo = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.uiKategoriaCombo = new Janus.Windows.EditControls.UIComboBox();
			this.labelKategoria = new System.Windows.Forms.Label();
			this.integerUpDownRokOd = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
			this.jstCombo = new Widok.Common.BestiaJSTCombo();
			this.editBoxOpis = new Janus.Windows.GridEX.EditControls.EditBox();
			this.editBoxCel = new Janus.Windows.GridEX.EditControls.EditBox();
			this.editBoxNazwa = new Janus.Windows.GridEX.EditControls.EditBox();
			this.labelRokDo = new System.Windows.Forms.Label();
			this.labelRokOd = new System.Windows.Forms.Label();
			this.labelOpis = new System.Windows.Forms.Label();
			this.labelCel = new System.Windows.Forms.Label();
			this.labelJednostka = new System.Windows.Forms.Label();
			this.labelNazwa = new System.Windows.Forms.Label();
			this.explorerBarContainerZadania = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiZadaniaGrid = new Velletec.Library.Grid.Grid();
			this.explorerBarContainerControl3 = new Janus.Windows.ExplorerBar.ExplorerBarContainerControl();
			this.uiDataOstAktualizacji = new Widok.Common.Calendar();
			this.label4 = new System.Windows.Forms.Label();
			this.uiDataUtworzenia = new Widok.Common.Calendar();
			this.label3 = new System.Windows.Forms.Label();
			this.explorerBar = new Widok.Common.BestiaExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			this.explorerBarContainerControl2.SuspendLayout();
			this.explorerBarContainerControl1.SuspendLayout();
			this.explorerBarContainerZadania.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiZadaniaGrid)).BeginInit();
			this.explorerBarContainerControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiAnulujButton
			// 
			this.uiAnulujButton.Location = new System.Drawing.Point(571, 378);
			this.uiAnulujButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiAnulujButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiAnulujButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiAnulujButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiOKButton
			// 
			this.uiOKButton.Location = new System.Drawing.Point(440, 378);
			this.uiOKButton.StateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(247)))));
			this.uiOKButton.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
			this.uiOKButton.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
			this.uiOKButton.StateStyles.PressedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(227)))), ((int)(((byte)(234)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(197)))));
			this.uiOKButton.StateStyles.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 420);
			this.uiGroupBox1.Size = new System.Drawing.Size(652, 48);
			// 
			// uiCommandBar1
			// 
			this.uiCommandBar1.Size = new System.Drawing.Size(656, 27);
			// 
			// uiCommandBar2
			// 
			this.uiCommandBar2.Location = new System.Drawing.Point(0, 27);
			this.uiCommandBar2.Size = new System.Drawing.Size(41, 28);
			// 
			// uiCommandBar3
			// 
			this.uiCommandBar3.Location = new System.Drawing.Point(200, 27);
			this.uiCommandBar3.Size = new System.Drawing.Size(370, 28);
			// 
			// explorerBarContainerControl2
			// 
			this.explorerBarContainerControl2.Controls.Add(this.editBoxID);
			this.explorerBarContainerControl2.Controls.Add(this.label2);
			this.explorerBarContainerControl2.Controls.Add(this.editBoxSymbol);
			this.explorerBarContainerControl2.Controls.Add(this.label1);
			this.explorerBarContainerControl2.Location = new System.Drawing.Point(4, -19);
			this.explorerBarContainerControl2.Name = "explorerBarContainerControl2";
			this.explorerBarContainerControl2.Size = new System.Drawing.Size(627, 78);
			this.explorerBarContainerControl2.TabIndex = 5;
			// 
			// editBoxID
			// 
			this.editBoxID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxID.Location = new System.Drawing.Point(112, 21);
			this.editBoxID.MaxLength = 250;
			this.editBoxID.Name = "editBoxID";
			this.editBoxID.ReadOnly = true;
			this.editBoxID.Size = new System.Drawing.Size(497, 22);
			this.editBoxID.TabIndex = 10;
			this.editBoxID.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxID.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "ID";
			// 
			// editBoxSymbol
			// 
			this.editBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxSymbol.Location = new System.Drawing.Point(112, 47);
			this.editBoxSymbol.MaxLength = 50;
			this.editBoxSymbol.Name = "editBoxSymbol";
			this.editBoxSymbol.Size = new System.Drawing.Size(497, 22);
			this.editBoxSymbol.TabIndex = 8;
			this.editBoxSymbol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxSymbol.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "Symbol";
			// 
			// explorerBarContainerControl1
			// 
			this.explorerBarContainerControl1.Controls.Add(this.integerUpDownRokZamkniecia);
			this.explorerBarContainerControl1.Controls.Add(this.labelRokZakniecia);
			this.explorerBarContainerControl1.Controls.Add(this.labelJO);
			this.explorerBarContainerControl1.Controls.Add(this.joCombo);
			this.explorerBarContainerControl1.Controls.Add(this.integerUpDownRokDo);
			this.explorerBarContainerControl1.Controls.Add(this.uiKategoriaCombo);
			this.explorerBarContainerControl1.Controls.Add(this.labelKategoria);
			this.explorerBarContainerControl1.Controls.Add(this.integerUpDownRokOd);
			this.explorerBarContainerControl1.Controls.Add(this.jstCombo);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxOpis);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxCel);
			this.explorerBarContainerControl1.Controls.Add(this.editBoxNazwa);
			this.explorerBarContainerControl1.Controls.Add(this.labelRokDo);
			this.explorerBarContainerControl1.Controls.Add(this.labelRokOd);
			this.explorerBarContainerControl1.Controls.Add(this.labelOpis);
			this.explorerBarContainerControl1.Controls.Add(this.labelCel);
			this.explorerBarContainerControl1.Controls.Add(this.labelJednostka);
			this.explorerBarContainerControl1.Controls.Add(this.labelNazwa);
			this.explorerBarContainerControl1.Location = new System.Drawing.Point(4, 89);
			this.explorerBarContainerControl1.Name = "explorerBarContainerControl1";
			this.explorerBarContainerControl1.Size = new System.Drawing.Size(627, 205);
			this.explorerBarContainerControl1.TabIndex = 1;
			// 
			// integerUpDownRokZamkniecia
			// 
			this.integerUpDownRokZamkniecia.BackColor = System.Drawing.Color.Transparent;
			this.integerUpDownRokZamkniecia.Location = new System.Drawing.Point(436, 173);
			this.integerUpDownRokZamkniecia.Maximum = 3000;
			this.integerUpDownRokZamkniecia.Minimum = 2000;
			this.integerUpDownRokZamkniecia.Name = "integerUpDownRokZamkniecia";
			this.integerUpDownRokZamkniecia.Size = new System.Drawing.Size(77, 20);
			this.integerUpDownRokZamkniecia.TabIndex = 59;
			// 
			// labelRokZakniecia
			// 
			this.labelRokZakniecia.BackColor = System.Drawing.Color.Transparent;
			this.labelRokZakniecia.Location = new System.Drawing.Point(333, 176);
			this.labelRokZakniecia.Name = "labelRokZakniecia";
			this.labelRokZakniecia.Size = new System.Drawing.Size(110, 20);
			this.labelRokZakniecia.TabIndex = 24;
			this.labelRokZakniecia.Text = "Rok zamknięcia";
			// 
			// labelJO
			// 
			this.labelJO.BackColor = System.Drawing.Color.Transparent;
			this.labelJO.Location = new System.Drawing.Point(8, 85);
			this.labelJO.Name = "labelJO";
			this.labelJO.Size = new System.Drawing.Size(100, 29);
			this.labelJO.TabIndex = 23;
			this.labelJO.Text = "Jedn. organizac. (koordynująca)";
			// 
			// joCombo
			// 
			this.joCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.joCombo.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.joCombo.BackColor = System.Drawing.Color.Transparent;
			this.joCombo.ExtendedViewVisible = false;
			this.joCombo.JstConstID = null;
			this.joCombo.JSTDataView = null;
			this.joCombo.JstID = null;
			this.joCombo.Location = new System.Drawing.Point(112, 85);
			this.joCombo.Name = "joCombo";
			this.joCombo.Size = new System.Drawing.Size(497, 20);
			this.joCombo.TabIndex = 22;
			// 
			// integerUpDownRokDo
			// 
			this.integerUpDownRokDo.Location = new System.Drawing.Point(249, 173);
			this.integerUpDownRokDo.Maximum = 3000;
			this.integerUpDownRokDo.Minimum = 2000;
			this.integerUpDownRokDo.Name = "integerUpDownRokDo";
			this.integerUpDownRokDo.Size = new System.Drawing.Size(65, 22);
			this.integerUpDownRokDo.TabIndex = 15;
			this.integerUpDownRokDo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.integerUpDownRokDo.Value = 2021;
			this.integerUpDownRokDo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// uiKategoriaCombo
			// 
			this.uiKategoriaCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiKategoriaCombo.Location = new System.Drawing.Point(112, 33);
			this.uiKategoriaCombo.Name = "uiKategoriaCombo";
			this.uiKategoriaCombo.Size = new System.Drawing.Size(497, 22);
			this.uiKategoriaCombo.TabIndex = 7;
			this.uiKategoriaCombo.Tag = "";
			this.uiKategoriaCombo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// labelKategoria
			// 
			this.labelKategoria.BackColor = System.Drawing.Color.Transparent;
			this.labelKategoria.Location = new System.Drawing.Point(8, 33);
			this.labelKategoria.Name = "labelKategoria";
			this.labelKategoria.Size = new System.Drawing.Size(69, 16);
			this.labelKategoria.TabIndex = 14;
			this.labelKategoria.Text = "Kategoria";
			// 
			// integerUpDownRokOd
			// 
			this.integerUpDownRokOd.Location = new System.Drawing.Point(112, 173);
			this.integerUpDownRokOd.Maximum = 3000;
			this.integerUpDownRokOd.Minimum = 2000;
			this.integerUpDownRokOd.Name = "integerUpDownRokOd";
			this.integerUpDownRokOd.Size = new System.Drawing.Size(52, 22);
			this.integerUpDownRokOd.TabIndex = 10;
			this.integerUpDownRokOd.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.integerUpDownRokOd.Value = 2020;
			this.integerUpDownRokOd.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.integerUpDownRokOd.ValueChanged += new System.EventHandler(this.integerUpDownRokOd_ValueChanged);
			// 
			// jstCombo
			// 
			this.jstCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.jstCombo.BackColor = System.Drawing.Color.Transparent;
			this.jstCombo.ExtendedViewVisible = false;
			this.jstCombo.JstConstID = null;
			this.jstCombo.JSTDataView = null;
			this.jstCombo.JstID = null;
			this.jstCombo.Location = new System.Drawing.Point(112, 59);
			this.jstCombo.Name = "jstCombo";
			this.jstCombo.Size = new System.Drawing.Size(497, 20);
			this.jstCombo.TabIndex = 9;
			// 
			// editBoxOpis
			// 
			this.editBoxOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxOpis.Location = new System.Drawing.Point(112, 149);
			this.editBoxOpis.Name = "editBoxOpis";
			this.editBoxOpis.Size = new System.Drawing.Size(497, 22);
			this.editBoxOpis.TabIndex = 8;
			this.editBoxOpis.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxOpis.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// editBoxCel
			// 
			this.editBoxCel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxCel.Location = new System.Drawing.Point(112, 125);
			this.editBoxCel.Name = "editBoxCel";
			this.editBoxCel.Size = new System.Drawing.Size(497, 22);
			this.editBoxCel.TabIndex = 7;
			this.editBoxCel.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxCel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// editBoxNazwa
			// 
			this.editBoxNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editBoxNazwa.Location = new System.Drawing.Point(112, 8);
			this.editBoxNazwa.MaxLength = 500;
			this.editBoxNazwa.Name = "editBoxNazwa";
			this.editBoxNazwa.Size = new System.Drawing.Size(497, 22);
			this.editBoxNazwa.TabIndex = 6;
			this.editBoxNazwa.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.editBoxNazwa.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// labelRokDo
			// 
			this.labelRokDo.BackColor = System.Drawing.Color.Transparent;
			this.labelRokDo.Location = new System.Drawing.Point(202, 176);
			this.labelRokDo.Name = "labelRokDo";
			this.labelRokDo.Size = new System.Drawing.Size(53, 20);
			this.labelRokDo.TabIndex = 5;
			this.labelRokDo.Text = "Rok do";
			// 
			// labelRokOd
			// 
			this.labelRokOd.BackColor = System.Drawing.Color.Transparent;
			this.labelRokOd.Location = new System.Drawing.Point(8, 173);
			this.labelRokOd.Name = "labelRokOd";
			this.labelRokOd.Size = new System.Drawing.Size(100, 23);
			this.labelRokOd.TabIndex = 4;
			this.labelRokOd.Text = "Rok od";
			// 
			// labelOpis
			// 
			this.labelOpis.BackColor = System.Drawing.Color.Transparent;
			this.labelOpis.Location = new System.Drawing.Point(8, 149);
			this.labelOpis.Name = "labelOpis";
			this.labelOpis.Size = new System.Drawing.Size(100, 23);
			this.labelOpis.TabIndex = 3;
			this.labelOpis.Text = "Opis";
			// 
			// labelCel
			// 
			this.labelCel.BackColor = System.Drawing.Color.Transparent;
			this.labelCel.Location = new System.Drawing.Point(8, 125);
			this.labelCel.Name = "labelCel";
			this.labelCel.Size = new System.Drawing.Size(100, 23);
			this.labelCel.TabIndex = 2;
			this.labelCel.Text = "Cel";
			// 
			// labelJednostka
			// 
			this.labelJednostka.BackColor = System.Drawing.Color.Transparent;
			this.labelJednostka.Location = new System.Drawing.Point(8, 59);
			this.labelJednostka.Name = "labelJednostka";
			this.labelJednostka.Size = new System.Drawing.Size(100, 23);
			this.labelJednostka.TabIndex = 1;
			this.labelJednostka.Text = "Jednostka";
			// 
			// labelNazwa
			// 
			this.labelNazwa.BackColor = System.Drawing.Color.Transparent;
			this.labelNazwa.Location = new System.Drawing.Point(8, 8);
			this.labelNazwa.Name = "labelNazwa";
			this.labelNazwa.Size = new System.Drawing.Size(100, 23);
			this.labelNazwa.TabIndex = 0;
			this.labelNazwa.Text = "Nazwa";
			// 
			// explorerBarContainerZadania
			// 
			this.explorerBarContainerZadania.Controls.Add(this.uiZadaniaGrid);
			this.explorerBarContainerZadania.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerZadania.Name = "explorerBarContainerZadania";
			this.explorerBarContainerZadania.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerZadania.TabIndex = 3;
			// 
			// uiZadaniaGrid
			// 
			this.uiZadaniaGrid.AddRecordContextMenuEnable = true;
			this.uiZadaniaGrid.AllowAddNewBoolean = false;
			this.uiZadaniaGrid.AllowDeleteBoolean = false;
			this.uiZadaniaGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.uiZadaniaGrid.AllowEditBoolean = false;
			this.uiZadaniaGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Upuś" +
				"ć nagłówek kolumny aby pogrupować</GroupByBoxInfo></LocalizableData>";
			this.uiZadaniaGrid.ColumnAutoResize = true;
			this.uiZadaniaGrid.DataSourceID = null;
			this.uiZadaniaGrid.DefaultLayoutName = "";
			this.uiZadaniaGrid.DeleteRecordContextMenuEnable = false;
			uiZadaniaGrid_DesignTimeLayout.LayoutString = resources.GetString("uiZadaniaGrid_DesignTimeLayout.LayoutString");
			this.uiZadaniaGrid.DesignTimeLayout = uiZadaniaGrid_DesignTimeLayout;
			this.uiZadaniaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiZadaniaGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.uiZadaniaGrid.EditRecordContextMenuEnable = true;
			this.uiZadaniaGrid.ExcelPath = null;
			this.uiZadaniaGrid.ExportToExcelContextMenuEnabled = true;
			this.uiZadaniaGrid.FindContextMenuEnable = true;
			this.uiZadaniaGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uiZadaniaGrid.FoundCellColor = System.Drawing.Color.YellowGreen;
			this.uiZadaniaGrid.GroupByBoxVisible = false;
			this.uiZadaniaGrid.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.uiZadaniaGrid.LayoutProvider = uiZadaniaGrid_DefaultLayoutProvider;
			this.uiZadaniaGrid.Location = new System.Drawing.Point(0, 0);
			this.uiZadaniaGrid.Name = "uiZadaniaGrid";
			this.uiZadaniaGrid.OpenInExcelImmidiatly = false;
			this.uiZadaniaGrid.PLUSSignAlwaysInHierarchical = false;
			this.uiZadaniaGrid.PrimaryKeyColumn = "";
			this.uiZadaniaGrid.PrintPreviewContextMenuEnabled = true;
			this.uiZadaniaGrid.QuickFilterContextMenuEnabled = true;
			this.uiZadaniaGrid.SaveResourcesInLayout = true;
			this.uiZadaniaGrid.ShowColumnsContextMenuEnable = true;
			this.uiZadaniaGrid.Size = new System.Drawing.Size(0, 0);
			this.uiZadaniaGrid.TabIndex = 1;
			this.uiZadaniaGrid.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// explorerBarContainerControl3
			// 
			this.explorerBarContainerControl3.Controls.Add(this.uiDataOstAktualizacji);
			this.explorerBarContainerControl3.Controls.Add(this.label4);
			this.explorerBarContainerControl3.Controls.Add(this.uiDataUtworzenia);
			this.explorerBarContainerControl3.Controls.Add(this.label3);
			this.explorerBarContainerControl3.Location = new System.Drawing.Point(1, 0);
			this.explorerBarContainerControl3.Name = "explorerBarContainerControl3";
			this.explorerBarContainerControl3.Size = new System.Drawing.Size(0, 0);
			this.explorerBarContainerControl3.TabIndex = 6;
			// 
			// uiDataOstAktualizacji
			// 
			this.uiDataOstAktualizacji.Location = new System.Drawing.Point(174, 36);
			this.uiDataOstAktualizacji.Name = "uiDataOstAktualizacji";
			this.uiDataOstAktualizacji.ReadOnly = true;
			this.uiDataOstAktualizacji.Size = new System.Drawing.Size(132, 20);
			this.uiDataOstAktualizacji.TabIndex = 6;
			this.uiDataOstAktualizacji.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 41);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(138, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Data ostatniej modyfikacji";
			// 
			// uiDataUtworzenia
			// 
			this.uiDataUtworzenia.Location = new System.Drawing.Point(174, 10);
			this.uiDataUtworzenia.Name = "uiDataUtworzenia";
			this.uiDataUtworzenia.ReadOnly = true;
			this.uiDataUtworzenia.Size = new System.Drawing.Size(132, 20);
			this.uiDataUtworzenia.TabIndex = 4;
			this.uiDataUtworzenia.Value = new System.DateTime(2005, 6, 9, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(125, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Data utworzenia";
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Lighter;
			this.explorerBar.Controls.Add(this.explorerBarContainerControl1);
			this.explorerBar.Controls.Add(this.explorerBarContainerZadania);
			this.explorerBar.Controls.Add(this.explorerBarContainerControl2);
			this.explorerBar.Controls.Add(this.explorerBarContainerControl3);
			this.explorerBar.DefaultLayoutSettingsFile = "ExplorerBarLayout.settings";
			uiGroup1.Container = true;
			uiGroup1.ContainerControl = this.explorerBarContainerControl2;
			uiGroup1.ContainerHeight = 79;
			uiGroup1.Key = "Identyfikatory";
			uiGroup1.TagString = "LOCKED";
			uiGroup1.Text = "Identyfikatory do wymiany danych z innymi systemami";
			uiGroup2.Container = true;
			uiGroup2.ContainerControl = this.explorerBarContainerControl1;
			uiGroup2.ContainerHeight = 206;
			uiGroup2.Key = "Przedsiewziecie";
			uiGroup2.TagString = "LOCKED";
			uiGroup2.Text = "Przedsięwzięcie";
			uiGroup3.Container = true;
			uiGroup3.ContainerControl = this.explorerBarContainerZadania;
			uiGroup3.ContainerHeight = 85;
			uiGroup3.Expanded = false;
			uiGroup3.Key = "Zadania";
			uiGroup3.SpecialGroup = true;
			uiGroup3.Text = "Zadania powiązane";
			uiGroup4.Container = true;
			uiGroup4.ContainerControl = this.explorerBarContainerControl3;
			uiGroup4.ContainerHeight = 1;
			uiGroup4.Expanded = false;
			uiGroup4.Key = "DatyAktualizacji";
			uiGroup4.SpecialGroup = true;
			uiGroup4.Text = "Daty aktualizacji";
			this.explorerBar.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            uiGroup1,
            uiGroup2,
            uiGroup3,
            uiGroup4});
			this.explorerBar.GroupSeparation = 3;
			this.explorerBar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.explorerBar.ItemsStateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Lighter;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.LeftMargin = 1;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.RightMargin = 1;
			this.explorerBar.Size = new System.Drawing.Size(656, 359);
			this.explorerBar.TabIndex = 15;
			this.explorerBar.Text = "explorerBar1";
			this.explorerBar.TopMargin = 1;
			this.explorerBar.VerticalScrollPosition = 6;
			// 
			// PrzedsiewziecieContent
			// 
			this.Controls.Add(this.explorerBar);
			this.Name = "PrzedsiewziecieContent";
			this.Size = new System.Drawing.Size(656, 414);
			this.Controls.SetChildIndex(this.uiGroupBox1, 0);
			this.Controls.SetChildIndex(this.uiOKButton, 0);
			this.Controls.SetChildIndex(this.uiAnulujButton, 0);
			this.Controls.SetChildIndex(this.explorerBar, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandBar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			this.explorerBarContainerControl2.ResumeLayout(false);
			this.explorerBarContainerControl2.PerformLayout();
			this.explorerBarContainerControl1.ResumeLayout(false);
			this.explorerBarContainerControl1.PerformLayout();
			this.explorerBarContainerZadania.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiZadaniaGrid)).EndInit();
			this.explorerBarContainerControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void PrzedsiewziecieContent_Closed(object sender, PelveVia.Ui.CloseContentEventArgs e) {
			// The handler detaches itself, so it runs at most once per subscription.
			Closed -= new  PelveVia.Ui.CloseContentEventHandler(PrzedsiewziecieContent_Closed);
			// The static event keeps a delegate that points to this screen. Without this line a
			// closed editor would stay reachable and would go on calling OdswiezZadania on its
			// model after every task change.
			Zadanie.DatabaseChanged -= Zadanie_DatabaseChanged;
			}

		private void Zadanie_DatabaseChanged(object sender, Model.Common.DomainObjectChangedEventArgs e) 
			{
			// This reloads ZadaniaPowiazane in the model, which is the collection the tasks grid
			// was given as its source.
			ElementK.OdswiezZadania();
			}

		/// <summary>
		/// This writes RokOd to the model directly instead of waiting for the binding to push the
		/// value, because the JO list below must see the new year at once.
		/// </summary>
		private void integerUpDownRokOd_ValueChanged(object sender, System.EventArgs e) 
			{
			ElementK.RokOd = this.integerUpDownRokOd.Value;
			// The JO dictionary depends on the start year, so RokOd is written to the model first
			// and only then is the dictionary re-read. Swapping these two lines would reload the
			// list for the previous year.
			joCombo.JSTDataView = ElementK.SlownikJO;
			}
		}
				}
