// Replaces Velletec.Library.UserAccess.Collections: the named collections of the access-control lists and the option profiles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Velletec.Library.UserAccess.AclElements;

namespace Velletec.Library.UserAccess.Collections
{
	/// <summary>
	/// Elements by name (case-insensitive) and by id; a missing one throws AclCollectionException.
	/// </summary>
	public abstract class AclCollection : IEnumerable
	{
		public abstract int Count { get; }

		public abstract bool Contains(string name);

		public virtual bool Contains(Guid id)
		{
			return false;
		}

		public abstract IEnumerator GetEnumerator();
	}

	public class AclCollection<T> : AclCollection, IEnumerable<T> where T : AclDbElement
	{
		private readonly List<T> _items = new List<T>();

		internal void Add(T item)
		{
			_items.Add(item);
		}

		internal void Remove(T item)
		{
			_items.Remove(item);
		}

		internal void Clear()
		{
			_items.Clear();
		}

		public override int Count
		{
			get { return _items.Count; }
		}

		public T this[string name]
		{
			get
			{
				T item = _items.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
				if (item == null)
					throw new AclCollectionException("Brak elementu '" + name + "'.");
				return item;
			}
		}

		public T this[Guid id]
		{
			get
			{
				T item = _items.Find(i => i.Id == id);
				if (item == null)
					throw new AclCollectionException("Brak elementu o identyfikatorze " + id + ".");
				return item;
			}
		}

		public override bool Contains(string name)
		{
			return _items.Exists(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public override bool Contains(Guid id)
		{
			return _items.Exists(i => i.Id == id);
		}

		public void Sort()
		{
			_items.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
		}

		public override IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}

	public class AclDomainsCollection : AclCollection<AclDomain>
	{
	}

	public class AclVerbsCollection : AclCollection<AclVerb>
	{
	}

	public class AclRolesCollection : AclCollection<AclRole>
	{
	}

	public class AclUsersCollection : AclCollection<AclUser>
	{
	}

	/// <summary>
	/// Named option values of one owner (a user, or Guid.Empty for the program's and the default
	/// options), kept in AppProfile. Changes are written by SaveAll and dropped by ResetAll.
	/// </summary>
	public class AclProfile : AclCollection
	{
		private readonly Guid _owner;
		private Dictionary<string, string> _values;
		private readonly Dictionary<string, string> _changed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public AclProfile(AclManager manager, Guid owner)
		{
			_owner = owner;
			Load();
		}

		public static AclProfile GetDefaultProfile(AclManager manager)
		{
			return new AclProfile(manager, Guid.Empty);
		}

		private void Load()
		{
			_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow row in Db.Table("SELECT prf_Name, prf_Value FROM AppProfile WHERE prf_Owner_ID = @owner", "@owner", _owner).Rows)
				_values[(string)row["prf_Name"]] = row["prf_Value"] as string;
			_changed.Clear();
		}

		/// <summary>
		/// The value of the name, null where the profile holds none; setting null removes it.
		/// </summary>
		public string this[string name]
		{
			get
			{
				string value;
				if (_changed.TryGetValue(name, out value))
					return value;
				return _values.TryGetValue(name, out value) ? value : null;
			}
			set { _changed[name] = value; }
		}

		public IEnumerable<string> Names
		{
			get
			{
				List<string> names = new List<string>();
				foreach (string name in _values.Keys)
					if (this[name] != null)
						names.Add(name);
				foreach (KeyValuePair<string, string> change in _changed)
					if (change.Value != null && !_values.ContainsKey(change.Key))
						names.Add(change.Key);
				return names;
			}
		}

		public override int Count
		{
			get { return new List<string>(Names).Count; }
		}

		public override bool Contains(string name)
		{
			return this[name] != null;
		}

		public void Remove(string name)
		{
			_changed[name] = null;
		}

		public void SaveAll()
		{
			foreach (KeyValuePair<string, string> change in _changed)
			{
				Db.Execute("DELETE FROM AppProfile WHERE prf_Owner_ID = @owner AND prf_Name = @name", "@owner", _owner, "@name", change.Key);
				if (change.Value != null)
					Db.Execute("INSERT INTO AppProfile (prf_ID, prf_Owner_ID, prf_Name, prf_Value) VALUES (@id, @owner, @name, @value)",
						"@id", Guid.NewGuid(), "@owner", _owner, "@name", change.Key, "@value", change.Value);
			}
			Load();
		}

		public void ResetAll()
		{
			Load();
		}

		public override IEnumerator GetEnumerator()
		{
			return Names.GetEnumerator();
		}
	}
}
