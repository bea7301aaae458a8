using System;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Polecenia ekranów listy i szczegółów: polecenie w menedżerze poleceń i w menu, kreatory obiektu albo listy
	/// (jego właściwość Kreatory) jako polecenia "_uiKreator,[kreator]" i ich wykonanie.
	/// </summary>
	internal static class PoleceniaEkranu
	{
		/// <summary>
		/// Polecenie (z ikoną, gdy podana) w menedżerze poleceń i, pod tym samym kluczem i tekstem, w podanych menu i paskach.
		/// </summary>
		public static UICommand Dodaj(UICommandManager menedzer, UICommand polecenie, string ikona, params UICommandCollection[] miejsca)
		{
			if (ikona != null)
				polecenie.Icon = Resources.IconManager.GetIcon(ikona);
			menedzer.Commands.Add(polecenie);
			foreach (UICommandCollection miejsce in miejsca)
				miejsce.Add(new UICommand(polecenie.Key, polecenie.Text));
			return polecenie;
		}

		/// <summary>
		/// Kreatory obiektu (jego właściwość Kreatory); null, gdy jej nie ma.
		/// </summary>
		public static KoleckcjaKreatorow Kreatory(object obiekt)
		{
			PropertyInfo wlasciwosc = obiekt.GetType().GetProperty("Kreatory", typeof(KoleckcjaKreatorow));
			return wlasciwosc == null ? null : (KoleckcjaKreatorow)wlasciwosc.GetValue(obiekt, null);
		}

		/// <summary>
		/// Kreatory obiektu, do których użytkownik ma prawo, jako polecenia "_uiKreator,[kreator]" polecenia "Kreatory"
		/// w menu; bez takich kreatorów nic.
		/// </summary>
		public static void DodajKreatory(object obiekt, UICommandManager menedzer, string ikona, UICommandCollection menu)
		{
			KoleckcjaKreatorow kreatory = Kreatory(obiekt);
			if (kreatory == null)
				return;
			UICommand polecenie = new UICommand("_uiKreatory", "Kreatory");
			foreach (AbstractKreator kreator in kreatory)
				if (kreator.Uprawnienie == null || kreator.CzyUzytkownikPosiadaUprawnienie)
					polecenie.Commands.Add(new UICommand("_uiKreator," + kreator, kreator.PodajNazwe()));
			if (polecenie.Commands.Count > 0)
				Dodaj(menedzer, polecenie, ikona, menu);
		}

		/// <summary>
		/// Wykonuje kreator; jego pytania i komunikaty pokazuje ekran, a obiekt, który zwróci wykonanie, otwiera
		/// BestiaObjectViewer.
		/// </summary>
		public static void Wykonaj(AbstractKreator kreator, Func<AbstractDomainClass> wykonanie, AbstractContent ekran, DomainDialogEventHandler dialog)
		{
			kreator.DomainDlg += dialog;
			ekran.Cursor = Cursors.WaitCursor;
			try
			{
				BestiaObjectViewer.DisplayObject(wykonanie(), ekran);
			}
			finally
			{
				ekran.Cursor = Cursors.Default;
				kreator.DomainDlg -= dialog;
			}
		}
	}
}
