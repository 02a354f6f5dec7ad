/*
 * Wraps a native plot style object as an RXObject: the constructor hands the pointer and ownership
 * flag to the base, and GetUnmanagedObject reinterprets the stored pointer as a ZcPsPlotStyle
 * pointer for native calls.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{	
	[Wrapper("OdPsPlotStyleData")]
	public class PlotStyle : RXObject
	{
		#region Constants
		#endregion
		#region Properties
		#endregion
		#region Methods
		#endregion
		#region Overriden methods
		#endregion

		#region Wrapper framework code != referenced outside wrapper framework
		internal PlotStyle(System.IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{}

		internal unsafe ZcPsPlotStyle* GetUnmanagedObject()
		{
			if (null == this)
				return null;

			IntPtr ptr = UnmanagedObject;
			return (ZcPsPlotStyle*)ptr.ToPointer();
		}
		#endregion
	}
}
