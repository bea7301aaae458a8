using System;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Model.Komunikacja;
using PelveVia.Ui;
using Widok.Common;
using KomunikacjaModelu = Model.Komunikacja.Komunikacja;

namespace Widok.Komunikacja
{
	/// <summary>
	/// Ekran skrzynki wiadomości (SkrzynkaLista) w zakładce z nazwą skrzynki: Pokaż otwiera paczkę wiadomości
	/// do obejrzenia, Przetwórz przetwarza zaznaczone wiadomości odebrane (w źle przetworzonych: ponownie),
	/// Do nadawczej przenosi zaznaczone wiadomości skrzynki roboczej, a Dodaj tworzy w niej wiadomość z plików.
	/// Lista odświeża się ze zmianą skrzynek.
	/// </summary>
	public class SkrzynkaContent : BestiaListContentUI
	{
		private readonly SkrzynkaLista _skrzynka;

		public SkrzynkaContent(SkrzynkaLista skrzynka, AbstractContent parent)
			: base(skrzynka, parent)
		{
			_skrzynka = skrzynka;
			Caption = CaptionOnTab = skrzynka.NazwaListy;
			uiEdytujButton.Text = "Pokaż";
			_uiOtworz.Text = "Pokaż";
			uiDodajButton.Visible = skrzynka is SkrzynkaRobocza;
			if (skrzynka.PrzetwarzanieVerb != null)
				DodajPolecenie("_uiPrzetworz", "Przetwórz", DBWrapper.ACL.Manager.UserHasAccess(skrzynka.PrzetwarzanieVerb));
			if (skrzynka is SkrzynkaRobocza)
				DodajPolecenie("_uiDoNadawczej", "Do nadawczej", DBWrapper.ACL.Manager.UserHasAccess(DBWrapper.ACL.Komunikacja_Wiadomosc.Wysylanie));
			KomunikacjaModelu.Instance.RefreshTree += Skrzynki_Zmiana;
			Closed += delegate { KomunikacjaModelu.Instance.RefreshTree -= Skrzynki_Zmiana; };
		}

		private void DodajPolecenie(string klucz, string tekst, bool prawo)
		{
			UICommand polecenie = new UICommand(klucz, tekst);
			uiCommandManager.Commands.Add(polecenie);
			_uiToolBar.Commands.Add(new UICommand(klucz, tekst));
			polecenie.IsEnabled = prawo;
		}

		private void Skrzynki_Zmiana(object sender, EventArgs e)
		{
			if (InvokeRequired)
				BeginInvoke(new EventHandler(Skrzynki_Zmiana), sender, e);
			else if (!IsDisposed)
				_skrzynka.PobierzDane();
		}

		/// <summary>
		/// Nowa wiadomość z plików (ImportFilePackageForm) na ekranie przygotowania wiadomości.
		/// </summary>
		protected override void Dodaj()
		{
			using (ImportFilePackageForm okno = new ImportFilePackageForm())
				if (okno.ShowDialog(this) == DialogResult.OK)
					BestiaObjectViewer.DisplayObject(okno.PaczkaKomunikacyjna, this);
		}

		/// <summary>
		/// Paczka zaznaczonej wiadomości do obejrzenia.
		/// </summary>
		public override void Edytuj()
		{
			if (_skrzynka.SelectedRowGuid == null)
			{
				_skrzynka.onDomainDialog("Nie zaznaczono żadnej wiadomości.", Model.Common.DomainDialog.MessageType.information);
				return;
			}
			BestiaObjectViewer.DisplayObject(_skrzynka.PobierzPaczke(_skrzynka.SelectedRowGuid.Value), this);
		}

		protected override void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
		{
			Guid[] zaznaczone = _skrzynka.SelectedRowsGuid;
			switch (e.Command.Key)
			{
				case "_uiPrzetworz":
				case "_uiDoNadawczej":
					if (zaznaczone.Length == 0)
					{
						_skrzynka.onDomainDialog("Nie zaznaczono żadnej wiadomości.", Model.Common.DomainDialog.MessageType.information);
						return;
					}
					Cursor = Cursors.WaitCursor;
					try
					{
						if (e.Command.Key == "_uiPrzetworz")
							_skrzynka.Przetworz(zaznaczone);
						else
							((SkrzynkaRobocza)_skrzynka).PrzeniesDoNadawczej(zaznaczone);
					}
					finally
					{
						Cursor = Cursors.Default;
					}
					break;
				default:
					base.uiCommandManager_CommandClick(sender, e);
					break;
			}
		}
	}
}
