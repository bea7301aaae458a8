/*
 * Lists simulations and adds two ways to create one: import from an Excel file picked in a file
 * dialog, or clone the selected entry. The constructor registers both commands under the "_uiNowy"
 * command and in the Add button's drop-down menu. The click handler sends their keys to the list's
 * ZPliku or Klonuj and shows the returned object in the object viewer, while every other key goes
 * to the base handler.
 */
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Model.Analiza;
using System.Windows.Forms;
using Model;
using Velletec.Library.Commons;
using Velletec.Library.Grid;
using PelveVia.Ui;
using Velletec.Library.UserAccess;
using Widok.Common;
using Model.Common;

namespace Widok.Analiza
{
    /// <summary>
    /// Widok ListaSymulacji z wykorzystaniem UIExplorera
    /// </summary>
    public partial class ListaSymulacjiContent : BestiaListContentUIExplorer
    {
        #region Constructors
        public ListaSymulacjiContent(ListaSymulacji listaSymulacji, AbstractContent parent)
            : base(listaSymulacji, parent)
        {
            // Must run before the menu setup, because it creates openFileDialog, which the import
            // command uses.
            InitializeComponent();

            // Context menu dla przycisku "Dodaj"
            uiDodajButton.DropDownContextMenu = new UIContextMenu();
            uiDodajButton.DropDownContextMenu.VisualStyle = VisualStyle.Office2007;

            var nowyXlsButton = new UICommand("_uiZPliku", "Nowy z pliku Excela");
            // Each command object is added both here and to the drop-down, so the same key reaches
            // one handler from either place.
            uiCommandManager.Commands["_uiNowy"].Commands.Add(nowyXlsButton);
            uiDodajButton.DropDownContextMenu.Commands.Add(nowyXlsButton);

            var nowyPodstawieButton = new UICommand("_uiKlonuj", "Nowy na podstawie zaznaczonego");
            uiCommandManager.Commands["_uiNowy"].Commands.Add(nowyPodstawieButton);
            uiDodajButton.DropDownContextMenu.Commands.Add(nowyPodstawieButton);

            // Przypisanie klawisza F1 wszystkim kontrolkom
            PrzypiszKlawiszF1(this);
        }
        #endregion
        protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            switch (e.Command.Key)
            {
                // Dodaj nowy z podstawie pliku Excela
                case "_uiZPliku":
                    // Only OK continues; cancelling the dialog creates nothing.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                        BestiaObjectViewer.DisplayObject(((ListaSymulacji)_lista).ZPliku(openFileDialog.FileName), this);
                    break;
                // Dodaj nowy z podstawie istniejącej
                case "_uiKlonuj":
                    BestiaObjectViewer.DisplayObject(((ListaSymulacji)_lista).Klonuj(), this);
                    break;
                default:
                    // Keys not handled here fall through to the base list behaviour.
                    base.uiCommandManager_CommandClick(sender, e);
                    break;
            }
        }
    }
}
