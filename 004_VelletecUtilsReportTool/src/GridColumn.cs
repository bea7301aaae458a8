/*
 * Holds one grid column's layout settings, defaulting to width 50, visible, alignment 1 and not
 * summed; Name and Caption read as an empty string when unset, while FormatString can be null.
 */
namespace Velletec.Utils.ReportTool
{
	public class GridColumn
	{
		private bool _summable;
		private int _witdh=50;
		private bool _visible=true;
		private string _name;
		private string _caption;
		private string _formatString;
		private int _align=1;
		
		#region public Properties
		public int Width
		{
			get{return _witdh;}
			set{_witdh=value;}
		}
		public bool Visible
		{
			get{return _visible;}
			set{_visible=value;}
		}
		public string Name
		{
			get
			{
				if(_name==null)
					return string.Empty;
				return _name;
			}
			set{_name=value;}
		}
		public string Caption
		{
			get
			{
				if(_caption==null)
					return string.Empty;
				return _caption;
			}
			set{_caption=value;}
		}
		public string FormatString
		{
			get{return _formatString;}
			set{_formatString=value;}
		}
		public int Align
		{
			get{return _align;}
			set{_align=value;}
		}
		public bool Summable
		{
			get{return _summable;}
			set{_summable=value;}
		}
		#endregion

		/// <summary>
		/// Leaves the format string null, alignment 1 and summing off.
		/// </summary>
		public GridColumn(int width,bool visible,string name,string caption)
		{
			_witdh=width;
			_visible=visible;
			_name=name;
			_caption=caption;
		}
		public GridColumn(int width,bool visible,string name,string caption,string formatString,int align,bool summable)
			: this(width,visible,name,caption)
		{
			_formatString=formatString;
			this.Align=align;
			_summable=summable;
		}
		
		/// <summary>
		/// Uses the name as the caption too; the one-argument constructor adds width 50 and
		/// visible.
		/// </summary>
		public GridColumn(int witdh,bool visible,string name)
		{
			_witdh=witdh;
			_visible=visible;
			_name=name;
			_caption=name;
		}
		public GridColumn(string name)
			: this(50,true,name)
		{
		}
		/// <summary>
		/// Leaves every field at its default, so Name reads as an empty string.
		/// </summary>
		public GridColumn()
		{
		}
	}
}
