using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class Graph
    {
        /// <summary>
        /// Wraps a native graph: an xref graph as XrefGraph, any other as Graph.
        /// </summary>
        internal static unsafe Graph Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            if (Module1.GraphIsXrefGraph((ZcDbGraph*)unmanagedPointer.ToPointer()))
            {
                return new XrefGraph(unmanagedPointer, autoDelete);
            }
            return new Graph(unmanagedPointer, autoDelete);
        }
    }
}
