using System;
using System.Reflection;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Geometry
{
	public abstract partial class Curve2d
	{
		/// <summary>
		/// Passes autoDelete false, so the native curve stays with its current owner, such as a
		/// native array.
		/// </summary>
		internal static unsafe Curve2d Create(ZcGeCurve2d* unmanagedPointer)
		{
			return (Curve2d)GeometryWrappers.Create((IntPtr)unmanagedPointer, false);
		}
	}
}
