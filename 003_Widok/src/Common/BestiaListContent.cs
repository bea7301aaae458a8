using System.ComponentModel;
using System.Windows.Forms;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Zawartość z listą, otwierana w oknie głównym.
	/// </summary>
	public class BestiaListContent : AbstractContent
	{
		private AbstractContent _parentContent;

		public BestiaListContent()
		{
		}

		public BestiaListContent(AbstractContent parent)
			: this()
		{
			_parentContent = parent;
		}

		/// <summary>
		/// Zawartość, z której listę otwarto.
		/// </summary>
		public AbstractContent ParentContent
		{
			get { return _parentContent; }
		}

		/// <summary>
		/// Podpina obsługę klawiszy pod kontrolkę i wszystkie jej kontrolki podrzędne.
		/// </summary>
		protected void PrzypiszKlawiszF1(Control control)
		{
			foreach (Control c in control.Controls)
			{
				c.KeyUp += new KeyEventHandler(c_KeyUp);
				PrzypiszKlawiszF1(c);
			}
		}

		private void c_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			}
		}
	}
}
