/*
 * A single shared progress window with a caption and a bar, used while reports load. Instance
 * creates it lazily and creates it again after it has been disposed. Show and Progress pump the
 * message loop so the window can repaint while the caller keeps the UI thread busy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool
{
	/// <summary>
	/// A small window with a text and a progress bar, shown while a report loads its data.
	/// </summary>
	public class UiProgress : Form
	{
		private static UiProgress _instance;
		private readonly Label _text = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
		private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Top, Height = 20 };

		private UiProgress()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			ClientSize = new Size(320, 56);
			Padding = new Padding(6);
			Text = "Raport";
			Controls.Add(_bar);
			Controls.Add(_text);
		}

		public static UiProgress Instance
		{
			get
			{
				if (_instance == null || _instance.IsDisposed)
					_instance = new UiProgress();
				return _instance;
			}
		}

		/// <summary>
		/// The step shown last.
		/// </summary>
		public int Current
		{
			get { return _bar.Value; }
		}

		public void Show(string text)
		{
			_text.Text = text;
			_bar.Value = 0;
			Show();
			Application.DoEvents();
		}

		public void Progress(int max, int current)
		{
			// Values are clamped: a max of 0 becomes 1; with max 10, a current of 12 shows 10 and
			// -3 shows 0. Maximum is set first so Value stays within range.
			_bar.Maximum = Math.Max(1, max);
			_bar.Value = Math.Max(0, Math.Min(current, _bar.Maximum));
			Application.DoEvents();
		}
	}
}
