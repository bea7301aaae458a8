// Replaces Janus.Windows.GridEX.GridEXFilterCondition and its collection: conditions on column values, joined by And/Or.
using System;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// Holds a condition on one column plus nested child conditions and checks them against a row.
	/// Evaluate tests its own column first, then folds in each non-empty child in list order using
	/// that child's LogicalOperator, so A, Or B, And C gives (A or B) and C with no precedence; an
	/// empty tree lets every row through. Test treats null, DBNull and empty strings as empty and
	/// matches the text operators ignoring case in the current culture. Compare converts the
	/// condition value to the row value's type and falls back to comparing text when that
	/// conversion throws.
	/// </summary>
	public class GridEXFilterCondition : ICloneable
	{
		GridEXFilterConditionCollection _conditions;

		public GridEXFilterCondition() { }

		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}

		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1, object value2)
			: this(column, conditionOperator, value1)
		{
			Value2 = value2;
		}

		public GridEXColumn Column { get; set; }
		public ConditionOperator ConditionOperator { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }

		/// <summary>How this condition joins the conditions before it in its parent.</summary>
		public LogicalOperator LogicalOperator { get; set; }

		public GridEXFilterConditionCollection Conditions
		{
			get { return _conditions ?? (_conditions = new GridEXFilterConditionCollection()); }
		}

		public void AddCondition(GridEXFilterCondition condition)
		{
			AddCondition(LogicalOperator.And, condition);
		}

		public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
		{
			condition.LogicalOperator = logicalOperator;
			Conditions.Add(condition);
		}

		public void Clear()
		{
			Column = null;
			Value1 = null;
			Value2 = null;
			ConditionOperator = ConditionOperator.Equal;
			if (_conditions != null) _conditions.Clear();
		}

		public object Clone()
		{
			var c = (GridEXFilterCondition)MemberwiseClone();
			c._conditions = null;
			if (_conditions != null)
				foreach (GridEXFilterCondition child in _conditions) c.Conditions.Add((GridEXFilterCondition)child.Clone());
			return c;
		}

		internal bool IsEmpty
		{
			get
			{
				if (Column != null) return false;
				if (_conditions != null)
					foreach (GridEXFilterCondition child in _conditions)
						if (!child.IsEmpty) return false;
				return true;
			}
		}

		/// <summary>True when the row meets the condition; an empty condition lets every row through.</summary>
		public bool Evaluate(GridEXRow row)
		{
			bool? result = null;
			if (Column != null) result = Test(row.GetValue(Column));
			if (_conditions != null)
			{
				foreach (GridEXFilterCondition child in _conditions)
				{
					if (child.IsEmpty) continue;
					bool r = child.Evaluate(row);
					if (result == null) result = r;
					else result = child.LogicalOperator == LogicalOperator.And ? result.Value && r : result.Value || r;
				}
			}
			return result ?? true;
		}

		bool Test(object value)
		{
			bool empty = value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0);
			switch (ConditionOperator)
			{
				case ConditionOperator.IsEmpty: return empty;
				case ConditionOperator.NotIsEmpty: return !empty;
				case ConditionOperator.IsNull: return value == null || value == DBNull.Value;
				case ConditionOperator.NotIsNull: return !(value == null || value == DBNull.Value);
			}
			if (Value1 == null || Value1 == DBNull.Value) return ConditionOperator == ConditionOperator.NotEqual ? !empty : empty;
			if (empty) return ConditionOperator == ConditionOperator.NotEqual || ConditionOperator == ConditionOperator.NotContains;
			switch (ConditionOperator)
			{
				case ConditionOperator.Contains: return Text(value).IndexOf(Text(Value1), StringComparison.CurrentCultureIgnoreCase) >= 0;
				case ConditionOperator.NotContains: return Text(value).IndexOf(Text(Value1), StringComparison.CurrentCultureIgnoreCase) < 0;
				case ConditionOperator.BeginsWith: return Text(value).StartsWith(Text(Value1), StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.EndsWith: return Text(value).EndsWith(Text(Value1), StringComparison.CurrentCultureIgnoreCase);
				case ConditionOperator.Equal: return Compare(value, Value1) == 0;
				case ConditionOperator.NotEqual: return Compare(value, Value1) != 0;
				case ConditionOperator.GreaterThan: return Compare(value, Value1) > 0;
				case ConditionOperator.GreaterThanOrEqualTo: return Compare(value, Value1) >= 0;
				case ConditionOperator.LessThan: return Compare(value, Value1) < 0;
				case ConditionOperator.LessThanOrEqualTo: return Compare(value, Value1) <= 0;
				case ConditionOperator.Between: return Compare(value, Value1) >= 0 && (Value2 == null || Compare(value, Value2) <= 0);
			}
			return false;
		}

		static string Text(object o)
		{
			return Convert.ToString(o, CultureInfo.CurrentCulture);
		}

		/// <summary>Compares a row value with a condition value, taking the condition value to the row value's type first.</summary>
		internal static int Compare(object value, object other)
		{
			if (value is string || other is string && !(value is IComparable))
				return string.Compare(Text(value), Text(other), StringComparison.CurrentCultureIgnoreCase);
			try
			{
				object o = GridEXColumn.ConvertTo(other, value.GetType());
				var c = value as IComparable;
				if (c != null) return c.CompareTo(o);
				return Equals(value, o) ? 0 : 1;
			}
			catch (Exception)
			{
				return string.Compare(Text(value), Text(other), StringComparison.CurrentCultureIgnoreCase);
			}
		}
	}

	public class GridEXFilterConditionCollection : Janus.Data.JanusCollectionBase
	{
		public GridEXFilterCondition this[int index]
		{
			get { return (GridEXFilterCondition)List[index]; }
		}

		public int Add(GridEXFilterCondition condition)
		{
			return List.Add(condition);
		}

		public void Remove(GridEXFilterCondition condition)
		{
			List.Remove(condition);
		}
	}
}
