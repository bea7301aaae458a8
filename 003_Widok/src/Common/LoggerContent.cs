/*
 * Shows a logger's entries in a read-only grid, one row per entry with type, time and message. The
 * constructor first copies the entries already in the logger's collection, then subscribes to
 * LogEventAdded so later entries are appended as they arrive. Dispose removes that subscription,
 * so the logger stops calling into the closed tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model.Common;
using PelveVia.Ui;

namespace Widok.Common
{
	/// <summary>
	/// Dziennik operacji (Logger) w zakładce okna głównego: jego wpisy (typ, czas, komunikat), także
	/// dopisywane w trakcie operacji.
	/// </summary>
	public class LoggerContent : AbstractContent
	{
		private readonly Logger _logger;
		private readonly DataGridView _uiWpisy = new DataGridView { Name = "_uiWpisy", ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
			RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
		private readonly BestiaUIButton _uiZamknijButton = new BestiaUIButton { Name = "_uiZamknijButton", Text = "Zamknij" };

		public LoggerContent(Logger logger)
		{
			_logger = logger;
			Caption = CaptionOnTab = logger.Title;
			Size = new Size(760, 560);
			_uiWpisy.SetBounds(0, 0, 760, 520);
			_uiWpisy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_uiWpisy.Columns.Add("Typ", "Typ");
			_uiWpisy.Columns.Add("Czas", "Czas");
			_uiWpisy.Columns.Add("Komunikat", "Komunikat");
			// Other columns keep the default fill weight of 100, so with weights 100:100:400 the
			// message column takes four sixths of the width.
			_uiWpisy.Columns["Komunikat"].FillWeight = 400;
			_uiZamknijButton.SetBounds(675, 528, 75, 23);
			_uiZamknijButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_uiZamknijButton.Icon = global::Resources.IconManager.GetIcon("ZAMKNIJ.ICO");
			_uiZamknijButton.Click += delegate { Close(); };
			Controls.Add(_uiWpisy);
			Controls.Add(_uiZamknijButton);
			foreach (LogEvent wpis in logger.LogEventCollection)
				Dopisz(wpis);
			logger.LogEventAdded += new LogEventAddedEventHandler(Logger_LogEventAdded);
		}

		private void Logger_LogEventAdded(object sender, LogEventAddedEventArgs e)
		{
			Dopisz(e.LogEvent);
		}

		private void Dopisz(LogEvent wpis)
		{
			// Only hours, minutes and seconds are shown, e.g. 14:05:09; the date is dropped.
			_uiWpisy.Rows.Add(wpis.Typ.ToString(), wpis.Data.ToString("HH:mm:ss"), wpis.Komunikat);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_logger.LogEventAdded -= new LogEventAddedEventHandler(Logger_LogEventAdded);
			base.Dispose(disposing);
		}
	}
}
