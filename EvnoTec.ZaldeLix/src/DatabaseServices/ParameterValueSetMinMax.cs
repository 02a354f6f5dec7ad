/*
 * Value set bounded by a Minimum and a Maximum, derived from ParameterValueSet and itself the base
 * of ParameterValueSetIncrement. Its GetUnmanagedObject hides the parent's and casts the same
 * handle to the min/max type, so the pointer type a call returns depends on the static type of the
 * reference used.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class ParameterValueSetMinMax : ParameterValueSet
	{
		internal ParameterValueSetMinMax(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcDbParameterValueSetMinMax* GetUnmanagedObject()
		{
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbParameterValueSetMinMax*)((void*)intPtr);
		}

		public double Maximum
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

		public double Minimum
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
