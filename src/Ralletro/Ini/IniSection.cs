/*
 * Holds INI data as plain objects: IniItem is a key/value pair, IniSection is a list of items, and
 * IniSectionCollection is a list of sections. Both lists are typed wrappers over ArrayList.
 */
using System;

namespace Ralletro.Ini
{
    /// <summary>
    /// 項目を保持するクラス
    /// </summary>
    public class IniItem
    {
        private String _Key;
        private String _Value;

        public IniItem(String key, String value)
        {
            Key = key;
            Value = value;
        }

        public String Key
        {
            get
            {
                return (_Key);
            }
            set
            {
                _Key = value;
            }
        }

        public String Value
        {
            get
            {
                return (_Value);
            }
            set
            {
                _Value = value;
            }
        }
    }

    /// <summary>
    /// 項目(IniItemクラス)のコレクションクラス
    /// </summary>
    public class IniSection : System.Collections.ArrayList
    {
        /// <summary>
        /// Hides the object indexer with a cast. An element that is not an IniItem, added through
        /// the base ArrayList API, throws InvalidCastException here.
        /// </summary>
        public new IniItem this[int index]
        {
            get { return (IniItem)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Returns the index the item was stored at, as ArrayList.Add does.
        /// </summary>
        public int Add(IniItem value)
        {
            return (base.Add(value));
        }
    }

    /// <summary>
    /// IniSectionクラスのコレクションクラス
    /// </summary>
    public class IniSectionCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Sections carry no name of their own, so only their position in this list identifies
        /// them.
        /// </summary>
        public new IniSection this[int index]
        {
            get { return (IniSection)base[index]; }
            set { base[index] = value; }
        }

        public int Add(IniSection value)
        {
            return (base.Add(value));
        }

    }
}
