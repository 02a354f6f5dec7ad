/*
 * Wraps a native plot style table as an RXObject, storing its pointer and ownership flag in the
 * base and exposing the pointer again, cast to ZcPsPlotStyleTable, through GetUnmanagedObject for
 * native calls within the assembly.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("OdPsPlotStyleTable")]
	public class PlotStyleTable : RXObject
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
		internal PlotStyleTable(System.IntPtr unmanagedPointer,	bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{}

		internal unsafe ZcPsPlotStyleTable* GetUnmanagedObject() 
		{
			if (null == this)
				return null;

			System.IntPtr ptr = this.UnmanagedObject;
			return (ZcPsPlotStyleTable*)ptr.ToPointer();
		}
		#endregion
	}
}
