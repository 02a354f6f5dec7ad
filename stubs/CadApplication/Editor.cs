// Stand-in for the CAD host's application layer (not part of this project): the editor of a
// document with its pickfirst (implied) selection, with only what the plug-ins call.
using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.ApplicationServices;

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

        public SelectionSet(IEnumerable<object> items) { m_Items = new List<object>(items); }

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

    public sealed class Editor
    {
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
