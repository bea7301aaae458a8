/*
 * Adds XML file export and import to the control rule list's file menu, plus export to the
 * distribution server when the list allows distribution. After the base handler has run, each
 * command is mapped to the matching list method.
 */
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Lista reguł kontrolnych: reguły listy eksportowane do pliku XML, reguły z pliku importowane, a w edycji, która
	/// dystrybuuje reguły (MF), eksportowane na serwer dystrybucyjny.
	/// </summary>
	public class ListaRegulKontrolnychContent : BestiaListContentUI
	{
		public ListaRegulKontrolnychContent(ListaRegulKontrolnych lista, AbstractContent parent)
			: base(lista, parent)
		{
			// The inherited export command is made visible and given an icon, and then a menu
			// entry with the same key is added under the file menu.
			uiCommandManager.Commands["_uiExport"].Visible = Janus.Windows.UI.InheritableBoolean.True;
			uiCommandManager.Commands["_uiExport"].Icon = Resources.IconManager.GetIcon("export.ico");
			_uiPlik.Commands.Add(new UICommand("_uiExport", "Eksport do pliku XML"));
			DodajPolecenie("_uiImportXML", "Import z pliku XML", "import.ico", _uiPlik.Commands);
			// The distribution-server command exists only when the list reports that it can
			// distribute.
			if (lista.MoznaDystrybuowac)
				DodajPolecenie("_uiEksportNaSD", "Eksport na serwer dystrybucyjny", "export.ico", _uiPlik.Commands);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			ListaRegulKontrolnych lista = (ListaRegulKontrolnych)_lista;
			switch (e.Command.Key)
			{
				case "_uiExport":
					using (SaveFileDialog plik = new SaveFileDialog { Title = "Zapisz jako", DefaultExt = ".xml", Filter = "Pliki xml|*.xml", FileName = "RegulyKontrolne" })
						if (plik.ShowDialog() == DialogResult.OK && plik.FileName != string.Empty)
							lista.EksportXML(plik.FileName);
					break;
				case "_uiImportXML":
					using (OpenFileDialog plik = new OpenFileDialog { Title = "Otwórz plik", DefaultExt = ".xml", Filter = "Pliki xml|*.xml", CheckFileExists = true })
						if (plik.ShowDialog() == DialogResult.OK && plik.FileName != string.Empty)
							lista.ImportXML(plik.FileName);
					break;
				case "_uiEksportNaSD":
					lista.EksportXMLNaSD();
					break;
			}
		}
	}
}
