/*
 * Carries a message and a list of event IDs. When handled, it passes itself to SyncHandleHelper as
 * both the handler and the data.
 */
namespace ZalvaVia.Info
{
  using System.Collections.Generic;
  using System.Linq;
  /// <summary>
  /// some information to present
  /// </summary>
  public class SyncInformation : ISyncInfoHandle
  {
    public string Text
    {
      get;
      set;
    }
    public List<EventID> EventList
    {
      get;
      set;
    }

    public SyncInformation(string text, List<EventID> list)
    {
      Text = text;
      EventList = list;
    }
    /// <summary>
    /// Lets callers pass IDs inline, and ToList copies them into a new list.
    /// </summary>
    public SyncInformation(string text, params EventID[] list)
      : this(text, list.ToList<EventID>())
    {
    }

    /// <summary>
    /// The argument o is not used.
    /// </summary>
    public void Handle(object o)
    {
      SyncHandleHelper.Handle(this, this);
    }
  }
}
