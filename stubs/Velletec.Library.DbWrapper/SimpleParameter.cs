// Replaces Velletec.Library.DbWrapper.SimpleParameter/SimpleParameterCollection: named values handed to a wrapper's commands.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Velletec.Library.DbWrapper
{
	public class SimpleParameter
	{
		public SimpleParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; set; }

		public object Value { get; set; }

		internal static string Normalize(string name)
		{
			if (name == null)
				return string.Empty;
			return name.TrimStart('@', '?', ':');
		}
	}

	public class SimpleParameterCollection : IEnumerable<SimpleParameter>
	{
		private readonly List<SimpleParameter> _items = new List<SimpleParameter>();

		public int Count
		{
			get { return _items.Count; }
		}

		public SimpleParameter this[string name]
		{
			get { return Find(name); }
		}

		/// <summary>
		/// The parameter at the position it was added in.
		/// </summary>
		public SimpleParameter this[int index]
		{
			get { return _items[index]; }
		}

		public void Add(SimpleParameter parameter)
		{
			SimpleParameter existing = Find(parameter.Name);
			if (existing != null)
				_items.Remove(existing);
			_items.Add(parameter);
		}

		public void Add(string name, object value)
		{
			Add(new SimpleParameter(name, value));
		}

		public bool Contains(string name)
		{
			return Find(name) != null;
		}

		public void Clear()
		{
			_items.Clear();
		}

		private SimpleParameter Find(string name)
		{
			string key = SimpleParameter.Normalize(name);
			return _items.Find(p => string.Equals(SimpleParameter.Normalize(p.Name), key, StringComparison.OrdinalIgnoreCase));
		}

		public IEnumerator<SimpleParameter> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}
}
