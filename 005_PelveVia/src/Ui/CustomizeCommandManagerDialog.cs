/*
 * Gives the base command-bar customize form Polish captions, sizes and button positions, applied
 * by the constructor through InitializeComponent. Dispose releases the designer container before
 * the base form does its own cleanup.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Janus.Windows.UI.CommandBars;

namespace PelveVia.Ui
{
	/// <summary>
	/// Summary description for CustomizeCommandManagerDialog.
	/// </summary>
	public class CustomizeCommandManagerDialog : Janus.Windows.UI.CommandBars.CustomizeForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CustomizeCommandManagerDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal; on the finalizer path disposing
			// is false, and other managed objects may already be gone.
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
            ((System.ComponentModel.ISupportInitialize)(this.janusTab)).BeginInit();
            // 
            // janusTab
            // 
            this.janusTab.Name = "janusTab";
            this.janusTab.Size = new System.Drawing.Size(376, 284);
            // 
            // btnClose
            // 
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Zamknij";
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Text = "&Skróty...";
            // 
            // jtpToolbars
            // 
            this.jtpToolbars.Name = "jtpToolbars";
            this.jtpToolbars.Size = new System.Drawing.Size(372, 259);
            this.jtpToolbars.Text = "Paski &narzędzi";
            // 
            // jtpCommands
            // 
            this.jtpCommands.Name = "jtpCommands";
            this.jtpCommands.Size = new System.Drawing.Size(372, 259);
            this.jtpCommands.Text = "&Polecenia";
            // 
            // jtpOptions
            // 
            this.jtpOptions.Name = "jtpOptions";
            this.jtpOptions.Size = new System.Drawing.Size(372, 259);
            this.jtpOptions.Text = "&Opcje";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(279, 28);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(84, 23);
            this.btnNew.Text = "&Nowy...";
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(279, 58);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(84, 23);
            this.btnRename.Text = "Zmień nazwę...";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(279, 88);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(84, 23);
            this.btnDelete.Text = "&Usuń";
            // 
            // lblToolbars
            // 
            this.lblToolbars.Name = "lblToolbars";
            this.lblToolbars.Size = new System.Drawing.Size(78, 17);
            this.lblToolbars.Text = "Paski narzędzi:";
            // 
            // lblPersonalize
            // 
            this.lblPersonalize.Name = "lblPersonalize";
            this.lblPersonalize.Size = new System.Drawing.Size(205, 17);
            this.lblPersonalize.Text = "Spersonalizowane menu i paski narzędzi";
            // 
            // btnResetUsageData
            // 
            this.btnResetUsageData.Name = "btnResetUsageData";
            this.btnResetUsageData.Size = new System.Drawing.Size(224, 24);
            this.btnResetUsageData.Text = "&Resetuj dane użycia menu i paska narzędzi";
            // 
            // lblOther
            // 
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(27, 17);
            this.lblOther.Text = "Inne";
            // 
            // jcboAnimation
            // 
            this.jcboAnimation.Name = "jcboAnimation";
            // 
            // lblAnimation
            // 
            this.lblAnimation.Name = "lblAnimation";
            this.lblAnimation.Size = new System.Drawing.Size(85, 17);
            this.lblAnimation.Text = "&Animacje menu:";
            // 
            // lvwToolbars
            // 
            this.lvwToolbars.Name = "lvwToolbars";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(279, 118);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(84, 23);
            this.btnReset.Text = "&Resetuj...";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Text = "Aby dodać polecenie do paska narzędzi: wybierz kategorię i przeciągnij polecenie " +
                "z okna dialogowego na pasek narzędzi ";
            // 
            // lblCategories
            // 
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(56, 17);
            this.lblCategories.Text = "Ka&tegorie:";
            // 
            // lblCommands
            // 
            this.lblCommands.Name = "lblCommands";
            this.lblCommands.Size = new System.Drawing.Size(55, 17);
            this.lblCommands.Text = "Pol&ecenia:";
            // 
            // lbCategories
            // 
            this.lbCategories.Name = "lbCategories";
            // 
            // btnModifySelection
            // 
            this.btnModifySelection.Location = new System.Drawing.Point(116, 222);
            this.btnModifySelection.Name = "btnModifySelection";
            this.btnModifySelection.Size = new System.Drawing.Size(128, 24);
            this.btnModifySelection.Text = "&Modyfikuj zaznaczenie";
            // 
            // lbCommands
            // 
            this.lbCommands.Name = "lbCommands";
            // 
            // lblSelected
            // 
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(117, 17);
            this.lblSelected.Text = "Zaznaczone polecenie:";
            // 
            // btnDescription
            // 
            this.btnDescription.Location = new System.Drawing.Point(8, 222);
            this.btnDescription.Name = "btnDescription";
            this.btnDescription.Text = "Opis";
            // 
            // chkAlwaysShow
            // 
            this.chkAlwaysShow.Name = "chkAlwaysShow";
            this.chkAlwaysShow.Text = "Zawsze pokazuj pełne menu";
            // 
            // chkShowAfterDelay
            // 
            this.chkShowAfterDelay.Name = "chkShowAfterDelay";
            this.chkShowAfterDelay.Text = "Pokaż pełne menu po krótkim opóźnieniu";
            // 
            // chkLargeIcons
            // 
            this.chkLargeIcons.Name = "chkLargeIcons";
            this.chkLargeIcons.Text = "&Duże ikony";
            // 
            // chkFontName
            // 
            this.chkFontName.Name = "chkFontName";
            this.chkFontName.Text = "Wyświetl nazwy czcionek stylem tych czcionek";
            // 
            // chkScreenTips
            // 
            this.chkScreenTips.Name = "chkScreenTips";
            this.chkScreenTips.Text = "Pokaż etykietki na paskach narzędzi";
            // 
            // chkShortcutTips
            // 
            this.chkShortcutTips.Name = "chkShortcutTips";
            this.chkShortcutTips.Text = "Pokaż klawisze skrótu w etykietkach";
            // 
            // AnimationTextFade
            // 
            this.AnimationTextFade = "Zanikaj";
            // 
            // AnimationTextNone
            // 
            this.AnimationTextNone = "Brak";
            // 
            // AnimationTextRandom
            // 
            this.AnimationTextRandom = "Losowa";
            // 
            // AnimationTextSlide
            // 
            this.AnimationTextSlide = "Slajd";
            // 
            // AnimationTextSystem
            // 
            this.AnimationTextSystem = "Domyślne systemu";
            // 
            // AnimationTextUnfold
            // 
            this.AnimationTextUnfold = "Rozwiń";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(390, 340);
            this.Name = "CustomizeCommandManagerDialog";
            this.Text = "Dostosowanie";
            ((System.ComponentModel.ISupportInitialize)(this.janusTab)).EndInit();
		}
		#endregion
	}
}
