/*
 * Sealed disposable wrapper around a native plot-settings validator: the constructor gives the
 * pointer and autoDelete flag to DisposableWrapper, and GetUnmanagedObject returns the stored
 * pointer cast to its native type. The class declares no public members of its own.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// An implementation of the PlotSettingsValidator class.
	/// </summary>
	[Wrapper("ZcDbPlotSettingsValidator")]	
	public sealed class PlotSettingsValidator : DisposableWrapper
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
		internal unsafe ZcDbPlotSettingsValidator* GetUnmanagedObject()
		{
			if (null == this)
				return null;

			IntPtr ptr = UnmanagedObject;
			return (ZcDbPlotSettingsValidator*)ptr.ToPointer();
		}

		internal PlotSettingsValidator(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{}
		#endregion
	}
}
