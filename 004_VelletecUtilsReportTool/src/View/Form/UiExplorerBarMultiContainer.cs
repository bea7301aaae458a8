/*
 * Keeps a repeatable group of filter controls inside an explorer bar group. SectionComplete takes
 * the controls already placed as a template and builds the starting sections, and AddSection
 * clones that template by reflection into new numbered sections, passing each IMultiControl the
 * shared column name and its own id. _sections holds each section's controls, including its bold
 * header and, for added sections, a remove link. Relayout stacks the sections at multiples of the
 * section height and resizes the owning ExplorerBarGroup. SectionComplete must run once, after the
 * first section's controls are in, because it also places the add link, which is the only caller
 * of AddSection from the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.ExplorerBar;

namespace Velletec.Utils.ReportTool.View.Form
{
	/// <summary>
	/// The container of a multiple group: the controls the form generator puts in make the first
	/// section; the user adds copies of it (between MinMultiple and MaxMultiple sections), each
	/// writing its values under its own number in the column MultipleColumnName of the filter tables.
	/// </summary>
	public class UiExplorerBarMultiContainer : ExplorerBarContainerControl
	{
		private readonly string _groupName;
		private readonly byte _minMultiple;
		private readonly byte _maxMultiple;
		private readonly string _columnName;
		/// <summary>
		/// This is the vertical pitch of every section and the unit of the group's height, so call
		/// SetDefaultGroupHeight before sections are laid out.
		/// </summary>
		private int _sectionHeight = 75;
		/// <summary>
		/// These controls stay where the form generator put them, because Relayout skips them in
		/// section 0.
		/// </summary>
		private readonly List<Control> _template = new List<Control>();
		private readonly List<List<Control>> _sections = new List<List<Control>>();
		private readonly LinkLabel _uiAdd = new LinkLabel();
		/// <summary>
		/// Ids only grow: with sections 1, 2 and 3, removing one and adding again gives id 4, so
		/// ids are never reused.
		/// </summary>
		private int _lastId;

		public UiExplorerBarMultiContainer(string groupName, byte minMultiple, byte maxMultiple, string columnName)
		{
			_groupName = groupName;
			// Clamping keeps 1 ≤ min ≤ max, so (0, 0) gives 1 and 1, and (3, 2) gives 3 and 3;
			// this lets the loop in SectionComplete end.
			_minMultiple = Math.Max((byte)1, minMultiple);
			_maxMultiple = Math.Max(_minMultiple, maxMultiple);
			_columnName = columnName;
			_uiAdd.Text = "Dodaj: " + groupName;
			_uiAdd.AutoSize = true;
			_uiAdd.BackColor = Color.Transparent;
			_uiAdd.LinkClicked += delegate { AddSection(); };
		}

		public void SetDefaultGroupHeight(int height)
		{
			_sectionHeight = height;
		}

		/// <summary>
		/// The form generator has put the first section's controls in: they become the template, then
		/// the sections up to MinMultiple are made.
		/// </summary>
		public void SectionComplete()
		{
			// The template is gathered before the header and the add link are added, so neither of
			// them is cloned.
			foreach (Control control in Controls)
				_template.Add(control);
			foreach (Control control in _template)
			{
				IMultiControl multi = control as IMultiControl;
				if (multi != null)
				{
					multi.SetMultiControlTemplate();
					multi.SetMultiControlColumnName(_columnName);
					multi.SetMultiControlId(1);
				}
			}
			_lastId = 1;
			// This is a separate list, so adding the header to section 0 leaves _template
			// unchanged.
			_sections.Add(new List<Control>(_template));
			_sections[0].Add(CreateHeader(1));
			Controls.Add(_uiAdd);
			// AddSection stops at the maximum, and min ≤ max, so this loop ends.
			while (_sections.Count < _minMultiple)
				AddSection();
			Relayout();
		}

		private Label CreateHeader(int number)
		{
			Label header = new Label();
			header.AutoSize = true;
			header.BackColor = Color.Transparent;
			header.Font = new Font(Font, FontStyle.Bold);
			header.Text = _groupName + " " + number;
			// A Tag of 0 makes Relayout put the header at the top of its section, 4 px lower and
			// at Left 10.
			header.Tag = 0;
			Controls.Add(header);
			return header;
		}

		private void AddSection()
		{
			if (_sections.Count >= _maxMultiple)
				return;
			int id = ++_lastId;
			List<Control> section = new List<Control>();
			foreach (Control control in _template)
			{
				Control copy = Copy(control);
				IMultiControl multi = copy as IMultiControl;
				if (multi != null)
				{
					// IsMultiControl is set only on copies, and Copy skips it, so the template
					// keeps what SetMultiControlTemplate gave it.
					multi.IsMultiControl = true;
					multi.SetMultiControlColumnName(_columnName);
					multi.SetMultiControlId(id);
				}
				section.Add(copy);
				Controls.Add(copy);
			}
			// The header number is the section's position when it is added (the count plus one),
			// not its id.
			section.Add(CreateHeader(_sections.Count + 1));
			LinkLabel remove = new LinkLabel();
			remove.Text = "Usuń";
			remove.AutoSize = true;
			remove.BackColor = Color.Transparent;
			// The delegate captures this section's list, so the link removes its own section even
			// after others move.
			remove.LinkClicked += delegate { RemoveSection(section); };
			section.Add(remove);
			Controls.Add(remove);
			_sections.Add(section);
			Relayout();
		}

		private void RemoveSection(List<Control> section)
		{
			// The first section has no remove link, so removals below the minimum can only come
			// from added sections, and this guard stops them.
			if (_sections.Count <= _minMultiple)
				return;
			foreach (Control control in section)
			{
				IMultiControl multi = control as IMultiControl;
				if (multi != null)
					multi.MultiControlDeleted();
				Controls.Remove(control);
				control.Dispose();
			}
			_sections.Remove(section);
			Relayout();
		}

		/// <summary>
		/// A new control of the same type with the settings the form definition gave the template.
		/// </summary>
		private static Control Copy(Control control)
		{
			// The control's type needs a public parameterless constructor, or Activator throws.
			Control copy = (Control)Activator.CreateInstance(control.GetType());
			copy.Name = control.Name;
			copy.Text = control.Text;
			copy.Left = control.Left;
			copy.Width = control.Width;
			copy.Height = control.Height;
			copy.Enabled = control.Enabled;
			copy.BackColor = control.BackColor;
			if (control is Label)
				((Label)copy).TextAlign = ((Label)control).TextAlign;
			// The walk goes up the type chain only while a type is in this assembly, copying
			// readable, writable, non-indexed public properties declared there. Framework base
			// types end it, so only the properties set above come from them.
			for (Type type = control.GetType(); type != null && type.Assembly == typeof(UiExplorerBarMultiContainer).Assembly; type = type.BaseType)
				foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0 && property.Name != "IsMultiControl")
						property.SetValue(copy, property.GetValue(control, null), null);
			// Tag keeps the template's Top, the offset Relayout adds to the section's start.
			copy.Tag = control.Top;
			return copy;
		}

		/// <summary>
		/// Sections one under another, each as high as the group's first one; the group grows with them.
		/// </summary>
		private void Relayout()
		{
			for (int i = 0; i < _sections.Count; i++)
			{
				// With a height of 75 and three sections, section 2 starts at 150: a copy with Tag
				// 20 goes to 170, the header to 154 and the remove link to 152, 10 px from the
				// right edge.
				int offset = i * _sectionHeight;
				foreach (Control control in _sections[i])
				{
					if (i == 0 && _template.Contains(control))
						continue;
					if (control is LinkLabel)
					{
						control.Top = offset + 2;
						control.Left = Math.Max(0, Width - control.Width - 10);
					}
					else if (control.Tag is int)
					{
						control.Top = offset + (int)control.Tag + (control is Label && (int)control.Tag == 0 ? 4 : 0);
						if ((int)control.Tag == 0)
							control.Left = 10;
					}
				}
			}
			// With three sections at 75, the add link sits at 203 and the group is 225 high.
			_uiAdd.Top = _sections.Count * _sectionHeight - 22;
			_uiAdd.Left = 10;
			_uiAdd.Visible = _sections.Count < _maxMultiple;

			// The group height can only be set once the container sits in an ExplorerBar, which is
			// why OnParentChanged calls Relayout again.
			ExplorerBar bar = Parent as ExplorerBar;
			if (bar != null)
				foreach (ExplorerBarGroup group in bar.Groups)
					if (group.ContainerControl == this)
						group.ContainerHeight = _sections.Count * _sectionHeight;
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (_sections.Count > 0)
				Relayout();
		}
	}
}
