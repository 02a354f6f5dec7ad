// Stand-in for the CAD host's application layer (not part of this project): the editor of a
// document with its pickfirst (implied) selection and the selection filter, with only what the
// plug-ins call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.EditorInput
{
    public enum PromptStatus
    {
        Other = -5000,
        Error = -5001,
        Cancel = -5002,
        None = 5000,
        OK = 5100,
    }

    /// <summary>A set of selected drawing objects, held as the objects the host gave.</summary>
    public class SelectionSet : IDisposable
    {
        private readonly List<object> m_Items;

        internal SelectionSet(IEnumerable<object> items) { m_Items = new List<object>(items); }

        public int Count => m_Items.Count;

        public object this[int index] => m_Items[index];

        public void Dispose() { }
    }

    public sealed class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; }

        public SelectionSet Value { get; }
    }

    /// <summary>A selection filter: DXF group codes and values, "<OR"/"OR>" (code -4) grouping.</summary>
    public sealed class SelectionFilter
    {
        public SelectionFilter(TypedValue[] value) { Values = value; }

        internal TypedValue[] Values { get; }
    }

    public sealed class Editor
    {
        /// <summary>
        /// The object property the filter compares for each group code it knows: 100 the class name
        /// (the host also takes each class the object derives from), 8 layer, 6 line type, 2 name,
        /// 62 color index, 370 line weight.
        /// </summary>
        private static readonly Dictionary<short, string> s_Properties = new Dictionary<short, string>
        {
            { 100, "ObjectName" }, { 8, "Layer" }, { 6, "Linetype" }, { 2, "Name" }, { 62, "color" }, { 370, "Lineweight" },
        };

        private readonly Document m_Doc;
        private SelectionSet m_Implied;

        internal Editor(Document doc) { m_Doc = doc; }

        /// <summary>Every object of the drawing; Error when it has none.</summary>
        public PromptSelectionResult SelectAll()
        {
            if (m_Doc.Objects.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, null);
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(m_Doc.Objects));
        }

        /// <summary>The objects that pass the filter; Error when none does.</summary>
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            List<object> found = m_Doc.Objects.FindAll(obj =>
            {
                int i = 0;
                return Passes(filter.Values, ref i, obj, "AND>");
            });
            if (found.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, null);
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(found));
        }

        /// <summary>
        /// Whether obj passes the filter items from i to the closing item end (i is left on it):
        /// all of them, or in an OR group one of them; "<AND"/"<OR" open nested groups.
        /// </summary>
        private static bool Passes(TypedValue[] items, ref int i, object obj, string end)
        {
            bool or = end == "OR>";
            bool result = !or;
            for (; i < items.Length; i++)
            {
                bool pass;
                if (items[i].TypeCode == -4)
                {
                    string op = (string)items[i].Value;
                    if (op == end)
                        break;
                    i++;
                    pass = Passes(items, ref i, obj, op.Substring(1) + ">");
                }
                else
                {
                    pass = Matches(obj, items[i]);
                }
                result = or ? result | pass : result & pass;
            }
            return result;
        }

        /// <summary>
        /// The object's property for the group code against the value, as text and case aside, with
        /// the value's backquote escapes taken off; other wildcards are not evaluated. An object
        /// without the property does not match.
        /// </summary>
        private static bool Matches(object obj, TypedValue item)
        {
            string name;
            if (!s_Properties.TryGetValue(item.TypeCode, out name))
                return false;
            PropertyInfo prop = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null)
                return false;
            string want = Regex.Replace(Convert.ToString(item.Value, CultureInfo.InvariantCulture), "`(.)", "$1");
            return string.Equals(Convert.ToString(prop.GetValue(obj), CultureInfo.InvariantCulture), want, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Error when nothing is selected.</summary>
        public PromptSelectionResult SelectImplied()
        {
            if (m_Implied == null || m_Implied.Count == 0)
                return new PromptSelectionResult(PromptStatus.Error, null);
            return new PromptSelectionResult(PromptStatus.OK, m_Implied);
        }

        /// <summary>A null set clears the selection.</summary>
        public void SetImpliedSelection(SelectionSet selectionSet)
        {
            m_Implied = selectionSet;
            m_Doc.OnImpliedSelectionChanged();
        }

        /// <summary>The host redraws the drawing window; there is none here.</summary>
        public void UpdateScreen() { }
    }
}
