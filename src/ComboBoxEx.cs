/*
 * Pairs each item of a WinForms ComboBox with a typed value: a dictionary maps values to display
 * names, and each Add or AddRange rebuilds the box's items from the dictionary's names. Positions
 * are shared by index, because Load, the index lookups and the name/value lookups all walk the
 * same Keys and Values enumerations, which a Dictionary keeps in matching order. Selection is read
 * and written through combo_box.SelectedIndex, so the box's items must come only from this wrapper
 * or indices stop lining up with the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WetterstationCOM
{
    class ComboBoxEx<T>
    {
        #region Members
        private ComboBox combo_box;

        /// <summary>
        /// Keys are the values callers work with and must be unique; the string values are the
        /// shown names and may repeat.
        /// </summary>
        private Dictionary<T, string> name_value_table;
        #endregion

        #region Constructor
        public ComboBoxEx(ComboBox p_combobox)
        {
            name_value_table = new Dictionary<T, string>();

            combo_box = p_combobox;
        }
        #endregion

        #region Methods
        public void Add(T val, string name)
        {
            // Dictionary.Add throws ArgumentException for a value already present, before Load
            // runs.
            name_value_table.Add(val, name);
            Load();
        }

        // use the values' own text as names
        public void AddRange(T[] p_values)
        {
            int length = p_values.Length;

            // Each value's ToString becomes its name, e.g. 9600 shows as "9600" and Parity.Odd as
            // "Odd".
            for (int i = 0; i < length; i++)
                name_value_table.Add(p_values[i], p_values[i].ToString());

            Load();
        }


        // use custom defined ranges
        public void AddRange(T[] p_values, string[] p_names)
        {
            int length = p_values.Length;

            // Checked before any Add, so a length mismatch leaves the table and the box unchanged.
            if (p_values.Length != p_names.Length)
                throw new ArgumentException("Arguments have different lengths. No pairing possible!"); 

            for (int i = 0; i < length; i++)
                name_value_table.Add(p_values[i], p_names[i]);

            Load();
        }

        public void Clear()
        {
            name_value_table.Clear();
            // Both are emptied directly without Load, since there are no names left to show.
            combo_box.Items.Clear();
        }

        // Performs a Clear() operation, too
        public void UpdateData(T[] p_values, string[] p_names)
        {
            Clear();
            AddRange(p_values, p_names);
        }

        public string GetNameOfSelected()
        {
            // With nothing selected SelectedIndex is -1, and ElementAt then throws
            // ArgumentOutOfRangeException.
            return GetNameAtIndex(combo_box.SelectedIndex);
        }

        public T GetValueOfSelected()
        {
            return GetValueAtIndex(combo_box.SelectedIndex);
        }

        public string GetNameAtIndex(int p_index)
        {
            // The names are copied into a new array on every call, so each lookup costs time
            // linear in the item count.
            string[] name_array = name_value_table.Values.ToArray();
            return name_array.ElementAt(p_index);
        }

        public T GetValueAtIndex(int p_index)
        {
            T[] value_array = name_value_table.Keys.ToArray();
            return value_array.ElementAt(p_index);
        }

        public int GetIndexOfName(string p_name)
        {
            List<string> name_list = name_value_table.Values.ToList();
            // IndexOf returns the first match, so with repeated names the earliest index wins.
            int index = name_list.IndexOf(p_name);
 
            if (index == -1)
            {
                throw new ArgumentException("Argument not found in list!");
            }
            
            return index;
        }

        public int GetIndexOfValue(T p_value)
        {
            List<T> value_list = name_value_table.Keys.ToList();
            int index = value_list.IndexOf(p_value);

            if (index == -1)
            {
                throw new ArgumentException("Argument not found in list!");
            }

            return index;
        }

        public string GetNameAtValue(T p_value)
        {
            string name;

            if (name_value_table.TryGetValue(p_value, out name))
            {
                return name;
            }
            else
            {
                throw new ArgumentException("Argument no pair value in list!"); 
            }
        }

        public T GetValueAtName(string p_name)
        {
            T[] value_array = name_value_table.Keys.ToArray();

            foreach (T value in value_array)
            {
                // Compares names by string equality and returns the first value whose name
                // matches.
                if(GetNameAtValue(value) == p_name)
                    return value;
            }

            throw new ArgumentException("Argument no pair value in list!");
        }

        public void SetSelectedByIndex(int p_index)
        {
            // The valid range is 0..Count-1; an empty table makes max_index -1, so every index is
            // rejected.
            int max_index = name_value_table.Keys.Count - 1;

            if (p_index > max_index || p_index < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            combo_box.SelectedIndex = p_index;
        }

        public void SetSelectedByValue(T p_value)
        {
            // GetIndexOfValue throws ArgumentException when the value is absent, so the selection
            // is left unchanged.
            combo_box.SelectedIndex = GetIndexOfValue(p_value);
        }

        public bool IsValueAvailable(T p_value)
        {
            return name_value_table.ContainsKey(p_value);
        }

        public bool IsEmpty()
        {
            if (name_value_table.Keys.Count == 0)
                return true;
            else
                return false;
        }

        private void Load()
        {
            // The box is cleared and refilled from scratch, so any current selection is lost after
            // each Add or AddRange.
            string[] name_array = name_value_table.Values.ToArray();
            combo_box.Items.Clear();
            combo_box.Items.AddRange(name_array);
        }
        #endregion
    }
}
