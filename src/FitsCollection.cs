/*
 * Stores items under string keys that are lowercased on every access, and also keeps them in
 * insertion order in a list so they can be read by position. The dictionary and the list must
 * always change together, so that a key's position among the dictionary keys matches its item's
 * position in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InvPost {
    public class FitsCollection<T> {

        private Dictionary<String, T> _dict;
        private List<T> _list;

        public FitsCollection() {
            _dict = new Dictionary<string, T>();
            _list = new List<T>();
        }

        public void Clear() {
            _dict.Clear();
            _list.Clear();
        }

        public T this[string psKey] {
            get {
                // A missing key yields default(T) rather than throwing.
                psKey = psKey.ToLower();
                if (_dict.ContainsKey(psKey)) {
                    return _dict[psKey];
                } else {
                    return default(T);
                }
            }
            set {
                psKey = psKey.ToLower();
                if (_dict.ContainsKey(psKey)) {
                    // Keys are only ever added, so their order is the list's.
                    _list[_dict.Keys.ToList().IndexOf(psKey)] = value;
                    _dict[psKey] = value;
                } else {
                    // A new key is appended at the end of the list.
                    AddItem(psKey, ref value);
                }
            }
        }

        public T this[int piIndex] {
            get {
                // Out-of-range positions also yield default(T); with Count 3, index 3 returns
                // default.
                if (piIndex < 0 || piIndex >= _list.Count) {
                    return default(T);
                }

                return _list[piIndex];
            }
        }

        public void AddItem(string psKey, ref T pItem) {
            psKey = psKey.ToLower();
            // A duplicate key is ignored and the first item kept: adding "Abc" and then "abc"
            // stores only the first.
            if (!_dict.ContainsKey(psKey)) {
                _dict.Add(psKey, pItem);
                _list.Add(pItem);
            }
        }

        public Dictionary<string, T>.KeyCollection Keys {
            // These keys are the lowercased forms.
            get { return _dict.Keys; }
        }

        public int Count {
            get { return _list.Count; }
        }

        public bool ContainsKey(string psKey) {
            return _dict.ContainsKey(psKey.ToLower());
        }

    }

    #region Basic Library Properties / Functions

    public enum FormMode {
        AddNew = 0,
        Update = 1,
        Delete = 2,
        Browse = 3,
        Print = 4,
        Init = 5,
    }

    #endregion

}
