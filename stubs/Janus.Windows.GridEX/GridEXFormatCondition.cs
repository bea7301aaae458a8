// Replaces Janus.Windows.GridEX.GridEXFormatCondition and its collection: a style given to the rows (or one column's cells) that meet a condition.
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatCondition
	{
		public GridEXFormatCondition() { }

		public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}

		public string Key { get; set; } = "";
		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }

		/// <summary>A condition of its own; when set it is tested in place of Column, ConditionOperator and the values.</summary>
		public GridEXFilterCondition FilterCondition { get; set; }

		/// <summary>The column whose cells take the style; null styles the whole row.</summary>
		public GridEXColumn TargetColumn { get; set; }

		public GridEXFormatStyle FormatStyle { get; set; } = new GridEXFormatStyle();
		public bool Enabled { get; set; } = true;

		internal bool Matches(GridEXRow row)
		{
			if (!Enabled) return false;
			if (FilterCondition != null) return FilterCondition.Evaluate(row);
			if (Column == null) return false;
			return new GridEXFilterCondition(Column, ConditionOperator, Value1, Value2).Evaluate(row);
		}
	}

	public class GridEXFormatConditionCollection : Collection<GridEXFormatCondition>
	{
		public GridEXFormatCondition this[string key]
		{
			get
			{
				foreach (var c in this)
					if (c.Key == key) return c;
				return null;
			}
		}
	}
}
