using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// Summary description for UiReportList.
	/// </summary>
	public class UiReportList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList TreeNodeImages;
		private System.Windows.Forms.TreeView uiList;
		private System.Windows.Forms.Panel uiPanel;
		private System.Windows.Forms.GroupBox uiGroupBox;
		private UiLinksMenu uiLinksMenu1;
		private ReportList _reportList;
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
		private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenu1;
		private Janus.Windows.UI.CommandBars.UICommand Command0;
		private Janus.Windows.UI.CommandBars.UICommand Command1;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private bool _editable;
		private static bool _loadFromFileVisible = true;
		private static bool _loadFromFileAsNewVisible = true;
		private bool _showLinks;
		private Janus.Windows.UI.CommandBars.UIContextMenu ctReportMenu;
		private Janus.Windows.UI.CommandBars.UIContextMenu ctGroupMenu;
		private Guid _rootGuid = Guid.Empty;
		private ReportListNode _currentClickedNode = null;
		private static System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand> _userCommandsForGroupList = new System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand>();
		private static System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand> _userCommandsForReportList = new System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand>();
		public Janus.Windows.UI.CommandBars.UICommandBar ReportListCommandBar;
		public Janus.Windows.UI.CommandBars.UICommandManager ReportListCommandManager;
		private ReportEngine.LayoutStyles _layoutStyle;

		public event EventHandler CustomCommandReportEvent;
		public event EventHandler CustomCommandGroupEvent;

		public enum ExpandLevels
		{
			/// <summary>
			/// Only root nodes are displayed.
			/// </summary>
			Collapsed = 0,
			/// <summary>
			/// All node are expanded in the ReportList control.
			/// </summary>
			AllExpanded = 1,
			/// <summary>
			/// First node of ReportList control is expanded.
			/// </summary>
			FirstLevelExpanded = 2
		}

		/// <summary>
		/// Defines how report can be opened when user click on the ReportList control (UiReportList).
		/// </summary>
		public enum DisplayReportMethods
		{
			/// <summary>
			/// Report will be opened after one click on report name node.
			/// </summary>
			OneClick = 0,
			/// <summary>
			/// Report will be opened after double click on report name node.
			/// </summary>
			DoubleClick = 1
		}

		private ExpandLevels _initialLevel = ExpandLevels.AllExpanded;
		private DisplayReportMethods	_displayReportMethods = DisplayReportMethods.DoubleClick;

		public UiReportList()
		{
			InitializeComponent();
			uiList.Click +=new EventHandler(uiList_Click);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void InitializeReportList()
		{
			InitializeReportList(Guid.Empty);
		}

		public void InitializeReportList(Guid RootGuid)
		{
			try
			{
				uiList.Nodes.Clear();
				_rootGuid = RootGuid;
				setStyle(ReportEngine.getStyle(_layoutStyle));
				_reportList = new ReportList(_editable);
				this.Editable = _editable;
				RightsManager.RefreshAllRights();
				setDataBindings();
				_reportList.Refresh += new EventHandler(_reportList_Refresh);
				uiLinksMenu1.MenuClicked -= new LinksMenuClickedEventHandler(uiLinksMenu1_MenuClicked);
				uiLinksMenu1.MenuClicked += new LinksMenuClickedEventHandler(uiLinksMenu1_MenuClicked);

				ctReportMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
				ctReportMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(ctReportMenu_CommandClick);
				ctGroupMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
				ctGroupMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(ctGroupMenu_CommandClick);

				ReportListCommandBar = new Janus.Windows.UI.CommandBars.UICommandBar("ReportListToolbar");
				ReportListCommandBar.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.CommandBar;
				ReportListCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager();
				ReportListCommandManager.AllowMerge = true;
				ReportListCommandManager.CommandBars.Add(ReportListCommandBar);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiReportList));
            this.uiList = new System.Windows.Forms.TreeView();
            this.TreeNodeImages = new System.Windows.Forms.ImageList(this.components);
            this.uiPanel = new System.Windows.Forms.Panel();
            this.uiGroupBox = new System.Windows.Forms.GroupBox();
            this.uiLinksMenu1 = new Velletec.Utils.ReportTool.UiLinksMenu();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiContextMenu1 = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Command0 = new Janus.Windows.UI.CommandBars.UICommand("Command0");
            this.Command1 = new Janus.Windows.UI.CommandBars.UICommand("Command1");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiPanel.SuspendLayout();
            this.uiGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiList
            // 
            this.uiList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(244)), ((System.Byte)(247)));
            this.uiList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiCommandManager1.SetContextMenu(this.uiList, this.uiContextMenu1);
            this.uiList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiList.ForeColor = System.Drawing.Color.DimGray;
            this.uiList.HideSelection = false;
            this.uiList.ImageIndex = 0;
            this.uiList.ImageList = this.TreeNodeImages;
            this.uiList.Location = new System.Drawing.Point(0, 0);
            this.uiList.Name = "uiList";
            this.uiList.SelectedImageIndex = 0;
            this.uiList.Size = new System.Drawing.Size(288, 256);
            this.uiList.TabIndex = 1;
            this.uiList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.uiList_AfterSelect);
            this.uiList.DoubleClick += new System.EventHandler(this.uiList_DoubleClick);
            this.uiList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiList_MouseDown);
            // 
            // TreeNodeImages
            // 
            this.TreeNodeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeNodeImages.ImageStream")));
            this.TreeNodeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeNodeImages.Images.SetKeyName(0, "");
            this.TreeNodeImages.Images.SetKeyName(1, "");
            // 
            // uiPanel
            // 
            this.uiPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(219)), ((System.Byte)(228)));
            this.uiPanel.Controls.Add(this.uiList);
            this.uiPanel.Location = new System.Drawing.Point(0, 0);
            this.uiPanel.Name = "uiPanel";
            this.uiPanel.Size = new System.Drawing.Size(288, 256);
            this.uiPanel.TabIndex = 3;
            // 
            // uiGroupBox
            // 
            this.uiGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uiGroupBox.Controls.Add(this.uiLinksMenu1);
            this.uiGroupBox.Location = new System.Drawing.Point(4, 256);
            this.uiGroupBox.Name = "uiGroupBox";
            this.uiGroupBox.Size = new System.Drawing.Size(281, 68);
            this.uiGroupBox.TabIndex = 4;
            this.uiGroupBox.TabStop = false;
            // 
            // uiLinksMenu1
            // 
            this.uiLinksMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiLinksMenu1.Location = new System.Drawing.Point(3, 16);
            this.uiLinksMenu1.Name = "uiLinksMenu1";
            this.uiLinksMenu1.Separator = "|";
            this.uiLinksMenu1.Size = new System.Drawing.Size(275, 49);
            this.uiLinksMenu1.TabIndex = 0;
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Command0,
            this.Command1});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenu1});
            this.uiCommandManager1.Id = new System.Guid("3202202b-c695-42e3-9a2a-a44b79009385");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            // 
            // uiContextMenu1
            // 
            this.uiContextMenu1.CommandManager = this.uiCommandManager1;
            this.uiContextMenu1.Key = "ContextMenu1";
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // Command0
            // 
            this.Command0.Key = "Command0";
            this.Command0.Name = "Command0";
            // 
            // Command1
            // 
            this.Command1.Key = "Command1";
            this.Command1.Name = "Command1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(288, 0);
            // 
            // UiReportList
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(214)), ((System.Byte)(219)), ((System.Byte)(228)));
            this.Controls.Add(this.uiGroupBox);
            this.Controls.Add(this.uiPanel);
            this.Name = "UiReportList";
            this.Size = new System.Drawing.Size(288, 328);
            this.uiPanel.ResumeLayout(false);
            this.uiGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Enables or disables the edition of ReportList. If it's disabled there is possible to only browse the reports.
		/// </summary>
		/// <remarks>
		///		<para>Enables or disables the edition of ReportList. If it's disabled there is possible to only browse the reports.</para>
		///		<para>Użytkownik nie będzie miał możliwości w żaden sposób zmieniać (Menu kontekstowe lub lewy panel linków) 
		///		drzewa raportów.</para>
		/// </remarks>
		[Description("Umożliwia wyłączenie menu kontekstowe w prosty sposób omijając system praw.")]
		public bool Editable
		{
			get
			{
				return _editable;
			}
			set
			{
				_editable = value;
				if(!value)
				{
					uiPanel.Dock = DockStyle.Fill;
					uiGroupBox.Visible = false;
				}
				else
				{
					if(_showLinks)
					{
						uiPanel.Dock = DockStyle.None;
						uiGroupBox.Visible = true;
					}
				}
			}
		}

		[Description("Umożliwia określenie które węzły będą otwarte podczas pierwszego pokazanie drzewka.")]
		public ExpandLevels InitialExpandLevel
		{
			get
			{
				return _initialLevel;
			}
			set
			{
				_initialLevel = value;
			}
		}

		public DataView ReportView
		{
			get
			{ 
				return _reportList.ReportView;
			}
		}

		public DataView GroupView
		{
			get
			{ 
				return _reportList.GroupView;
			}
		}

		[Description("Określa w jaki sposób można w szybki sposób pokazać raport.")]
		public DisplayReportMethods DisplayReportMethod
		{
			get
			{
				return this._displayReportMethods;
			}
			set
			{
				_displayReportMethods = value;
			}
		}

		/// <summary>
		/// Ustala, czy w kontekstowym menu grup widoczna jest pozycja "Wczytaj raport z pliku". Domyślnie pozycja widoczna.
		/// </summary>
		public static bool LoadFromFileVisible
        {
			get
            {
				return _loadFromFileVisible;
			}
			set
            {
				_loadFromFileVisible = value;
			}
		}

		/// <summary>
		/// Ustala, czy w kontekstowym menu grup widoczna jest "Wczytaj raport z pliku jako nowy". Domyślnie pozycja widoczna.
		/// </summary>
		public static bool LoadFromFileAsNewVisible
		{
			get
			{
				return _loadFromFileAsNewVisible;
			}
			set
			{
				_loadFromFileAsNewVisible = value;
			}
		}

		/// <summary>
		/// Pozwala otrzymać dostęp do listy poleceń w menu kontekstowym grup. Można do niej dodać własne pozycje.
		/// </summary>
		public static System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand> UserCommandsForGroupList
		{
			get
			{
				return _userCommandsForGroupList;
			}
		}

		/// <summary>
		/// <para>Pozwala otrzymać dostęp do listy poleceń w menu kontekstowym raportów. Można do niej dodać własne pozycje.</para> 
		/// <para>You can add new items to this list. Every item must contain an unique Key. In the event CustomCommandReportEvent 
		/// the clicked command has CategoryName equal to that Key.</para> 
		/// </summary>
        public static System.Collections.Generic.List<Janus.Windows.UI.CommandBars.UICommand> UserCommandsForReportList
		{
			get
			{
				return _userCommandsForReportList;
			}
		}

		private void setDataBindings()
		{
			try
			{
				LoadTreeNodes(null, true);

				//Expand all nodes
				if(_initialLevel == ExpandLevels.AllExpanded)
				{
					this.uiList.ExpandAll();
				}
				else if(_initialLevel == ExpandLevels.FirstLevelExpanded)
				{
					if(this.uiList.Nodes.Count > 0)
					{
						foreach(TreeNode node in this.uiList.Nodes)
						{
							node.Expand();
						}
					}
				}
				if(this.uiList.Nodes.Count == 0)
				{
					noNodes();
				}
				if(_reportList != null)_reportList.EditAbleChanged += new EventHandler(_reportList_EditAbleChanged);
			}
			catch(Exception ex)
			{
				ErrorHelper.Save(ex, true);
			}
		}

		private void LoadTreeNodes(ReportListNode parentNode, bool rootNode)
		{
			//Wczytanie listy elementów potomnych
			try
			{
				System.Collections.ArrayList _childrenElements;
				if(parentNode == null)
				{
					if(_rootGuid != Guid.Empty)
					{
						ReportListNode node = new ReportListNode(new AbstractTreeElement(_rootGuid, ReportList.ElementType.Group));
						LoadTreeNodes(node, true);
						_childrenElements = null;
					}
					else
					{
						_childrenElements =_reportList.GetElementChildren(Guid.Empty);
					}
				}
				else
				{
					_childrenElements = _reportList.GetElementChildren(parentNode.TreeElement.Id);

					//Przed wczytaniem odśwież dzieci tego węzła. Przydatne podczas synchronizacji drzew
					foreach(TreeNode node in parentNode.Nodes)
					{
						parentNode.Nodes.Remove(node);
					}
				}

				//jeżeli brak dzieci zakończ
				foreach(AbstractTreeElement elem in _childrenElements ?? new AbstractTreeElementCollection())
				{
					ReportListNode node = new ReportListNode(elem);
					node.Text = elem.Name;
					if(rootNode)
					{
						uiList.Nodes.Add(node);
					}
					else
					{
						parentNode.Nodes.Add(node);
					}
					LoadTreeNodes(node, false);
				}
			}
			catch(Exception)
			{
			}
		}

		private void noNodes()
		{
			LinksCollection links = new LinksCollection();
			//Dopisz informację, iż w tej chwili nie ma dostępnych raportów
			links.Add(new Link("Dodaj grupę", null, Link.MenuActions.AddNode));
			uiLinksMenu1.AddLinks(links);
		}

		private void uiLinksMenu1_MenuClicked(object sender, LinksMenuEventArgs e)
		{
			switch (e.MenuAction)
			{
				case Link.MenuActions.AddNode :
					AddLinkClicked(e.Node);
					break;
				case Link.MenuActions.ModifyNode:
					ModfiyLinkClicked(e.Node);
					break;
				case Link.MenuActions.RemoveNode :
					RemoveLinkClicked(e.Node);
					break;
				case Link.MenuActions.OtherActions :
					OtherLinkClicked(e.Node);
					break;
			}
		}

		/// <summary>
		/// Handles other actions. If node is report it opens a report otherwise it run a sequence of actions necessary to add a new report.
		/// </summary>
		/// <param name="node"></param>
		private void OtherLinkClicked(ReportListNode node)
		{
			try
			{
				if(node.TreeElement.Type == ReportList.ElementType.Report)
				{
					this.Cursor = Cursors.WaitCursor;
					Report r = new Report(node.TreeElement.Id);
					ShowReport(r);
					this.Cursor = Cursors.Default;
				}
				else
				{
					AddReport(node);
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}

		private void AddReport(ReportListNode groupNode)
		{
			try
			{
				Report r = _reportList.AddReport(groupNode.TreeElement.Id);
				if(r != null)
				{
					r.Status		= ElementStatuses.New;
					onShowReportDesignerRequest(r);
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}

		private void AddLinkClicked(ReportListNode node)
		{
			try
			{
				if(node == null)
				{
					//jeżeli nie ma żadnych węzłów albo kliknięto w puste miejsce, dodaj grupę główną i przejdź do edycji
					Group g = _reportList.AddGroup(Guid.Empty);
					if(g != null)
					{
						onGroupNameChangeRequest(g);
						//przedstawienie go w drzewie
						AbstractTreeElement newElement = new AbstractTreeElement(g.Id, ReportList.ElementType.Group);
						setGroupRights(g, ElementStatuses.New);
					}
				}
				else
					//jeżeli został wybrany węzeł, nie będacy raportem, dodaj nowy
					if(node.TreeElement.Type == ReportList.ElementType.Group)
					{
						Group g = _reportList.AddGroup(node.TreeElement.Id);
						if(g != null)
						{
							onGroupNameChangeRequest(g);
							//przedstawienie go w drzewie
							AbstractTreeElement newElement = new AbstractTreeElement(g.Id, ReportList.ElementType.Group);
							setGroupRights(g, ElementStatuses.New);
						}
					}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}

		private void ModfiyLinkClicked(ReportListNode node)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				if(node.TreeElement.Type == ReportList.ElementType.Report)
				{
					Report r = _reportList.ModfiyReport(node.TreeElement.Id);
					if(r != null)
					{
						r.Status = ElementStatuses.Existing;
						onShowReportDesignerRequest(r);
					}
				}
				else
				{
					//jeżeli został wybrany węzeł, nie będacy raportem, zmień jego nazwę
					Group g = _reportList.ModfiyGroup(node.TreeElement.Id, node.TreeElement.Name);
					if(g != null)
					{
						//informacja o edycji grupy
						onGroupNameChangeRequest(g);
						//przedstawienie go w drzewie
						setGroupRights(g, ElementStatuses.Existing);
					}
				}
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
				this.Cursor = Cursors.Default;
			}
		}

		private void RemoveLinkClicked(ReportListNode node)
		{
			try
			{
				string question;
				ElementChangedEventArgs.ElementTypes elemenType = ElementChangedEventArgs.ElementTypes.Group;
				if(node.TreeElement.Type == ReportList.ElementType.Report)
				{
					question = "Czy na pewno chesz usunąć raport?";
					elemenType = ElementChangedEventArgs.ElementTypes.Report;
				}
				else
				{
					question = "Czy na pewno chesz usunąć grupę z całą zawartością?";
					elemenType = ElementChangedEventArgs.ElementTypes.Group;
				}

				DialogResult result = MessageBox.Show(question, "Usuwanie...", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					//Jeżeli usuwanie zostało zaakceptowane to wykonaj je
					Guid reportId = _reportList.DeleteElement(node.TreeElement);
					this.onElementChanged(elemenType, reportId);
				}
				if(uiList.Nodes.Count == 0)
				{
					noNodes();
				}
			}
			catch (Exception ex)
			{
                 MessageBox.Show(ex.Message);
			}
		}

		private void RemoveVersion(Report r)
		{
			try
			{
				string question = "Czy na pewno chesz usunąć wersje " + r.Version + " raportu \"" + r.ReportName + "\"?";
				DialogResult result = MessageBox.Show(question, "Usuwanie...", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					_reportList.RemoveReportVersion(r);
					this.onElementChanged(ElementChangedEventArgs.ElementTypes.ReportVersion, r.ReportId);
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}

		private void LoadReportFromFile(Guid groupId, bool newReportVersion)
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Filter = "rml files (*.rml)|*.rml";

			if(of.ShowDialog() == DialogResult.OK)
			{
				string fileName = of.FileName;
				try
				{
					Report r;
					if(newReportVersion)
					{
						_reportList.CanOverrideReport += new DialogResultEventHandler(_reportList_CanOverrideReport);
						r = _reportList.LoadReportFromFile(groupId, fileName, false, ElementStatuses.Existing);
					}
					else
					{
						r = _reportList.LoadReportFromFile(groupId, fileName, true, ElementStatuses.New);
					}
				}
				catch (Exception ex)
				{
					string error = "Raport nie został odczytany z pliku!\n" + string.Format("{0}", ex.Message);
					MessageBox.Show( error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ErrorHelper.Save(ex, true);
				}
				finally
				{
					if(_reportList != null) _reportList.CanOverrideReport -= new DialogResultEventHandler(_reportList_CanOverrideReport);
				}
			}
		}

		private void _reportList_CanOverrideReport(object sender, DialogResultEventArgs e)
		{
			string whatToDo;
			if(e.Info != null)//Raport już istnieje w jakieś innej grupie
			{
				whatToDo = "Ten raport był już wczytany z pliku. Obecnie znajduje się w grupie \""
					+ e.Info + "\"" +
					"\nCzy chcesz aby raport był wczytany do wybranej przez Ciebie grupy " +
					"i zniknął z oryginalnej?";
				e.DialogResult = MessageBox.Show
					(whatToDo, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			}
			else
			{
				whatToDo = "Ten raport był już wczytywany z pliku." +
					"\nCzy chcesz aby raport był ponownie wczytany " +
					"do wybranej przez Ciebie grupy?";
				DialogResult r = MessageBox.Show
					(whatToDo, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if(r == DialogResult.No)
				{r = DialogResult.Cancel;}
				e.DialogResult = r;
			}
		}

		private void TreeSynchronize(ReportListNode parentNode)
		{
			//jeżeli aktualizowane jest drzewo to jest parentNode=null
			System.Windows.Forms.TreeNodeCollection nodes;
			AbstractTreeElementCollection newElements;
			if(parentNode == null)
			{
				_reportList.LoadAllForBoost();
				if(uiList.Nodes.Count == 0)
				{
					newElements = _reportList.GetElementChildren(_rootGuid);
					this.TreeSynchronizeCompare(uiList.Nodes, newElements);
					return;
				}
				else
				{
					nodes =  uiList.Nodes;
					newElements = _reportList.GetElementChildren(_rootGuid);
					this.TreeSynchronizeCompare(uiList.Nodes, newElements);
				}
			}
			else
			{
				nodes = parentNode.Nodes;
			}			

			foreach(ReportListNode node in nodes)
			{
				newElements = _reportList.GetElementChildren(node.TreeElement.Id);
				this.TreeSynchronizeCompare(node.Nodes, newElements);
				this.TreeSynchronize(node);
			}
		}

		private void TreeSynchronizeCompare(System.Windows.Forms.TreeNodeCollection nodes,  AbstractTreeElementCollection newElements)
		{
			//Nazwij aktulnych dzieci danego węzła i modyfikuj nazwę, jeżeli najdzie się zmiana. Może to powodować, że zostaną dodani nowi
			//lub usunięci niektórzy z obecnych dzieci. Po zakończeniu nadaj wykonanym zmianą węzłowi nowe, zaktualizowane dzieci.
			bool found;

			AbstractTreeElementCollection nodesToDelete = new AbstractTreeElementCollection();
			foreach(ReportListNode node in nodes)//Spradź, czy wszystkie istniejące teraz nody istnieją w bazie
			{
				found = false;
				foreach(AbstractTreeElement element in newElements)
				{
					if(node.TreeElement.Id == element.Id)
					{
						if(node.TreeElement.Name != element.Name)
						{
							node.TreeElement.Name = element.Name;
						}
						found = true;
						break;
					}
				}
				if(found == false)
				{
					nodesToDelete.Add(node);
				}
			}

			foreach(TreeNode nodeDel in nodesToDelete)
			{
				nodes.Remove(nodeDel);
			}
			nodesToDelete.Clear();


			if(newElements.Count > nodes.Count)//Jeżeli baza ma jakieś nowe węzły, dodaj je
			{
				foreach(AbstractTreeElement element in newElements)//Spradź, czy baza posiada nody, nieistniejące w drzewie. Jeżeli tak to dodaj je
				{
					found = false;
					foreach(ReportListNode node in nodes)
					{
						if(node.TreeElement.Id == element.Id)
						{
							found = true;
							break;
						}
					}
					if(found == false)
					{
						ReportListNode newNode = new ReportListNode(element);
						nodesToDelete.Add(newNode);
					}
				}
			}

			foreach(TreeNode addNode in nodesToDelete)
			{
				nodes.Add(addNode);
			}
		}

		private void ShowReport(Report report)
        {
            try
			{
                ReportEngine engine = new ReportEngine();
				engine.CreateReport += new CreateReportEventHandler(engine_CreateReport);
                UiReportForm form = (UiReportForm)engine.LoadReport(report);

				if ( checkAvailabilityForx64(report) == false ) return;

				if (form != null)
				{
					onShowReportFormRequest(form);
				}
			}
			catch (Exception exc)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				string error;
				error = string.Format("Nie można wyświetlić raportu!\n{0}\n{1}\n{2}", exc.Message, exc.Source, exc.StackTrace);
                MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if(exc.InnerException != null)	
				{
					error = string.Format("Inner exception!\n{0}\n{1}\n{2}", exc.InnerException.Message, exc.InnerException.Source, exc.InnerException.StackTrace);
					System.Windows.Forms.MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				ErrorHelper.AddExceptionData(exc, "ReportName", report.ReportName);
				ErrorHelper.Save(exc, true);
			}
		}

		private void subscribe(Guid groupId)
		{
			try
			{
				ReportSubscriber subscriber = new ReportSubscriber(groupId);
				subscriber.ReportSubscribed +=new ReportSubscribedEventHandler(reportSubscriber_ReportSubscribed);
				subscriber.Closed += new EventHandler(reportSubscriber_Closed);
				UiSubscribeList subUI = new UiSubscribeList();
				subUI.Bind(subscriber);
				onSubscribeRequest(subUI);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void setGroupRights(System.Collections.ArrayList groups, ElementStatuses status)
		{
			ElementRightsCollection newRights = new ElementRightsCollection();
			foreach(Group g in groups)
			{
				ReportGroupRights newRight = new ReportGroupRights(g.Id, g.Name, status);
				newRights.Add(newRight);
			}
			RightsManager.OnRightsChangeRequest(newRights);
		}

		private void setGroupRights(Group g, ElementStatuses status)
		{
			System.Collections.ArrayList groups = new System.Collections.ArrayList();
			groups.Add(g);
			this.setGroupRights(groups, status);
		}

		private void reportSubscriber_ReportSubscribed(object sender, ReportSubscribedEventArgs e)
		{
			TreeSynchronize(null);
		}

		private void reportSubscriber_Closed(object sender, EventArgs e)
		{
			ReportSubscriber subscriber = (ReportSubscriber)sender;
			subscriber.ReportSubscribed -= new ReportSubscribedEventHandler(reportSubscriber_ReportSubscribed);
			subscriber.Closed -= new EventHandler(reportSubscriber_Closed);
		}

		private void publishReport(Report r)
		{
			if( ReportEngine.Config.ApplicationId == System.Guid.Empty || ReportEngine.Config.ApplicationInstanceId == System.Guid.Empty || ReportEngine.Config.ApplicationInstanceName == null || ReportEngine.Config.ApplicationInstanceName == string.Empty ||
				ReportEngine.Config.OwnerId == System.Guid.Empty || ReportEngine.Config.Owner == null || ReportEngine.Config.Owner == string.Empty)
			{
				System.Text.StringBuilder errorMessage = new System.Text.StringBuilder();
				if(ReportEngine.Config.ApplicationId == System.Guid.Empty)
				{
					errorMessage.Append("nazwy aplikacji");
				}
				if(ReportEngine.Config.ApplicationInstanceName == null || ReportEngine.Config.ApplicationInstanceName == string.Empty ||
					ReportEngine.Config.ApplicationInstanceId == System.Guid.Empty)
				{
					if(errorMessage.Length > 0) errorMessage.Append(", ");
					errorMessage.Append("nazwy lub identyfikatora klienta");
				}
				if( ReportEngine.Config.OwnerId == System.Guid.Empty ||
					ReportEngine.Config.Owner == null || ReportEngine.Config.Owner == string.Empty)
				{
					if(errorMessage.Length > 0) errorMessage.Append(", ");
					errorMessage.Append("identyfikatora lub nazwy użytkownika");
				}
				errorMessage.Append(".");
				throw new Exception(string.Format
					("Nie można publikować raportów ponieważ niepoprawnie skonfigurowano narzędzie raportowe.\nNie określono {0}", errorMessage.ToString() ));
			}

			Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber client = new Velletec.Utils.ReportTool.ReportToolWebService.ReportToolSubscriber();
			client.Url = ReportEngine.Config.WebServiceUrl;
			Model.ReportSerializer reportSerializer = new Velletec.Utils.ReportTool.Model.ReportSerializer();
			string reportSchemaSetup = reportSerializer.SaveReportToString( r );
			if( ! client.Publish(ReportEngine.Config.ApplicationId, ReportEngine.Config.ApplicationInstanceId, ReportEngine.Config.ApplicationInstanceName, r.ReportName,
				ReportEngine.Config.OwnerId, ReportEngine.Config.Owner, 
				r.ReportId, r.Version, r.VersionStamp, reportSchemaSetup))
			{
				throw new Exception("Raport nie został opublikowany.");
			}
			else
			{
				MessageBox.Show("Raport został opublikowany na zdalnym serwerze!", "Publikacja raportu");
			}
		}

		private void onShowReportRequest( UiAbstractReport report, CreateReportSource source )
		{
			try
			{
				if(ShowReportRequest != null) ShowReportRequest( this, new CreateReportEventArgs ( report, source ) );
			}
			catch (Exception ex)
			{
				Exception ex2 = new Exception("Wywołanie metody obsługującej zdarzenie ShowReportRequest spowodowało wystąpienie wyjątku", ex);
				ErrorHelper.AddExceptionData(ex, "ReportName", report.ReportName);
				ErrorHelper.Save(ex2, true);
				throw ex2;
			}
		}

		private event ReportEventHandler	_showReportDesignerRequest;
		public event ReportEventHandler ShowReportDesignerRequest
		{
			add
			{
				_showReportDesignerRequest = value;
			}
			remove
			{
				_showReportDesignerRequest = null;
			}
		}

		private void onShowReportDesignerRequest( Report report )
		{
			try
			{
				if(_showReportDesignerRequest!= null) 
					_showReportDesignerRequest( this, new ReportEventArgs ( report ) );
			}
			catch (Exception ex)
			{
				throw new Exception("Wywołanie metody obsługującej zdarzenie ShowReportDesignerRequest spowodowało wystąpienie wyjątku", ex);
			}
        }

		public event CreateReportEventHandler ShowReportRequest;

		public event UiReportFormHandler ShowReportFormRequest;

		private void onShowReportFormRequest(UiReportForm form)
		{
			try
			{
				if(ShowReportFormRequest != null) ShowReportFormRequest(this, new UiReportFormEventArgs(form));
			}
			catch (Exception ex)
			{
				Exception ex2 = new Exception("Wywołanie metody obsługującej zdarzenie ShowReportFormRequest spowodowało wystąpienie wyjątku", ex);
				ErrorHelper.AddExceptionData(ex, "ReportName", form.ReportName);
				ErrorHelper.Save(ex2, true);
				throw ex2;
			}
		}

		public event GroupNameEventHandler GroupNameChangeRequest;

		private void onGroupNameChangeRequest(Group group)
		{
			try
			{
				if(GroupNameChangeRequest != null) GroupNameChangeRequest( this, new GroupNameEventArgs ( group ) );
			}
			catch (Exception ex)
			{
				throw new Exception("Wywołanie metody obsługującej zdarzenie GroupNameChangeRequest spowodowało wystąpienie wyjątku", ex);
			}
		}

		public event UiSubscribeRequestHandler ShowSubscribeRequest;

		private void onSubscribeRequest(UiSubscribeList form)
		{
			try
			{
				if(ShowSubscribeRequest != null) ShowSubscribeRequest(this, new UiSubscribeEventArgs(form));
			}
			catch (Exception ex)
			{
				throw new Exception("Wywołanie metody obsługującej zdarzenie ShowSubscribeRequest spowodowało wystąpienie wyjątku", ex);
			}
		}

		public event Model.CopyReportEventHandler CopyReportRequest;
		private void onCopyReportRequest(Report oryginalReport, Report newReport)
		{
			if(CopyReportRequest != null) CopyReportRequest( this, new Model.CopyReportEventArgs(oryginalReport, newReport));
		}


		public event Model.SavedClipboardSQLEventHandler SavedClipboardSQLRequest;
		private void onSavedClipboardSQLRequest(Report report)
		{
			if(SavedClipboardSQLRequest != null) SavedClipboardSQLRequest( this, new Model.SavedClipboardSQLEventArgs(report, Clipboard.GetText()) );
		}

		private void engine_CreateReport(object sender, CreateReportEventArgs args)
		{
			try
			{
				onShowReportRequest( args.Report, args.Source);
			}
			catch (Exception ex)
			{
				ErrorHelper.AddExceptionData(ex, "ReportName", args.Report.Name);
				ErrorHelper.Save(ex, true);
				MessageBox.Show(ex.Message);
			}
		}

		private void _reportList_Refresh(object sender, EventArgs e)
		{
			try
			{
				TreeSynchronize(null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public void RefreshReportList()
		{
			_reportList_Refresh(this, EventArgs.Empty);
		}

		private void _reportList_EditAbleChanged(object sender, EventArgs e)
		{
			if(_reportList != null)
			{
				this.Editable = _reportList.EditAble;
			}
		}

		private void uiList_DoubleClick(object sender, EventArgs e)
		{
			if (_displayReportMethods == DisplayReportMethods.DoubleClick)
			{
				showReport();
			}
		}

		private void uiList_Click(object sender, EventArgs e)
		{
			if (_displayReportMethods == DisplayReportMethods.OneClick)
			{
				showReport();
			}
		}

		private void showReport()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				ReportListNode node = (ReportListNode)this.uiList.SelectedNode;
				if(node.TreeElement.Type == ReportList.ElementType.Report)
				{
					Report r = new Report(node.TreeElement.Id);

					if (OnShowing(r.ReportId)) return;
					this.ShowReport(r);
				}
			}
			catch (Exception exc)
			{
				this.Cursor = Cursors.Default;
				ErrorHelper.Save(exc, true);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private bool checkAvailabilityForx64( Report report )
		{
			if ( Velletec.Utils.ReportTool.Model.Utils.EnvironmentUtils.Is64BitOperatingSystem () ) return true;
			if ( report.PresentationType != Velletec.Utils.ReportTool.TypeProvider.PresentationType.FastReportX64 ) return true;

			MessageBox.Show("Raport dostępny tylko w systemie 64-bitowym.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		/// <summary>
		/// When user select node in treeview a concurrent links are added to left treeview
		/// </summary>
		private void uiList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				ReportListNode clickedNode = (ReportListNode)e.Node;
				clickedNode.SelectedImageIndex = clickedNode.ImageIndex;
				LinksCollection links = new LinksCollection();
				if(clickedNode.TreeElement.Type == ReportList.ElementType.Group)
				{
					ReportGroupRights groupRights = RightsManager.GetReportGroupRights(clickedNode.TreeElement.Id);
					if(RightsManager.GlobalRights.CanAddGroups)
						links.Add(new Link(clickedNode.AddNodeText, clickedNode, Link.MenuActions.AddNode));
					if (RightsManager.GlobalRights.CanAddReports)
						links.Add(new Link(clickedNode.OtherInfoNodeText, clickedNode, Link.MenuActions.OtherActions));
					if(groupRights.CanEdit)
						links.Add(new Link(clickedNode.EditNodeText, clickedNode, Link.MenuActions.ModifyNode));
					if(groupRights.CanDelete)
						links.Add(new Link(clickedNode.RemoveNodeText, clickedNode, Link.MenuActions.RemoveNode));
				}
				else//we have a report node
				{
					ReportRights rights = RightsManager.GetReportRights(clickedNode.TreeElement.ReportId);
					if(rights.CanEdit)
						links.Add(new Link(clickedNode.EditNodeText, clickedNode, Link.MenuActions.ModifyNode));

					if(rights.CanDelete)
						links.Add(new Link(clickedNode.RemoveNodeText, clickedNode, Link.MenuActions.RemoveNode));

					if(rights.CanView)
						links.Add(new Link(clickedNode.OtherInfoNodeText, clickedNode, Link.MenuActions.OtherActions));
				}
				uiLinksMenu1.AddLinks(links);
			}
			catch(Exception ex)
			{
				ErrorHelper.Save(ex, true);
			}
		}

		private void uiList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Janus.Windows.UI.CommandBars.UIContextMenu menuToShow = null;

			ReportListCommandBar.Commands.Clear();
			ctReportMenu.Commands.Clear();
			ctGroupMenu.Commands.Clear();

			if(_editable)
			{
				uiList.SelectedNode = uiList.GetNodeAt(e.X, e.Y);

				ReportListNode node = (ReportListNode)uiList.GetNodeAt(e.X, e.Y);
				if(node != null)
				{
					_currentClickedNode = node;

					if(node.TreeElement.Type == ReportList.ElementType.Report)
					{
						Janus.Windows.UI.CommandBars.UICommand commandShow		= setCommand("show", "&Pokaż");
						Janus.Windows.UI.CommandBars.UICommand commandEdit		= setCommand("edit", "&Edytuj");
						Janus.Windows.UI.CommandBars.UICommand commandSave		= setCommand("save", "&Zapisz do pliku", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandCopy		= setCommand("copy", "&Kopiuj raport", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandSep0		= setCommandSeparator();

                        Janus.Windows.UI.CommandBars.UICommand commandState		= setCommand("state", "&Status raportu");
                        Janus.Windows.UI.CommandBars.UICommand commandDraft		= setCommand("draft", "&Roboczy", node.TreeElement.Id);
                        Janus.Windows.UI.CommandBars.UICommand commandApproved	= setCommand("approved", "&Zatwierdzony", node.TreeElement.Id);
                        Janus.Windows.UI.CommandBars.UICommand commandSystem	= setCommand("system", "&System", node.TreeElement.Id);
                        commandState.Commands.Add(commandDraft);
                        commandState.Commands.Add(commandApproved);
                        commandState.Commands.Add(commandSystem);

						Janus.Windows.UI.CommandBars.UICommand commandSep1		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandSep4		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandSep6		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandSep7		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandSep8		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandEditCurrent	= setCommand("editcurrent", "Edy&tuj bieżący");
						Janus.Windows.UI.CommandBars.UICommand commandRemove	= setCommand("remove", "&Usuń");
						Janus.Windows.UI.CommandBars.UICommand commandRemoveVer		= setCommand("removeVer", "U&suń wersję");
						Janus.Windows.UI.CommandBars.UICommand commandShare		= setCommand("share", "Uprawnienia...", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandPublish	= setCommand("publish", "&Publikuj", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandCopyId	= setCommand("copyid", "Kopiuj ID do schowka", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandCopySql	= setCommand("sql", "&Kopiuj SQL do schowka", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandCopySqlAllVersions	= null;

                        if (ReportEngine.Config.EnableCopyAllSqlVersions) {
                            commandCopySqlAllVersions = setCommand("sqlAllVersions", "&Kopiuj SQL do schowka (wszystkie wersje)", node.TreeElement.Id);                        
                        }


						ReportRights rights = RightsManager.GetReportRights(node.TreeElement.ReportId);
						Report reportObj = new Report(node.TreeElement.Id);

						switch(reportObj.State)
						{
							case ElementStates.Draft:
								commandDraft.Checked = Janus.Windows.UI.InheritableBoolean.True;
								break;
							case ElementStates.Approved:
								commandApproved.Checked = Janus.Windows.UI.InheritableBoolean.True;
								break;
							case ElementStates.System:
								commandSystem.Checked = Janus.Windows.UI.InheritableBoolean.True;
								break;
						}
						if(RightsManager.GlobalRights.CanSetSystemReports)
						{
							commandSystem.Enabled = Janus.Windows.UI.InheritableBoolean.True;
						}
						else
						{
							commandSystem.Enabled = Janus.Windows.UI.InheritableBoolean.False;
						}

						System.Collections.ArrayList versions = _reportList.GetVersions(node.TreeElement.ReportId);
						
						foreach(ReportList.ReportVersion ver in versions)
						{
							//Przygotowanie nazwy wyświetlanej w ContextMenu dla wersji
							Janus.Windows.UI.CommandBars.UICommand versionInMenu;
							Janus.Windows.UI.CommandBars.UICommand versionEditInMenu;
							Janus.Windows.UI.CommandBars.UICommand versionRemoveInMenu;
							string verAndDay;
							verAndDay = ver.Version + " (" + ver.CreateDate.ToShortDateString() + ")";
							versionInMenu = setCommand(ver.Version, verAndDay, ver.Id);
							versionEditInMenu = versionInMenu.Clone();
							versionRemoveInMenu = versionInMenu.Clone();
							versionInMenu.CategoryName = "show";
							versionEditInMenu.CategoryName = "edit";
							versionRemoveInMenu.CategoryName = "removeVer";
							commandShow.Commands.Add(versionInMenu);
							commandEdit.Commands.Add(versionEditInMenu);
							commandRemoveVer.Commands.Add(versionRemoveInMenu);
						}

						ctReportMenu.Commands.Add(commandShow);																					ReportListCommandBar.Commands.Add(commandShow);
						if(rights.CanEdit)
						{
							ctReportMenu.Commands.Add(commandEdit);																				ReportListCommandBar.Commands.Add(commandEdit);
							ctReportMenu.Commands.Add(commandEditCurrent);																		ReportListCommandBar.Commands.Add(commandEditCurrent);
						}
						if(rights.CanDelete)				
						{																															
							ctReportMenu.Commands.Add(commandRemove);																			ReportListCommandBar.Commands.Add(commandRemove);
							ctReportMenu.Commands.Add(commandRemoveVer);																		ReportListCommandBar.Commands.Add(commandRemoveVer);
						}
						if(rights.CanEdit)
						{
							ctReportMenu.Commands.Add(commandSep6);																				ReportListCommandBar.Commands.Add(commandSep6);																	
							ctReportMenu.Commands.Add(commandState);																			ReportListCommandBar.Commands.Add(commandState);
							ctReportMenu.Commands.Add(commandSep7);																				ReportListCommandBar.Commands.Add(commandSep7);																	
							ctReportMenu.Commands.Add(commandSave);																				ReportListCommandBar.Commands.Add(commandSave);
						}
						if(RightsManager.GlobalRights.CanCreateSqlScripts)
						{
							if(!rights.CanEdit)
							{
								ctReportMenu.Commands.Add(commandSep8);																			ReportListCommandBar.Commands.Add(commandSep8);					
							}
							ctReportMenu.Commands.Add(commandCopyId);																			ReportListCommandBar.Commands.Add(commandCopyId);
							ctReportMenu.Commands.Add(commandCopySql);																			ReportListCommandBar.Commands.Add(commandCopySql);
							if(commandCopySqlAllVersions != null)
							{
								ctReportMenu.Commands.Add(commandCopySqlAllVersions);															ReportListCommandBar.Commands.Add(commandCopySqlAllVersions);
							}
						}
						if(rights.CanEdit || RightsManager.GlobalRights.CanCreateSqlScripts)
						{
							ctReportMenu.Commands.Add(commandSep0);																				ReportListCommandBar.Commands.Add(commandSep0);
						}
						if(RightsManager.GlobalRights.CanAddReports)
						{
							ctReportMenu.Commands.Add(commandCopy);																				ReportListCommandBar.Commands.Add(commandCopy);
						}
						if(RightsManager.GlobalRights.CanShareReports)
						{
							ctReportMenu.Commands.Add(commandSep1);																				ReportListCommandBar.Commands.Add(commandSep1);
							ctReportMenu.Commands.Add(commandShare);																			ReportListCommandBar.Commands.Add(commandShare);
						}
						if(rights.CanPublish)
						{
							ctReportMenu.Commands.Add(commandSep4);																				ReportListCommandBar.Commands.Add(commandSep4);
							ctReportMenu.Commands.Add(commandPublish);																			ReportListCommandBar.Commands.Add(commandPublish);
						}

						foreach(Janus.Windows.UI.CommandBars.UICommand commandCustom in _userCommandsForReportList)
						{
							Janus.Windows.UI.CommandBars.UICommand customCommand = setCommand(commandCustom.Key, commandCustom.Text, node.TreeElement.Id);
							ctReportMenu.Commands.Add(customCommand);																			ReportListCommandBar.Commands.Add(customCommand);
						}
						menuToShow = ctReportMenu;
					}
					else // Node is "Group" element
					{
						//context menu definition
						ctGroupMenu.Commands.Clear();

						Janus.Windows.UI.CommandBars.UICommand commandAdd 		= setCommand("add", "&Dodaj grupę");
						Janus.Windows.UI.CommandBars.UICommand commandEdit 		= setCommand("edit", "&Zmień nazwę");
						Janus.Windows.UI.CommandBars.UICommand commandRemove 	= setCommand("remove", "&Usuń grupę");
						Janus.Windows.UI.CommandBars.UICommand commandAddReport	= setCommand("addreport", "D&odaj raport");
						Janus.Windows.UI.CommandBars.UICommand commandSubscribe	= setCommand("subscribe", "&Subskrybuj", node.TreeElement.Id);
						Janus.Windows.UI.CommandBars.UICommand commandSep5		= setCommandSeparator();
						Janus.Windows.UI.CommandBars.UICommand commandSep6		= setCommandSeparator();
					
						ReportGroupRights groupRights = RightsManager.GetReportGroupRights(node.TreeElement.Id);
						if(RightsManager.GlobalRights.CanAddGroups)
						{
							ctGroupMenu.Commands.Add(commandAdd);																				ReportListCommandBar.Commands.Add(commandAdd);
						}
						if(groupRights.CanEdit)
						{
							ctGroupMenu.Commands.Add(commandEdit);																				ReportListCommandBar.Commands.Add(commandEdit);
						}
						if(groupRights.CanDelete)
						{
							ctGroupMenu.Commands.Add(commandRemove);																			ReportListCommandBar.Commands.Add(commandRemove);
						}
						if (ctGroupMenu.Commands.Count > 0)
						{
							ctGroupMenu.Commands.Add(commandSep5);																				ReportListCommandBar.Commands.Add(commandSep5);
						}
						if(RightsManager.GlobalRights.CanAddReports)
						{
							ctGroupMenu.Commands.Add(commandAddReport);																			ReportListCommandBar.Commands.Add(commandAddReport);
						}

						if(RightsManager.GlobalRights.CanEditReports && _loadFromFileVisible)
						{
							Janus.Windows.UI.CommandBars.UICommand commandLoadReport	= setCommand("load", "&Wczytaj raport z pliku", node.TreeElement.Id);
							ctGroupMenu.Commands.Add(commandLoadReport);																		ReportListCommandBar.Commands.Add(commandLoadReport);
						}
						if(RightsManager.GlobalRights.CanAddReports && _loadFromFileAsNewVisible)
						{
							Janus.Windows.UI.CommandBars.UICommand commandLoadReportVersion	= setCommand("asnew", "W&czytaj raport z pliku jako nowy", node.TreeElement.Id);
							ctGroupMenu.Commands.Add(commandLoadReportVersion);																	ReportListCommandBar.Commands.Add(commandLoadReportVersion);
						}
						if(RightsManager.GlobalRights.CanSubscribeReports)
						{
							ctGroupMenu.Commands.Add(commandSep6);																				ReportListCommandBar.Commands.Add(commandSep6);
							ctGroupMenu.Commands.Add(commandSubscribe);																			ReportListCommandBar.Commands.Add(commandSubscribe);
						}
						foreach(Janus.Windows.UI.CommandBars.UICommand commandCustom in _userCommandsForGroupList)
						{
							Janus.Windows.UI.CommandBars.UICommand customCommand = setCommand(commandCustom.Key, commandCustom.Text, node.TreeElement.Id);
							ctGroupMenu.Commands.Add(customCommand);																			ReportListCommandBar.Commands.Add(customCommand);
						}
						menuToShow = ctGroupMenu;
					}
				}

			}
		
			if(e.Button == System.Windows.Forms.MouseButtons.Right && menuToShow != null)
			{
				menuToShow.Show(this);
			}
		}

		private void OnCustomCommandGroupDziennikaEvent(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			if( CustomCommandGroupEvent != null ) CustomCommandGroupEvent(sender, e);
		}

		private void OnCustomCommandReportDziennikaEvent(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			if( CustomCommandReportEvent != null ) CustomCommandReportEvent(sender, e);
		}

		public static event ChangingEventHandler Showing;

		protected virtual bool OnShowing(Guid reportID)
		{
			if (Showing!= null)
			{
				Model.ObjectCancelEventArgs<Guid> ht = new Velletec.Utils.ReportTool.Model.ObjectCancelEventArgs<Guid>(reportID);
				Showing(this, ht);
				return ht.Cancel;
			}
			return false;
		}

		/// <summary>
		/// Handles commands in the contextual menu for reports
		/// </summary>
		private void ctReportMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			switch (e.Command.CategoryName)
			{
				case "edit":
					Report r2 = new Report((Guid)e.Command.Tag);
					r2.Status		= ElementStatuses.Existing;
					this.onShowReportDesignerRequest(r2);
					break;
				case "show":
					Report r1 = new Report((Guid)e.Command.Tag);
					if (OnShowing(r1.ReportId)) break;
					ShowReport(r1);
					break;
				case "removeVer":
					Report r4 = new Report((Guid)e.Command.Tag);
					RemoveVersion(r4);
					break;
				case "save":
					try
					{
						Report reportToSave = new Report((Guid)e.Command.Tag);
						System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog();
						sf.Filter = "rml files (*.rml)|*.rml";

						if(sf.ShowDialog() == DialogResult.OK)
						{
							string fileName = sf.FileName;
							_reportList.SaveReportToFile(reportToSave, fileName);
						}
					}
					catch (Exception ex)
					{
						string error = "Raport nie został zapisany w pliku!\n" + string.Format("{0}", ex.Message);
						MessageBox.Show( error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case "copy":
					Report orginalReport = new Report((Guid)e.Command.Tag);
					Report newReport = _reportList.CloneReport(orginalReport);
					if(newReport != null)
					{
						newReport.Status = ElementStatuses.New;
						onCopyReportRequest(orginalReport, newReport);
						onShowReportDesignerRequest(newReport);
					}
					break;
				case "editcurrent":
					ModfiyLinkClicked(this._currentClickedNode);
					break;
				case "remove":
					RemoveLinkClicked(this._currentClickedNode);
					break;
				case "share":
					Report r10 = new Report((Guid)e.Command.Tag);
					RightsManager.OnShareReportRequest(r10);
					break;
				case "publish":
					try
					{
						Report reportToPublish = new Report((Guid)e.Command.Tag);
						this.Cursor = Cursors.WaitCursor;
						this.publishReport(reportToPublish);
						this.Cursor = Cursors.Default;
					}
					catch(Exception exc)
					{
						this.Cursor = Cursors.Default;
						System.Windows.Forms.MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				case "draft":
					Report r4a = new Report((Guid)e.Command.Tag);
					if(r4a.State == ElementStates.Draft) break;
					r4a.State = ElementStates.Draft;
					r4a.SaveReport(false);
					break;
				case "approved":
					Report r4b = new Report((Guid)e.Command.Tag);
					if(r4b.State == ElementStates.Approved) break;
					r4b.State = ElementStates.Approved;
					r4b.SaveReport(false);
					break;
				case "system":
					Report r4c = new Report((Guid)e.Command.Tag);
					if(r4c.State == ElementStates.System) break;
					r4c.State = ElementStates.System;
					r4c.SaveReport(false);
					break;
				case "copyid":
					try 
					{
						Report r5 = new Report((Guid)e.Command.Tag);
						System.Windows.Forms.Clipboard.SetDataObject(r5.ReportId.ToString());
					}
					catch (Exception exc)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Błąd skopiowania ID do schowka\n{0}", exc.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				case "sql":
				case "sqlAllVersions":
					string format_zero = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
					try
					{
						if ( !System.Text.RegularExpressions.Regex.IsMatch(format_zero, "^yyyy.MM.dd$") 
							&& System.Environment.MachineName != "DEV-WORKSTATION"
							&& MessageBox.Show(string.Format("Aktualny format daty to '{0}'. Użyć standardowego YMD?", format_zero), "Określ format daty", MessageBoxButtons.YesNo) == DialogResult.Yes )
						{
							System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
						}

						Model.ReportSerializer.SaveAsSqlToClipboard((Guid)e.Command.Tag, e.Command.CategoryName == "sqlAllVersions");
						onSavedClipboardSQLRequest( new Report((Guid)e.Command.Tag) );

						//restore date format
						if ( format_zero != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern && System.Environment.MachineName != "DEV-WORKSTATION" )
						{
							System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern = format_zero;
						}

						if ( System.Environment.MachineName != "DEV-WORKSTATION" )
						{
							System.Windows.Forms.MessageBox.Show("Raport został poprawnie zapisany do schowka.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							NotifyIcon nfx = new NotifyIcon();
							nfx.Visible = true;
							nfx.Icon = Icon.FromHandle(new Bitmap(5, 5).GetHicon());
							nfx.ShowBalloonTip(1000, Application.ProductName, "Raport został poprawnie zapisany do schowka.", System.Windows.Forms.ToolTipIcon.Info );
							nfx.Dispose();
							nfx = null;
						}
					}
					catch(Exception exc)
					{
						if ( format_zero != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern && System.Environment.MachineName != "DEV-WORKSTATION" )
						{
							System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern = format_zero;
						}
						System.Windows.Forms.MessageBox.Show(string.Format("Raport nie został zapisany do pliku.\n{0}", exc.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				default:
					OnCustomCommandReportDziennikaEvent(sender, e);
					break;
			}
		}

		/// <summary>
		/// Handles commands in the contextual menu for groups
		/// </summary>
		private void ctGroupMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			switch (e.Command.CategoryName)
			{
				case "load":
				case "asnew":
					Guid groupId = (Guid)e.Command.Tag;
					bool newReportVersion = false;
					if(e.Command.CategoryName == "load")
					{
						newReportVersion = true;
					}
					LoadReportFromFile(groupId, newReportVersion);
					break;
				case "add" :
					AddLinkClicked(_currentClickedNode);
					break;
				case "edit":
					ModfiyLinkClicked(_currentClickedNode);
					break;
				case "remove":
					RemoveLinkClicked(_currentClickedNode);
					break;
				case "addreport":
					OtherLinkClicked(_currentClickedNode);
					break;
				case "subscribe":
					Cursor = Cursors.WaitCursor;
					Guid grID = (Guid)e.Command.Tag;
					subscribe(grID);
					Cursor = Cursors.Default;
					break;
				default:
					OnCustomCommandGroupDziennikaEvent(sender, e);
					break;
			}
		}

		#region Command helpers
		private Janus.Windows.UI.CommandBars.UICommand setCommandSeparator()
		{
			Janus.Windows.UI.CommandBars.UICommand command = new Janus.Windows.UI.CommandBars.UICommand();
			command.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			return command;
		}

		private Janus.Windows.UI.CommandBars.UICommand setCommand(string commandName, string name)
		{
			Janus.Windows.UI.CommandBars.UICommand command = new Janus.Windows.UI.CommandBars.UICommand(commandName, name);
			command.Key = commandName;
			command.CategoryName = commandName;
			return command;
		}

		private Janus.Windows.UI.CommandBars.UICommand setCommand(string commandName, string name, Guid id)
		{
			Janus.Windows.UI.CommandBars.UICommand command = setCommand(commandName, name);
			command.Tag = id;
			return command;
		}

		#endregion

		public  ReportEngine.LayoutStyles LayoutStyle 
		{
			get
			{
				return _layoutStyle;
			}
			set
			{
				_layoutStyle = value;
				IReportLayout layout = ReportEngine.getStyle(_layoutStyle);
				this.setStyle(layout);
			}
		}

		public LayoutProvider.Layout FilterALayoutStyle 
		{
			get
			{
				return FormGenerator.FilterLayoutStyle;
			}
			set
			{
				FormGenerator.FilterLayoutStyle = value;
			}
		}

		public Color FilterBackColor 
		{
			get
			{
				return FormGenerator.FilterColor.BackColor;
			}
			set
			{
				FormGenerator.FilterColor.BackColor = value;
			}
		}

		public Color FilterGradientColor 
		{
			get
			{
				return FormGenerator.FilterColor.GradientColor;
			}
			set
			{
				FormGenerator.FilterColor.GradientColor = value;
			}
		}

		public Color FilterForeColor 
		{
			get
			{
				return FormGenerator.FilterColor.ForeColor;
			}
			set
			{
				FormGenerator.FilterColor.ForeColor = value;
			}
		}

		private void setStyle(IReportLayout layout)
		{
			_showLinks = layout.ShowMenuLinks;
			if(layout.ShowMenuLinks)
			{
				if(_editable)
				{
					uiPanel.Dock = DockStyle.None;
					uiGroupBox.Visible = layout.ShowMenuLinks;
				}
			}
			else
			{
				uiPanel.Dock = DockStyle.Fill;
				uiGroupBox.Visible = layout.ShowMenuLinks;
			}
			uiList.BorderStyle = layout.ReportTreeBorderStyle;
			uiList.BackColor = layout.BackColor;
		}

		/// <summary>
		/// Invokes AfterElementChanged event with the type and the id of the changed element.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="elementId"></param>
		public void onElementChanged(ElementChangedEventArgs.ElementTypes type, Guid elementId)
		{
			if(this.AfterElementChanged != null) AfterElementChanged(this, new ElementChangedEventArgs(type, elementId));
		}

		public event ElementChangedEventHandler AfterElementChanged;
	}
}
