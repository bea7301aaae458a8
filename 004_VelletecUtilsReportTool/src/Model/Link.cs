using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Velletec.Utils.ReportTool.Model
{
	/// <summary>
	/// A link of the report list's links menu: its text, the tree node it acts on and the action.
	/// </summary>
	public class Link
	{
		public enum MenuActions
		{
			AddNode,
			ModifyNode,
			RemoveNode,
			OtherActions
		}

		public Link(string text, ReportListNode node, MenuActions action)
		{
			Text = text;
			Node = node;
			Action = action;
		}

		public string Text { get; private set; }
		public ReportListNode Node { get; private set; }
		public MenuActions Action { get; private set; }
	}

	public class LinksCollection : CollectionBase
	{
		public void Add(Link link)
		{
			List.Add(link);
		}

		public Link this[int index]
		{
			get { return (Link)List[index]; }
		}
	}
}

namespace Velletec.Utils.ReportTool
{
	using Velletec.Utils.ReportTool.Model;

	/// <summary>
	/// The links menu: a row of link labels divided by the separator text; a click raises MenuClicked.
	/// </summary>
	public class UiLinksMenu : FlowLayoutPanel
	{
		public event LinksMenuClickedEventHandler MenuClicked;

		public string Separator { get; set; } = "|";

		public void AddLinks(LinksCollection links)
		{
			Controls.Clear();
			for (int i = 0; i < links.Count; i++)
			{
				if (i > 0)
					Controls.Add(new Label { Text = Separator, AutoSize = true });
				Link link = links[i];
				var label = new LinkLabel { Text = link.Text, AutoSize = true };
				label.LinkClicked += (sender, e) =>
				{
					if (MenuClicked != null)
						MenuClicked(this, new LinksMenuEventArgs(link.Node, link.Action));
				};
				Controls.Add(label);
			}
		}
	}
}
