/*
 * Abstract DisposableWrapper base for parameter value sets. ParameterValueSetList and
 * ParameterValueSetMinMax derive from it, and each adds its own typed accessor over the same
 * UnmanagedObject handle. The constructor only forwards the pointer and autoDelete to
 * DisposableWrapper.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public abstract class ParameterValueSet : DisposableWrapper
	{
		internal ParameterValueSet(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcDbParameterValueSet* GetUnmanagedObject()
		{
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbParameterValueSet*)((void*)intPtr);
		}

		protected override void DeleteUnmanagedObject()
		{
			throw new NotImplementedException();
		}

		public void CopyFrom(RXObject obj)
		{
			throw new NotImplementedException();
		}

		public ResultBuffer GetClosestLegalValue(ResultBuffer value)
		{
			throw new NotImplementedException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ValueIsLegal(ResultBuffer value)
		{
			throw new NotImplementedException();
		}

		public DataType DataType
		{
			get
			{
				throw new NotImplementedException();
			}
		}
	}
}
