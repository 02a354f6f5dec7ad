using System;

namespace TelreBex.Engine
{
    public enum EntryEventType
    {
        Create,
        Delete,
        Modify,
    }

    /// <summary>
    /// Carries the change type with the entry and its parent for entry events.
    /// </summary>
    public class EntryEventArgs : EventArgs
    {
        public EntryEventType Type { get; private set; }
        public Entry ParentEntry { get; private set; }
        public Entry Entry { get; private set; }

        public EntryEventArgs(EntryEventType type, Entry entry, Entry parentEntry)
        {
            Type = type;
            Entry = entry;
            ParentEntry = parentEntry;
        }
    }
}
