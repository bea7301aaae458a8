// Replaces Janus.Windows.CalendarCombo.CalendarCombo: a date box that opens a calendar with Today and None buttons, or steps the date with up/down; it can hold no date.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public class CalendarCombo : Control
	{
		const int ButtonWidth = 18;
		readonly TextBox _text = new TextBox();
		readonly Button _dropButton = new Button(), _todayButton = new Button(), _noneButton = new Button();
		readonly DropDownCalendar _calendar = new DropDownCalendar();
		readonly ToolStripDropDown _dropDown = new ToolStripDropDown();
		DateTime _value = DateTime.Today, _minDate = DateTime.MinValue, _maxDate = DateTime.MaxValue;
		DateFormat _dateFormat;
		bool _isNull, _showDropDown = true, _showUpDown, _readOnly, _nullable, _showNullButton;

		public event EventHandler ValueChanged;

		/// <summary>Raised after the Today button set today's date.</summary>
		public event EventHandler TodayButtonClick;

		public CalendarCombo()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
			_text.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
			_text.Validating += delegate { ParseText(); };
			_dropButton.FlatStyle = FlatStyle.Flat;
			_dropButton.FlatAppearance.BorderSize = 0;
			_dropButton.TabStop = false;
			_dropButton.Paint += delegate(object sender, PaintEventArgs e)
			{
				int x = _dropButton.Width / 2, y = _dropButton.Height / 2 - 1;
				using (SolidBrush arrow = new SolidBrush(_dropButton.Enabled ? ForeColor : SystemColors.GrayText))
					e.Graphics.FillPolygon(arrow, new[] { new Point(x - 4, y), new Point(x + 4, y), new Point(x, y + 4) });
			};
			_dropButton.Click += delegate { OpenCalendar(); };
			Controls.Add(_text);
			Controls.Add(_dropButton);

			_todayButton.Text = "Today";
			_noneButton.Text = "None";
			_todayButton.Click += delegate { _dropDown.Close(); OnTodayButtonClick(EventArgs.Empty); };
			_noneButton.Click += delegate { _dropDown.Close(); OnNoneButtonClick(EventArgs.Empty); };
			_calendar.MaxSelectionCount = 1;
			_calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
			{
				_dropDown.Close();
				Value = e.Start.Date + (_isNull ? TimeSpan.Zero : _value.TimeOfDay);
			};
			Panel panel = new Panel();
			panel.Controls.Add(_calendar);
			panel.Controls.Add(_todayButton);
			panel.Controls.Add(_noneButton);
			_dropDown.Items.Add(new ToolStripControlHost(panel) { AutoSize = false });
			_dropDown.Padding = Padding.Empty;

			BackColor = SystemColors.Window;
			Size = new Size(120, 20);
			UpdateText();
		}

		public DropDownCalendar DropDownCalendar { get { return _calendar; } }
		public VisualStyle VisualStyle { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public string TodayButtonText { get { return _todayButton.Text; } set { _todayButton.Text = value; } }
		public string NullButtonText { get { return _noneButton.Text; } set { _noneButton.Text = value; } }

		/// <summary>True lets the combo hold no date (IsNullDate).</summary>
		public bool Nullable { get { return _nullable; } set { _nullable = value; } }
		public bool ShowNullButton { get { return _showNullButton; } set { _showNullButton = value; } }

		public bool ShowDropDown { get { return _showDropDown; } set { _showDropDown = value; PerformLayout(); } }

		/// <summary>True steps the date with the Up and Down keys (and shows no calendar button).</summary>
		public bool ShowUpDown { get { return _showUpDown; } set { _showUpDown = value; PerformLayout(); } }

		public bool ReadOnly
		{
			get { return _readOnly; }
			set { _readOnly = value; _text.ReadOnly = value; _dropButton.Enabled = !value; }
		}

		public DateFormat DateFormat
		{
			get { return _dateFormat; }
			set { _dateFormat = value; UpdateText(); }
		}

		public DateTime MinDate { get { return _minDate; } set { _minDate = value; } }
		public DateTime MaxDate { get { return _maxDate; } set { _maxDate = value; } }

		/// <summary>The date shown; setting it clears IsNullDate.</summary>
		public DateTime Value
		{
			get { return _value; }
			set
			{
				if (value < _minDate || value > _maxDate)
					throw new ArgumentOutOfRangeException("value", value, "The date is outside MinDate-MaxDate.");
				bool changed = _isNull || value != _value;
				_value = value;
				_isNull = false;
				UpdateText();
				if (changed)
					OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>True while the combo holds no date.</summary>
		public bool IsNullDate
		{
			get { return _isNull; }
			set
			{
				if (value == _isNull)
					return;
				_isNull = value;
				UpdateText();
				OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>The date as shown; setting an empty text leaves no date, another text is read as a date.</summary>
		public override string Text
		{
			get { return _text.Text; }
			set
			{
				_text.Text = value ?? "";
				ParseText();
			}
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		/// <summary>The None button: leaves no date when the combo is nullable.</summary>
		protected virtual void OnNoneButtonClick(EventArgs e)
		{
			if (_nullable)
				IsNullDate = true;
		}

		protected virtual void OnTodayButtonClick(EventArgs e)
		{
			Value = DateTime.Today;
			if (TodayButtonClick != null)
				TodayButtonClick(this, e);
		}

		/// <summary>Up and Down step the date by a day (when the box is not read-only).</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || _readOnly || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
				return;
			DateTime next = (_isNull ? DateTime.Today : _value).AddDays(e.KeyCode == Keys.Up ? 1 : -1);
			if (next >= _minDate && next <= _maxDate)
				Value = next;
			e.Handled = true;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			_text.Enabled = _dropButton.Enabled = Enabled;
			base.OnEnabledChanged(e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			bool button = _showDropDown && !_showUpDown;
			_dropButton.Visible = button;
			int buttonWidth = button ? ButtonWidth : 0;
			_dropButton.SetBounds(ClientSize.Width - buttonWidth - 1, 1, buttonWidth, ClientSize.Height - 2);
			_text.SetBounds(3, Math.Max(1, (ClientSize.Height - _text.PreferredHeight) / 2), Math.Max(0, ClientSize.Width - buttonWidth - 5), _text.PreferredHeight);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		string Pattern
		{
			get
			{
				DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
				return _dateFormat == DateFormat.FullTime ? format.ShortDatePattern + " " + format.LongTimePattern : format.ShortDatePattern;
			}
		}

		void UpdateText()
		{
			_text.Text = _isNull ? "" : _value.ToString(Pattern, CultureInfo.CurrentCulture);
		}

		/// <summary>Reads the typed text: empty leaves no date (if nullable), a date sets it, anything else is put back.</summary>
		void ParseText()
		{
			string text = _text.Text.Trim();
			DateTime parsed;
			if (text.Length == 0 && _nullable)
				IsNullDate = true;
			else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed) && parsed >= _minDate && parsed <= _maxDate)
				Value = parsed;
			else
				UpdateText();
		}

		void OpenCalendar()
		{
			if (_readOnly)
				return;
			_calendar.Location = Point.Empty;
			_calendar.MaxDate = DateTimePicker.MaximumDateTime;
			_calendar.MinDate = _minDate < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : _minDate;
			_calendar.MaxDate = _maxDate > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : _maxDate;
			DateTime shown = _isNull ? (_calendar.FirstMonth == DateTime.MinValue ? DateTime.Today : _calendar.FirstMonth) : _value;
			_calendar.SetDate(shown < _calendar.MinDate ? _calendar.MinDate : shown > _calendar.MaxDate ? _calendar.MaxDate : shown);
			Size size = _calendar.Size;
			_noneButton.Visible = _nullable && _showNullButton;
			int buttonsWidth = _noneButton.Visible ? size.Width / 2 : size.Width;
			_todayButton.SetBounds(0, size.Height + 2, buttonsWidth, 23);
			_noneButton.SetBounds(buttonsWidth, size.Height + 2, size.Width - buttonsWidth, 23);
			ToolStripControlHost host = (ToolStripControlHost)_dropDown.Items[0];
			host.Size = host.Control.Size = new Size(size.Width, size.Height + 27);
			_dropDown.Show(this, new Point(0, Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_dropDown.Dispose();
			base.Dispose(disposing);
		}
	}
}
