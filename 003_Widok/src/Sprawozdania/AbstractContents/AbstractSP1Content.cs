/*
 * Shows the SP-1 report's position tables as tabs in a single tab strip. The tab strip sits in the
 * "Pozycje" group, which goes under the header. Every table from number 0 that no other grid binds
 * gets its own tab. The real-estate and resolution tables also allow detailing rows, each with its
 * permission property and its list of parent rows. When the "different rate" cell is edited in the
 * real-estate grid, the row is checked for detailing rows to remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBWrapper;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using Model.Common;
using Model.Sprawozdania;
using PelveVia.Ui;
using Velletec.Library.Grid;
using Widok.Common;

namespace Widok.Sprawozdania.AbstractContents
{
	/// <summary>
	/// Sprawozdanie SP-1: części sprawozdania w zakładkach.
	/// </summary>
	public class AbstractSP1Content : AbstractSprawozdanieContent
	{
		protected BestiaTab _uiTab;

		public AbstractSP1Content()
		{
			InitializeComponent();
		}

		public AbstractSP1Content(Element elem, AbstractContent parentContent)
			: base(elem, parentContent)
		{
			InitializeComponent();
			DodajPozostaleTabele(_uiTab, 0, new Dictionary<int, string[]> {
				{ SP1.DDSL_NIERUCHOMOSCI, new[] { "AllowMoreParticularsPartA", "WierszeDoUszczegolowianiaNa" } },
				{ SP1.DDSL_UCHWALY, new[] { "DokumentAllowMoreParticulars", "WierszeDoUszczegolowianiaU" } } });
			// The key "Tabela" + number and the grid at Controls[0] both come from
			// DodajPozostaleTabele through DodajZakladke, so this lookup must come after that
			// call.
			Grid nieruchomosci = (Grid)_uiTab.TabPages["Tabela" + SP1.DDSL_NIERUCHOMOSCI].Controls[0];
			nieruchomosci.CellUpdated += delegate(object s, ColumnActionEventArgs e)
			{
				if (e.Column.Key == NameFactory.sb_SP1na.RoznaStawka)
					UsunPozycjePodrzedne((DataRowView)nieruchomosci.GetRow().DataRow);
			};
		}

		/// <summary>
		/// Wiersz podatku od nieruchomości, który przestaje mieć stawkę zróżnicowaną, traci po pytaniu swoje wiersze uszczegóławiające;
		/// bez zgody zostaje ze stawką zróżnicowaną.
		/// </summary>
		private void UsunPozycjePodrzedne(DataRowView wiersz)
		{
			SP1 sp1 = (SP1)_element;
			// Nothing to ask when the row still has a different rate, is itself a detailing row,
			// has no Guid ID yet, or has no child rows.
			if (true.Equals(wiersz[NameFactory.sb_SP1na.RoznaStawka]) || true.Equals(wiersz[NameFactory.sb_SP1na.Uszczeg]) || !(wiersz[NameFactory.sb_SP1na.sw_ID] is Guid)
				|| !sp1.CzyIstniejaPozycjePodrzedneN((Guid)wiersz[NameFactory.sb_SP1na.sw_ID]))
				return;
			if (MessageBox.Show(this, "Czy usunąć pozycje uszczegóławiające wiersza " + wiersz[NameFactory.ad_SprawozdanieWiersz.Symbol] + "?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				sp1.UsunPozycjePodrzedneN((Guid)wiersz[NameFactory.sb_SP1na.sw_ID]);
			else
				wiersz[NameFactory.sb_SP1na.RoznaStawka] = true;
		}

		private void InitializeComponent()
		{
			_uiTab = new BestiaTab();
			DodajGrupeCzesci("Pozycje", "Pozycje sprawozdania", _uiTab, 400);
		}

	}
}
