/*
 * Detects remote changes by comparing tree snapshots of the device's root entry. The constructor
 * takes the first snapshot and forces every directory's children to load. Each ScanEvent fetches a
 * fresh root entry, and CompareEntry walks both trees by child name, raising OnNewEvent with
 * Create, Delete or Modify for each difference. WebDAVDevice subscribes to OnNewEvent and turns
 * these events into tree changes and queued file events.
 */
using System;
using System.Linq;
using Common.Logging;

namespace TelreBex.Engine
{
    public delegate void WebDAVEventHandle(object o, EntryEventArgs args);
    public class WebDAVEventEngine
    {
        public event WebDAVEventHandle OnNewEvent;
        WebDAVClient m_client = null;
        WebDAVDevice m_device = null;
        Entry oldEntry;
        public void ScanEvent()
        {
            Entry newEntry = GetNewEntry();
            // The snapshot advances only when the comparison completes; on false the next scan
            // diffs against the same old tree and may raise the same events again.
            if (CompareEntry(oldEntry, newEntry))
            {
                oldEntry = newEntry;
            }
        }

        public WebDAVEventEngine(WebDAVClient client, WebDAVDevice device)
        {
            m_client = client;
            m_device = device;
            oldEntry = GetNewEntry();
            // Loads the whole old tree now, because Entry children are fetched lazily and a
            // snapshot loaded later would already show the newer server state.
            LoadChildren(oldEntry);
        }

        private static void LoadChildren(Entry entry)
        {
            if (entry == null || entry.IsFile || entry.Children == null)
            {
                return;
            }
            foreach (Entry item in entry.Children)
            {
                LoadChildren(item);
            }
        }
        /// <summary>
        /// get root entry from device
        /// </summary>
        public Entry GetNewEntry()
        {
            // Wraps only the root's XML element, so the new Entry has no cached children and lists
            // the server again when they are read.
            return new Entry(m_device.GetNodeEntry(string.Empty).SelfElement, m_client);
        }

        private void FireEntryEvent(EntryEventType type, Entry entry, Entry parentEntry)
        {
            if (OnNewEvent == null || entry == null || parentEntry == null)
            {
                return;
            }
            // A created or deleted directory raises one event for itself and then one for each
            // descendant, each paired with its own parent.
            OnNewEvent(this, new EntryEventArgs(type, entry, parentEntry));
            if (entry.IsFile)
            {
                return;
            }
            foreach (Entry item in entry.Children)
            {
                FireEntryEvent(type, item, entry);
            }
        }

        public bool CompareEntry(Entry oldEntry, Entry newEntry)
        {
            if (oldEntry == null || newEntry == null || 
                oldEntry.Children == null || newEntry.Children == null)
            {
                // False when either tree could not be listed; ScanEvent then keeps its old
                // snapshot.
                return false;
            }
            //if the entry previous or currently is a file return true;
            if (oldEntry.IsFile|| newEntry.IsFile)
            {
                // Files end the descent; only directories have children to match.
                return true;
            }
         
            var name = oldEntry.Name;
            var currentName = newEntry.Name;
            if (!name.Equals(currentName))
            {
                // Children are matched by name, so names can differ only at the top level; that
                // case raises no events and counts as compared.
                return true;
            }
            // Keyed by Name, so two children with the same name make ToDictionary throw
            // ArgumentException.
            var oldEntryDic = oldEntry.Children.ToDictionary(
                   entry => { 
                       return entry.Name; 
                   },entry =>
                       {
                           return entry;
                       });

            var newEntryDic = newEntry.Children.ToDictionary(
                entry =>
                {
                    return entry.Name;
                }, entry =>
                {
                    return entry;
                });

            foreach (var item in oldEntryDic)
            {
                if (!newEntryDic.ContainsKey(item.Key))
                {
                    FireEntryEvent(EntryEventType.Delete, item.Value, newEntry);
                }
                else
                {
                    // A changed timestamp raises one Modify for that child only; its subtree is
                    // still compared below.
                    if (item.Value.LastModified != newEntryDic[item.Key].LastModified && OnNewEvent != null)
                    {
                        OnNewEvent(this, new EntryEventArgs(EntryEventType.Modify, newEntryDic[item.Key], newEntry));
                    }
                    if (!CompareEntry(item.Value, newEntryDic[item.Key]))
                    {
                        // Stops the whole comparison, skipping the remaining siblings and every
                        // Create event at this level.
                        return false;
                    }
                }
            }
            foreach (var item in newEntryDic)
            {
                if (!oldEntryDic.ContainsKey(item.Key))
                {
                    // New children are reported against the old parent entry, while deletions
                    // above use the new one.
                    FireEntryEvent(EntryEventType.Create, item.Value, oldEntry);
                }
            }
            return true;
        }

    }
}
