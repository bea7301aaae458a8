/*
 * Describes the columns a drop-down shows, each with a key, caption and width, and keeps them in a
 * typed list built on CollectionBase, whose members cast to and from its untyped inner List.
 */
using System;
using System.Collections;

namespace Widok.Common
{
    public class DropDownVisibleColumn
    {
        private string _key;
        private string _caption;
        private int _width;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public DropDownVisibleColumn( string key, string caption, int width)
        {
            this._key = key;
            this._caption = caption;
            this._width = width;
        }
    }

    /// <summary>
    /// Typed wrapper over CollectionBase; nothing here stops two columns from sharing the same key.
    /// </summary>
    public class DropDownVisibleColumnCollection : CollectionBase
    {
        public DropDownVisibleColumn this[int index]
        {
            get { return (DropDownVisibleColumn)List[index]; }
            set { List[index] = value; }
        }

        public int Add(DropDownVisibleColumn value)
        {
            return List.Add(value);
        }

        public int IndexOf(DropDownVisibleColumn value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, DropDownVisibleColumn value)
        {
            List.Insert(index, value);
        }

        public void Remove(DropDownVisibleColumn value)
        {
            List.Remove(value);
        }

        public bool Contains(DropDownVisibleColumn value)
        {
            return (List.Contains(value));
        }

        /// <summary>
        /// Scans in order and compares keys with ordinal string equality, returning true at the
        /// first match and false on an empty list; a null argument matches a column whose key is
        /// null.
        /// </summary>
        public bool ContainsKey(string columnKey)
        {
            foreach (object o in List)
            {
                if (((DropDownVisibleColumn)o).Key == columnKey)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the column and appends it, returning its position, for example 0 for the first
        /// column added.
        /// </summary>
        public int Add( string key, string caption, int width)
        {
            DropDownVisibleColumn value = new DropDownVisibleColumn(key, caption, width);
            return List.Add(value);
        }
    }
}
