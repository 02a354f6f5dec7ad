using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// A hyperlink of an entity: where it leads, how it shows, and the place within the target.
    /// </summary>
    public sealed class HyperLink
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string SubLocation { get; set; }
    }

    // The list members of HyperLinkCollection (HyperLinkCollection.cs) over the native collection.
    public sealed partial class HyperLinkCollection
    {
        public unsafe int Count => Module1.HyperlinkCollectionCount(GetUnmanagedObject());

        /// <summary>
        /// The link is built from copies of the native strings, so changing it does not change the
        /// collection.
        /// </summary>
        private unsafe HyperLink GetItem(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            ZcDbHyperlinkCollection* p = GetUnmanagedObject();
            return new HyperLink
            {
                Name = new string(Module1.HyperlinkCollectionItemName(p, index)),
                Description = new string(Module1.HyperlinkCollectionItemDescription(p, index)),
                SubLocation = new string(Module1.HyperlinkCollectionItemSubLocation(p, index)),
            };
        }

        public int Add(HyperLink value)
        {
            Insert(Count, value);
            // The new link is always last, so its index is the new count minus one: with 3 links
            // it goes to index 3 and 3 is returned.
            return Count - 1;
        }

        public unsafe void Insert(int index, HyperLink value)
        {
            // index may equal Count, which appends. Only larger or negative values throw.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            // A null Name, Description or SubLocation is passed as a null pointer.
            fixed (char* name = value.Name, description = value.Description, subLocation = value.SubLocation)
            {
                Module1.HyperlinkCollectionAddAt(GetUnmanagedObject(), index, name, description, subLocation);
            }
        }

        public unsafe void RemoveAt(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            Module1.HyperlinkCollectionRemoveAt(GetUnmanagedObject(), index);
        }

        public void Clear()
        {
            // Removing from the end keeps the remaining indices valid. Going upwards would skip
            // every other link as the list shrinks.
            for (int i = Count - 1; i >= 0; i--)
            {
                RemoveAt(i);
            }
        }

        /// <summary>
        /// The first hyperlink with the same name, description and sub-location, or -1.
        /// </summary>
        public int IndexOf(HyperLink value)
        {
            for (int i = 0; i < Count; i++)
            {
                HyperLink link = GetItem(i);
                // Strings compare by value, and two null parts count as equal.
                if (link.Name == value.Name && link.Description == value.Description && link.SubLocation == value.SubLocation)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
