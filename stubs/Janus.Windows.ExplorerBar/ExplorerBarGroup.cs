// Replaces Janus.Windows.ExplorerBar.ExplorerBarGroup and its collection: a captioned group of an ExplorerBar that expands to show its container control.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.ExplorerBar
{
	public class ExplorerBarGroup
	{
		ExplorerBarContainerControl _containerControl;
		string _text = "", _key = "";
		int _containerHeight = 100;
		bool _expanded = true, _expandable = true, _visible = true, _container, _specialGroup, _showGroupCaption = true;

		internal ExplorerBar Bar { get; set; }

		public string Key { get { return _key; } set { _key = value ?? ""; } }
		public string TagString { get; set; }
		public int ColumnSpan { get; set; }
		public TriState ShowGroupBorder { get; set; }

		public string Text { get { return _text; } set { _text = value ?? ""; Invalidate(); } }
		public bool SpecialGroup { get { return _specialGroup; } set { _specialGroup = value; Invalidate(); } }
		public bool ShowGroupCaption { get { return _showGroupCaption; } set { _showGroupCaption = value; Relayout(); } }

		/// <summary>True when the group hosts ContainerControl below its caption.</summary>
		public bool Container { get { return _container; } set { _container = value; Relayout(); } }
		public ExplorerBarContainerControl ContainerControl { get { return _containerControl; } set { _containerControl = value; Relayout(); } }
		public int ContainerHeight { get { return _containerHeight; } set { _containerHeight = value; Relayout(); } }

		/// <summary>False keeps the group expanded, and its caption does not toggle it.</summary>
		public bool Expandable { get { return _expandable; } set { _expandable = value; Relayout(); } }
		public bool Visible { get { return _visible; } set { _visible = value; Relayout(); } }

		/// <summary>
		/// Expands or collapses the group: GroupExpanding can cancel an expansion, then GroupExpanded
		/// or GroupCollapsed is raised.
		/// </summary>
		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (value == _expanded)
					return;
				if (value && Bar != null && !Bar.OnGroupExpanding(this))
					return;
				_expanded = value;
				Relayout();
				if (Bar != null)
					Bar.OnGroupExpandedChanged(this);
			}
		}

		void Relayout()
		{
			if (Bar != null)
				Bar.LayoutGroups();
		}

		void Invalidate()
		{
			if (Bar != null)
				Bar.Invalidate();
		}
	}

	/// <summary>The groups of an ExplorerBar, found by index or key.</summary>
	public class ExplorerBarGroupCollection : IEnumerable
	{
		readonly List<ExplorerBarGroup> _list = new List<ExplorerBarGroup>();
		readonly ExplorerBar _bar;

		internal ExplorerBarGroupCollection(ExplorerBar bar)
		{
			_bar = bar;
		}

		public int Count { get { return _list.Count; } }
		public ExplorerBarGroup this[int index] { get { return _list[index]; } }

		public ExplorerBarGroup this[string key]
		{
			get { return _list.Find(g => g.Key == key); }
		}

		public ExplorerBarGroup Add(ExplorerBarGroup group)
		{
			_list.Add(group);
			group.Bar = _bar;
			_bar.LayoutGroups();
			return group;
		}

		public void AddRange(ExplorerBarGroup[] groups)
		{
			foreach (ExplorerBarGroup group in groups)
			{
				_list.Add(group);
				group.Bar = _bar;
			}
			_bar.LayoutGroups();
		}

		public void RemoveAt(int index)
		{
			ExplorerBarGroup group = _list[index];
			_list.RemoveAt(index);
			_bar.OnGroupRemoved(group);
		}

		public void Clear()
		{
			foreach (ExplorerBarGroup group in _list.ToArray())
				RemoveAt(0);
		}

		public IEnumerator GetEnumerator()
		{
			return _list.ToArray().GetEnumerator();
		}
	}
}
