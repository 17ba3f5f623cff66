using System;
using System.Collections.Generic;

namespace Sip
{
    /// <summary>
    /// The ";name=value" parameters of a URI or a header value, in order. Names match ignoring case;
    /// a parameter without "=" has a null value.
    /// </summary>
    public sealed class ParameterList
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public ParameterList(string text)
        {
            if (text == null)
                return;

            foreach (string part in text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                string name = pair[0].Trim();
                if (name.Length > 0)
                    this.items.Add(new KeyValuePair<string, string>(name, pair.Length == 2 ? pair[1].Trim() : null));
            }
        }

        public bool Contains(string name)
        {
            return this.IndexOf(name) >= 0;
        }

        public string Get(string name)
        {
            int index = this.IndexOf(name);
            return index < 0 ? null : this.items[index].Value;
        }

        /// <summary>
        /// A null value removes the parameter.
        /// </summary>
        public void Set(string name, string value)
        {
            int index = this.IndexOf(name);
            if (value == null)
            {
                this.Remove(name);
            }
            else if (index < 0)
            {
                this.items.Add(new KeyValuePair<string, string>(name, value));
            }
            else
            {
                this.items[index] = new KeyValuePair<string, string>(this.items[index].Key, value);
            }
        }

        public void Remove(string name)
        {
            int index = this.IndexOf(name);
            if (index >= 0)
                this.items.RemoveAt(index);
        }

        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, string> item in this.items)
                parts.Add(item.Value == null ? item.Key : item.Key + "=" + item.Value);
            return string.Join(";", parts.ToArray());
        }

        private int IndexOf(string name)
        {
            for (int i = 0; i < this.items.Count; i++)
            {
                if (string.Equals(this.items[i].Key, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
