/*
 * Polls a remote folder tree and reports changes: each scan builds a SugarEntry snapshot from the
 * device's root "contents" value and diffs it against the stored one. CompareEntry matches
 * children by name and raises Delete, Modify and Create through OnNewEvent, and FireEntryEvent
 * extends Delete and Create to every descendant.
 */
using System;
using System.Linq;
using QuaneRio.Social.SugarSync.Api;

namespace QuaneRio.Engine
{
  public enum EntryEventType
  {
    Create,
    Delete,
    Modify
  }

  public delegate void SugarEventHandle(object o, EntryEventArgs args);

  public class SugarEventEngine
  {
    public event SugarEventHandle OnNewEvent;

    private ISugarSync m_api;
    private SugarSyncDevice m_device;

    private SugarEntry oldEntry;

    /// <summary>
    /// The stored snapshot is replaced only when CompareEntry returns true.
    /// </summary>
    public void ScanSugarEvent()
    {
      SugarEntry entry = GetNewEntry();

      if (CompareEntry(oldEntry, entry))
      {
        oldEntry = entry;
      }
    }
    public SugarEventEngine(ISugarSync api, SugarSyncDevice device)
    {
      m_api = api;
      m_device = device;

      // Baseline snapshot, so the first scan reports only later changes.
      oldEntry = GetNewEntry();
    }

    public SugarEntry GetNewEntry()
    {
      return new SugarEntry(m_device.GetRootElement().Element("contents").Value, m_api);
    }

    /// <summary>
    /// Raises the event, then recurses into folder children with the folder as their parent;
    /// nothing is raised without subscribers or when either entry is null.
    /// </summary>
    private void FireEntryEvent(EntryEventType type, SugarEntry entry, SugarEntry parentEntry)
    {
      if (OnNewEvent == null || entry == null || parentEntry == null)
        return;

      OnNewEvent(this, new EntryEventArgs(type, entry, parentEntry));

      if (entry.IsFile)
        return;

      foreach (SugarEntry child in entry.Children)
      {
        FireEntryEvent(type, child, entry);
      }
    }

    public bool CompareEntry(SugarEntry oldEntry, SugarEntry newEntry)
    {
      if (oldEntry == null || newEntry == null)
        return false;

      if (oldEntry.IsFile || newEntry.IsFile)
        return true;

      string oldEntryName = oldEntry.Name;
      string newEntryName = newEntry.Name;

      if (!oldEntryName.Equals(newEntryName))
        return true;

      // Children are keyed by name, and only the first of any duplicates is compared. Example: old
      // {a, b} and new {b, c} give Delete for a, a possible Modify for b followed by recursion
      // into b, and Create for c.
      var oldEntryGroup = oldEntry.Children.ToLookup(entry => entry.Name);
      var newEntryGroup = newEntry.Children.ToLookup(entry => entry.Name);

      foreach (var group in oldEntryGroup)
      {
        var item = group.ToList()[0];
        if (!newEntryGroup.Contains(group.Key))
        {
          FireEntryEvent(EntryEventType.Delete, item, oldEntry);
        }
        else
        {
          var compareItem = newEntryGroup[group.Key].ToList()[0];
          if (item.LastModified != compareItem.LastModified && OnNewEvent != null)
          {
            OnNewEvent(this, new EntryEventArgs(EntryEventType.Modify, compareItem, newEntry));
          }

          if (!CompareEntry(item, compareItem))
          {
            return false;
          }
        }
      }

      foreach (var group in newEntryGroup)
      {
        var item = group.ToList()[0];
        if (!oldEntryGroup.Contains(group.Key))
        {
          FireEntryEvent(EntryEventType.Create, item, oldEntry);
        }
      }

      return true;
    }

  }


}
