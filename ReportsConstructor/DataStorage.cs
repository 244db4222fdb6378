/*
 * Stores report values, Cells or string arrays, under string keys and can reorder them by one
 * column. Set adds or overwrites a key, and Sort builds sortList, a copy of all entries in sorted
 * order. Once sortList exists, Get reads the part of a key before its colon as a position in that
 * list, so callers ask by sorted position while the lookup uses the stored key.
 */
using System;
using System.Collections.Generic;

namespace ReportsConstructor
{
    public class KeyValue
    {
        public string m_Key;
        public object m_Value;

        public KeyValue(string key, object val)
        {
            m_Key = key;
            m_Value = val;
        }
    }

    public class DataStorage
    {
        public List<KeyValue> sortList;

		/// <summary>
		/// Comparators for List.Sort over column m_Col; Descending swaps the operands, and
		/// CompareCells assumes every value is a Cell.
		/// </summary>
		private class KeyValueSorter
		{
			public int m_Col;
            public SortDirection m_SortDirection;
            
			public int CompareCells(KeyValue a, KeyValue b)
			{
				Cell x = (Cell)a.m_Value;
				Cell y = (Cell)b.m_Value;
                if (m_SortDirection == SortDirection.Descending)
                    return y.Param[m_Col].CompareTo(x.Param[m_Col]);
                else
                    return x.Param[m_Col].CompareTo(y.Param[m_Col]);
			}
            
            public int CompareStrings(KeyValue a, KeyValue b)
            {
                string[] x = (string[])a.m_Value;
                string[] y = (string[])b.m_Value;
                if (m_SortDirection == SortDirection.Descending)
                    return string.Compare(y[m_Col], x[m_Col]);
                else
                    return string.Compare(x[m_Col], y[m_Col]);
            }

            /// <summary>
            /// Parses both texts on each comparison; a non-numeric value throws out of Sort.
            /// </summary>
            public int CompareStringsNum(KeyValue a, KeyValue b)
            {
                string[] x = (string[])a.m_Value;
                string[] y = (string[])b.m_Value;
                if (m_SortDirection == SortDirection.Descending)
                    return double.Parse(y[m_Col]).CompareTo(double.Parse(x[m_Col]));
                else
                    return double.Parse(x[m_Col]).CompareTo(double.Parse(y[m_Col]));
            }

        }

        private Dictionary<string, Object> _Data = new Dictionary<string, Object>();
        private string colon = ":";


		/// <summary>
		/// Adds or overwrites; always returns true.
		/// </summary>
		public bool Set(string key, Object new_val)
		{
			
				Object val;
				if (_Data.TryGetValue(key, out val))
				{
					_Data[key] = new_val;
				}
				else
				{
					_Data.Add(key, new_val);
				}
			

			return true;
		}

		/// <summary>
		/// With sortList set, "2:5" takes the key of sortList[2], say "7", and looks up "7:5"; a
		/// key without a colon uses sortList's key alone. The leading part must parse as an int
		/// within the list.
		/// </summary>
		public Object Get(string key)
		{
			
				Object val;
                if (sortList != null)
                {
                    string firstNum = sortList[int.Parse(GetFisrtNum(key))].m_Key;
                    string secondNum = GetSecondNum(key);
                    if (_Data.TryGetValue(firstNum + (secondNum == String.Empty ? string.Empty : ":" + secondNum), out val))
					{
						return val;
					}
					return null;
				}
                else
                {
                    if (_Data.TryGetValue(key, out val))
                    {
                        return val;
                    }
                    return null;
                }
			
		}

		public int Count
		{
			get
			{
				return _Data.Count;
			}
		}

		/// <summary>
		/// Column -1 or no direction keeps any earlier sortList. The first enumerated value picks
		/// the comparator: a Cell sorts all by Param[col], otherwise sortType picks text or numeric
		/// order of the col-th string. List.Sort is not stable, so equal values may swap.
		/// </summary>
		public void Sort(int col, SortDirection sortDirection, SortType sortType)
		{
			if (col == -1 || sortDirection == SortDirection.None)
				return;
			KeyValueSorter s = new KeyValueSorter();
			s.m_Col = col;
            s.m_SortDirection = sortDirection;
			sortList = new List<KeyValue>();
			
				foreach (KeyValuePair<string, Object> kv in _Data)
				{
					sortList.Add(new KeyValue(kv.Key, kv.Value));
				}
			
			Cell A = null;
			var enumerator = _Data.GetEnumerator();
			if (enumerator.MoveNext())
			{
				try
				{
					// A failed cast, as for a string[] value, leaves A null and falls to the
					// string comparators.
					A = (Cell)enumerator.Current.Value;
				}
				catch
				{
				}
				if (A != null)
				{
					sortList.Sort(s.CompareCells);
				}
                else if (sortType == SortType.String)
                {
                    sortList.Sort(s.CompareStrings);
                }
                else if (sortType == SortType.Num)
                {
                    sortList.Sort(s.CompareStringsNum);
                }

			}
		}

        /// <summary>
        /// Text before the first colon, or the whole key when there is none.
        /// </summary>
        string GetFisrtNum(string key)
        {
            if (key.Contains(colon))
                return key.Substring(0, key.IndexOf(colon));
            else
                return key;
        }

        string GetSecondNum(string key)
        {
            if (key.Contains(colon))
                return key.Substring(key.IndexOf(colon) + 1);
            else
                return string.Empty;
        }
    }
}
