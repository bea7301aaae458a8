/*
 * Typed wrapper over CollectionBase that holds AbstractKreator items, reachable by position or by
 * the text their ToString returns; storage and casts all go through the inherited List.
 */
using System;
using System.Collections;

namespace Model.Common
{
	public class KoleckcjaKreatorow : System.Collections.CollectionBase
	{
		public Model.Common.AbstractKreator this[int index]
		{
			get
			{
				return  (Model.Common.AbstractKreator) List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Linear scan that returns the first item whose ToString equals key, or null when none
		/// matches; if two items share that text, the later one cannot be reached by key.
		/// </summary>
		public Model.Common.AbstractKreator this[string key]
		{
			get
			{
				foreach(object value1 in List)
				{
					if(((Model.Common.AbstractKreator) value1).ToString() == key)
						return (Model.Common.AbstractKreator) value1;
				}
				return null;
			}
		}

		public int Add(Model.Common.AbstractKreator value)
		{
			return(List.Add(value));
		}

		public int IndexOf(Model.Common.AbstractKreator value)
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, Model.Common.AbstractKreator value)
		{
			List.Insert(index,value);
		}

		public void Remove(Model.Common.AbstractKreator value)
		{
			List.Remove(value);
		}

		public bool Contains(Model.Common.AbstractKreator value)
		{
			return(List.Contains(value));
		}

		/// <summary>
		/// Uses the same scan as the string indexer, so it is true exactly when that indexer
		/// returns an item.
		/// </summary>
		public bool Contains(string key)
		{
			foreach(object value1 in List)
			{
				if(((Model.Common.AbstractKreator) value1).ToString() == key)
					return true;
			}
			return false;
		}
	}
}
