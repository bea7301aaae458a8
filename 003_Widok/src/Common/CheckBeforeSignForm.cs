/*
 * Runs CheckBeforeSign over the given reports and documents and shows its list in a read-only grid
 * keyed by the ID column, with two buttons docked at the bottom. A double-click on a row looks up
 * that row's ID through the list's Edytuj and opens the returned object under the parent content.
 * Podpisz closes the form and then passes the documents to the list's AddSignature.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model.Common;
using Model.Sprawozdania;
using Model.Uchwaly;
using PelveVia.Ui;
using Velletec.Library.Grid;

namespace Widok.Common
{
	/// <summary>
	/// Przegląd dokumentów (albo sprawozdań) przed podpisaniem: lista z CheckBeforeSign; dwuklik
	/// otwiera pozycję z listy, z której ją wybrano; "Podpisz" podpisuje dokumenty listy przez jej AddSignature.
	/// </summary>
	public class CheckBeforeSignForm : Form
	{
		private readonly Lista _lista;
		private readonly AbstractContent _parent;
		private readonly Grid _uiListaGrid = new Grid();

		public CheckBeforeSignForm(Lista lista, List<Sprawozdanie> sprawozdania, List<Dokument> dokumenty, AbstractContent parent)
		{
			_lista = lista;
			_parent = parent;
			// Null arguments are replaced by empty lists, so the check is always given two lists.
			CheckBeforeSign sprawdzenie = new CheckBeforeSign(sprawozdania ?? new List<Sprawozdanie>(), dokumenty ?? new List<Dokument>());
			_uiListaGrid.Dock = DockStyle.Fill;
			_uiListaGrid.AllowEditBoolean = false;
			// ID is the column the double-click handler reads back and casts to Guid.
			_uiListaGrid.PrimaryKeyColumn = "ID";
			_uiListaGrid.SetDataSource("lista", sprawdzenie.Lista, true);
			_uiListaGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(_uiListaGrid_RowDoubleClick);

			BestiaUIButton zamknij = new BestiaUIButton();
			zamknij.Dock = DockStyle.Bottom;
			zamknij.Text = "Zamknij";
			zamknij.Click += delegate { Close(); };
			BestiaUIButton podpisz = new BestiaUIButton();
			podpisz.Dock = DockStyle.Bottom;
			podpisz.Text = "Podpisz";
			podpisz.Click += delegate
			{
				Close();
				((ListaDokumentow)_lista).AddSignature(null, dokumenty);
			};

			// The Fill grid is added first, so it takes the space left after both bottom-docked
			// buttons; Zamknij, added last, ends up lowest.
			Controls.Add(_uiListaGrid);
			Controls.Add(podpisz);
			Controls.Add(zamknij);
			ClientSize = new Size(600, 360);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Dokumenty do podpisania";
		}

		private void _uiListaGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			DataRowView wiersz = e.Row.DataRow as DataRowView;
			// A row that is not a DataRowView, or a form created without a list, makes the
			// double-click do nothing.
			if (wiersz != null && _lista != null)
				BestiaObjectViewer.DisplayObject(_lista.Edytuj((Guid)wiersz["ID"]), _parent);
		}
	}
}
