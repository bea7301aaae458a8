// Replaces Janus.Windows.GridEX.EditControls.MultiColumnCombo: a combo box over a list whose items show the visible columns of its layout and whose Value is the item's ValueMember.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class MultiColumnCombo : ComboBox, ISupportInitialize
	{
		GridEXLayout _designTimeLayout;
		readonly GridEX _layoutGrid = new GridEX();
		ComboStyle _comboStyle = ComboStyle.Combo;

		public MultiColumnCombo()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// BeginInit and EndInit do nothing here, so each property the designer sets between them
		/// takes effect at once, in the order it is set. The library's control defers that work
		/// until EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Layout whose visible root columns the items show, side by side.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridEXLayout DesignTimeLayout
		{
			get { return _designTimeLayout; }
			set
			{
				_designTimeLayout = value;
				if (value == null || string.IsNullOrEmpty(value.LayoutString)) return;
				LayoutSerializer.Apply(this, value.LayoutString, _layoutGrid);
				Invalidate();
			}
		}

		/// <summary>The ValueMember of the selected item; null when none is selected.</summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return SelectedIndex < 0 ? null : SelectedValue; }
			set
			{
				if (value == null || value == DBNull.Value) SelectedIndex = -1;
				else SelectedValue = value;
			}
		}

		public event EventHandler ValueChanged;

		protected override void OnSelectedValueChanged(EventArgs e)
		{
			base.OnSelectedValueChanged(e);
			if (ValueChanged != null) ValueChanged(this, e);
		}

		[DefaultValue(ComboStyle.Combo)]
		public ComboStyle ComboStyle
		{
			get { return _comboStyle; }
			set
			{
				_comboStyle = value;
				DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		bool _readOnly;

		/// <summary>A read-only combo keeps its selection: the user can't open or change it.</summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				Enabled = !value;
			}
		}

		[DefaultValue(TextAlignment.Near)]
		public TextAlignment TextAlignment { get; set; } = TextAlignment.Near;

		/// <summary>
		/// VisualStyle is only stored here and nothing reads it, so the combo keeps the plain
		/// owner-drawn WinForms look, unlike the library's control, which draws itself in the
		/// chosen style.
		/// </summary>
		[DefaultValue(VisualStyle.Standard)]
		public VisualStyle VisualStyle { get; set; }

		// Scrolling settings designer code sets on the combo.
		public Size AutoScrollMargin { get; set; }
		public Size AutoScrollMinSize { get; set; }

		List<GridEXColumn> Columns()
		{
			var list = new List<GridEXColumn>();
			if (_layoutGrid.RootTable == null) return list;
			foreach (GridEXColumn c in _layoutGrid.RootTable.Columns)
				if (c.Visible) list.Add(c);
			return list;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object item = Items[e.Index];
				var columns = Columns();
				bool inList = (e.State & DrawItemState.ComboBoxEdit) == 0;
				if (columns.Count > 1 && inList)
				{
					var props = TypeDescriptor.GetProperties(item);
					int x = e.Bounds.Left;
					foreach (var c in columns)
					{
						var pd = props.Find(c.DataMember, true);
						string text = pd == null ? "" : c.FormatValue(pd.GetValue(item));
						var r = new Rectangle(x, e.Bounds.Top, Math.Min(c.Width, e.Bounds.Right - x), e.Bounds.Height);
						TextRenderer.DrawText(e.Graphics, text, e.Font, r, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
						x += c.Width;
						if (x >= e.Bounds.Right) break;
					}
				}
				else
				{
					var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
					if (TextAlignment == TextAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
					else if (TextAlignment == TextAlignment.Far) flags |= TextFormatFlags.Right;
					TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, e.ForeColor, flags);
				}
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}

		protected override void OnDropDown(EventArgs e)
		{
			int width = 0;
			foreach (var c in Columns()) width += c.Width;
			if (width > DropDownWidth) DropDownWidth = width + SystemInformation.VerticalScrollBarWidth;
			base.OnDropDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _layoutGrid.Dispose();
			base.Dispose(disposing);
		}
	}
}
