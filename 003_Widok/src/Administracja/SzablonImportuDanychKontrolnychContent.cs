/*
 * Extends the template details screen with file-menu commands. There is one command per template
 * parameter, plus a connection test. Unless the template is in definition mode, there is also an
 * Importuj command with one sub-command per year and quarter row. Command keys carry an index or
 * an id after a comma, and the click handler splits them to decide what to do. Imports set the
 * chosen control data id on the template before calling its import.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Administracja;
using Model.Common;
using PelveVia.Ui;
using Widok.Common;

namespace Widok.Administracja
{
	/// <summary>
	/// Szablon importu danych kontrolnych w ekranie szczegółów z poleceniami wartości parametrów szablonu (plik "F" albo
	/// katalog "D"), "Testuj połączenie" i, gdy szablon otwarto do importu, "Importuj" do wybranych danych kontrolnych
	/// (RokKwartal szablonu).
	/// </summary>
	public class SzablonImportuDanychKontrolnychContent : BestiaSzczegolyContentUI
	{
		private readonly SzablonImportuDanychKontrolnych _szablon;

		public SzablonImportuDanychKontrolnychContent(Element element, AbstractContent parent)
			: base(element, parent)
		{
			_szablon = (SzablonImportuDanychKontrolnych)element;
			if (_szablon.CzySaParametry)
				for (int i = 0; i < _szablon.ListaNazwParametrow.Length; i++)
					DodajPolecenie(new UICommand("_uiParametr," + i, "Parametr " + _szablon.ListaNazwParametrow[i] + "..."), _uiPlik.Commands);
			DodajPolecenie(new UICommand("_uiTestPolaczenia", "Testuj połączenie"), _uiPlik.Commands);
			// Templates in definition mode get no import commands.
			if (_szablon.Definiowanie)
				return;
			UICommand importuj = new UICommand("_uiImportuj", "Importuj");
			// Adds one sub-command per RokKwartal row, with that row's id appended to the key
			// after a comma.
			foreach (DataRowView dane in _szablon.RokKwartal)
				importuj.Commands.Add(new UICommand("_uiImportujDo," + dane[DBWrapper.NameFactory.ad_DanaKontrolna.ID],
					"Rok " + dane[DBWrapper.NameFactory.ad_DanaKontrolna.Rok] + ", kwartał " + dane[DBWrapper.NameFactory.ad_DanaKontrolna.Kwartal]));
			DodajPolecenie(importuj, _uiPlik.Commands);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			base.uiCommandManager_CommandClick(sender, e);
			// For example, "_uiImportujDo,<id>" splits into the command name and the id, while a
			// plain "_uiImportuj" gives a one-element array.
			string[] klucz = e.Command.Key.Split(',');
			switch (klucz[0])
			{
				case "_uiParametr":
					UstawParametr(int.Parse(klucz[1]));
					break;
				case "_uiTestPolaczenia":
					_szablon.TestConnection(true);
					break;
				case "_uiImportuj":
				case "_uiImportujDo":
					// A click on the parent Importuj that has sub-commands is ignored. When there
					// are no rows, it imports directly with no control data id.
					if (e.Command.Commands.Count > 0)
						break;
					// A key without an id part sets DanaKontrolnaID to null.
					_szablon.DanaKontrolnaID = klucz.Length > 1 ? (object)new Guid(klucz[1]) : null;
					Cursor = Cursors.WaitCursor;
					try
					{
						_szablon.Importuj(false, false, false);
					}
					finally
					{
						Cursor = Cursors.Default;
					}
					break;
			}
		}

		/// <summary>
		/// Plik (typ "F") albo katalog (typ "D") wybrany w oknie; parametr innego typu zostaje bez zmian.
		/// </summary>
		private void UstawParametr(int parametr)
		{
			string wartosc = _szablon.PobierzWartoscParametru(parametr);
			// Only types "F" and "D" open a dialog, each starting from the current value. A
			// cancelled dialog keeps that value.
			if (_szablon.PobierzTypParametru(parametr) == "F")
				using (OpenFileDialog plik = new OpenFileDialog { FileName = wartosc })
				{
					if (plik.ShowDialog() == DialogResult.OK)
						_szablon.UstawWartoscParametru(parametr, plik.FileName);
				}
			else if (_szablon.PobierzTypParametru(parametr) == "D")
				using (FolderBrowserDialog katalog = new FolderBrowserDialog { SelectedPath = wartosc })
				{
					if (katalog.ShowDialog() == DialogResult.OK)
						_szablon.UstawWartoscParametru(parametr, katalog.SelectedPath);
				}
		}
	}
}
