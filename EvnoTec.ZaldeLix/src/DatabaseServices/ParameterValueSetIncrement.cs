/*
 * Extends the min/max value set with an Increment step and inherits Minimum and Maximum from
 * ParameterValueSetMinMax. Its own GetUnmanagedObject hides the base versions and casts the same
 * handle to the increment type.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class ParameterValueSetIncrement : ParameterValueSetMinMax
	{
		internal ParameterValueSetIncrement(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcDbParameterValueSetIncrement* GetUnmanagedObject()
		{
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbParameterValueSetIncrement*)((void*)intPtr);
		}

		public double Increment
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}
	}
}
