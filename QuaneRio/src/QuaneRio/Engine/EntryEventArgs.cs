/*
 * Event data holding an entry, its parent entry and the kind of event. All three are set once in
 * the constructor and are read-only afterwards.
 */
using System;

namespace QuaneRio.Engine
{
    public class EntryEventArgs : EventArgs
    {
        public EntryEventType Type { get; private set; }
        public SugarEntry ParentEntry { get; private set; }
        public SugarEntry Entry { get; private set; }

        public EntryEventArgs(EntryEventType type, SugarEntry entry, SugarEntry parentEntry)
        {
            Type = type;
            Entry = entry;
            ParentEntry = parentEntry;
        }

    }
}
