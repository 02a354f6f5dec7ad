/*
 * Value set whose Values property holds an array of ResultBuffer entries. It derives directly from
 * ParameterValueSet and reads the shared handle as the list type through its own
 * GetUnmanagedObject.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class ParameterValueSetList : ParameterValueSet
	{
		internal ParameterValueSetList(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcDbParameterValueSetList* GetUnmanagedObject()
		{
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbParameterValueSetList*)((void*)intPtr);
		}

		public ResultBuffer[] Values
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
