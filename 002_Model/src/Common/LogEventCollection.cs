/*
 * Typed CollectionBase wrapper for LogEvent items that keeps positional access and adds lookup by
 * ToString text, with every member delegating to the inherited List.
 */
using System;
using System.Collections;

namespace Model.Common
{
public class LogEventCollection : System.Collections.CollectionBase
{
	public Model.Common.LogEvent this[int index]
	{
		get
		{
			return  (Model.Common.LogEvent) List[index];
		}
		set
		{
			List[index] = value;
		}
	}

	/// <summary>
	/// Returns the first LogEvent whose ToString equals key, or null when none matches; each call
	/// costs a full pass in the worst case.
	/// </summary>
	public Model.Common.LogEvent this[string key]
	{
		get
		{
			foreach (object value1 in List)
			{
				if ( ((Model.Common.LogEvent) value1).ToString() == key )
					return (Model.Common.LogEvent) value1;
			}
			return null;
		}
	}

	public int Add(Model.Common.LogEvent value)
	{
		return List.Add(value);
	}

	public int IndexOf(Model.Common.LogEvent value)
	{
		return List.IndexOf(value);
	}

	public void Insert(int index, Model.Common.LogEvent value)
	{
		List.Insert(index, value);
	}

	public void Remove(Model.Common.LogEvent value)
	{
		List.Remove(value);
	}

	public bool Contains(Model.Common.LogEvent value)
	{
		return List.Contains(value);
	}

	/// <summary>
	/// Same matching rule as the string indexer, so both agree.
	/// </summary>
	public bool Contains(string key)
	{
		foreach (object value1 in List)
		{
			if ( ((Model.Common.LogEvent) value1).ToString() == key )
				return true;
		}
		return false;
	}
}
}
