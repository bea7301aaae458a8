using System;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;

namespace Widok.Sprawozdania
{
	/// <summary>
	/// Polecenie "Import z pliku DBF" menu Edycja ekranu sprawozdania, którego typ czyta plik DBF (Rb-N, Rb-NDS, Rb-PDP, Rb-Z), za
	/// "Import z pliku XML", dostępne, gdy pozwala pomocnik sprawozdania urzędu: plik wybrany w oknie, dane sprawozdania zastąpione
	/// danymi pliku albo o nie powiększone. Sprawozdanie dzieli ścieżkę pliku znakiem '\'.
	/// </summary>
	internal static class PolecenieImportuDBF
	{
		public static void Dodaj(AbstractContent ekran, UICommandManager menedzer, UICommand edycja, Sprawozdanie sprawozdanie)
		{
			UICommand polecenie = menedzer.Commands.Add(new UICommand("_uiImportDBF", "Import z pliku DBF"));
			edycja.Commands.Insert(edycja.Commands.IndexOf(edycja.Commands["_uiImportXML"]) + 1, new UICommand(polecenie.Key, polecenie.Text));
			EventHandler stan = delegate { polecenie.IsEnabled = SubSystemFactory.Concrete.MakeSprawozdanieHelper(sprawozdanie).CzyDostepnyImportDBF; };
			stan(null, null);
			sprawozdanie.PropertyChanged += stan;
			menedzer.CommandClick += delegate(object sender, CommandEventArgs e)
			{
				if (e.Command.Key != polecenie.Key)
					return;
				using (OpenFileDialog plik = new OpenFileDialog())
				{
					plik.Filter = "Pliki DBF (*.dbf)|*.dbf";
					if (plik.ShowDialog(ekran) != DialogResult.OK)
						return;
					DialogResult zastap = MessageBox.Show(ekran, "Czy zastąpić dane sprawozdania danymi z pliku? \"Nie\" doda dane z pliku do danych sprawozdania.",
						ekran.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (zastap != DialogResult.Cancel)
						sprawozdanie.ImportujPlikDBF(plik.FileName.Replace(Path.DirectorySeparatorChar, '\\'), zastap == DialogResult.Yes);
				}
			};
		}
	}
}
