/*
 * Provides a concrete, sealed Index subclass so a native index pointer and its auto-delete flag
 * can be wrapped; it adds no behavior of its own.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices.Filters
{
    #pragma warning disable 1591

    
    
	internal sealed class ImpIndex : Index
	{
		protected internal ImpIndex(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

    #pragma warning restore 1591
}
