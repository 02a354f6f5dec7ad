using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The items of GraphNodeCollection (GraphNodeCollection.List.cs) over the native array of graph
    // nodes; an item wraps the native node, which the graph keeps owning. Then the two members only
    // the other copies (GraphNodeCollection.cs, .VoidPointerArray.cs, .NodeArray.cs, .RxArray.cs)
    // hold, as GraphNodeCollection.VoidPointerArray.cs holds them.
    public sealed partial class GraphNodeCollection
    {
        unsafe public GraphNode this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException();
                return new GraphNode((IntPtr)ImpMethods.ZcDbArray_GraphNode__at(GetImpObj(), index), false);
            }
            set
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException();
                ImpMethods.ZcDbArray_GraphNode__setAt(GetImpObj(), index, value.GetUnmanagedObject());
            }
        }

        unsafe public int Add(GraphNode value)
        {
            ImpMethods.ZcDbArray_GraphNode__append(GetImpObj(), value.GetUnmanagedObject());
            return Count - 1;
        }

        unsafe public void Insert(int index, GraphNode value)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            ImpMethods.ZcDbArray_GraphNode__insertAt(GetImpObj(), index, value.GetUnmanagedObject());
        }

        /// <summary>
        /// The index of the same native node, or -1.
        /// </summary>
        unsafe public int IndexOf(GraphNode value)
        {
            for (int i = 0; i < Count; ++i)
            {
                if ((ZcDbGraphNode*)ImpMethods.ZcDbArray_GraphNode__at(GetImpObj(), i) == value.GetUnmanagedObject())
                    return i;
            }
            return -1;
        }

        public bool Contains(GraphNode value)
        {
            return IndexOf(value) >= 0;
        }

        public void Remove(GraphNode value)
        {
            int index = IndexOf(value);
            if (index >= 0)
                RemoveAt(index);
        }

        /// <summary>
        /// Not synchronized, and SyncRoot is null, so callers must serialize access themselves.
        /// </summary>
        protected bool IsSynchronized
        {
            get { return false; }
        }

        protected object SyncRoot
        {
            get { return null; }
        }
    }
}
