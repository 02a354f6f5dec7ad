/*
 * Wraps a native view table record and exposes its tone operator parameters. The getter allocates
 * a 136-byte native photographic exposure parameters object, passes it with the record pointer to
 * a native call, and wraps the pointer that call returns through RXObject.Create. The setter
 * passes the wrapper's native pointer to another native call, whose status goes to Interop.Check.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbViewTableRecord")]
	public class ViewTableRecord : AbstractViewTableRecord
	{
		public unsafe ToneOperatorParameters ToneOperatorParameters
		{
			get
			{
				ZcGiPhotographicExposureParameters* ptr = (ZcGiPhotographicExposureParameters*)Module1.@new(136uL);
				bool constructed = false;
				ZcGiPhotographicExposureParameters* parameters;
				try
				{
					parameters = (ptr == null) ? null : Module1.orn(ptr);
					constructed = true;
				}
				finally
				{
					// The raw block is freed only when construction threw. Otherwise it stays
					// allocated for the native call below.
					if (!constructed)
					{
						Module1.delete((void*)ptr, 136uL);
					}
				}
				// The wrapper is created with autoDelete true, so it owns and frees the
				// native parameters.
				return (ToneOperatorParameters)RXObject.Create((nint)new System.IntPtr((long)Module1.nse((ZcDbAbstractViewTableRecord*)GetUnmanagedObject(), (ZcGiToneOperatorParameters*)parameters)), true);
			}
			set
			{
				// A null value throws NullReferenceException before any native call is made.
				Interop.Check(Module1.nsd((ZcDbAbstractViewTableRecord*)GetUnmanagedObject(), value.GetUnmanagedObject()));
			}
		}

		internal unsafe ZcDbViewTableRecord* GetUnmanagedObject()
		{
			ZcDbViewTableRecord* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbViewTableRecord*)(void*)base.UnmanagedObject) : ((ZcDbViewTableRecord*)0L);
			return result;
		}

		protected internal ViewTableRecord(nint obj, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(obj, autoDelete)
		{
		}
	}
}
