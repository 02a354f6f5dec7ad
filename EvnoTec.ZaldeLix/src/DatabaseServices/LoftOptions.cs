/*
 * Wraps a native loft-options object in a disposable handle, and every member reaches it through
 * GetUnmanagedObject. One curve check calls the native checker directly and turns a failing status
 * into an exception. The other two pass their arguments to a new LoftOptionsCheckCurvesOut. Clone
 * and DeleteUnmanagedObject work as a pair: Clone allocates and copy-constructs a native object
 * that the new wrapper owns, and deletion runs the native destructor and then frees memory of the
 * same size.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLoftOptions")]
public partial class LoftOptions : DisposableWrapper, ICloneable
{
	internal unsafe ZcDbLoftOptions* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbLoftOptions*)(void*)nint;
	}

	protected internal LoftOptions(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	public unsafe void CheckPathCurve(
		Entity pathCurve,
		[MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		// The managed flag goes to native code as one byte, 1 for true and 0 for false. Any status
		// other than eOk is thrown as a Runtime.Exception that carries that status.
		Zcad.ErrorStatus errorStatus = ZcDbLoftOptions.CheckPathCurve(GetUnmanagedObject(), pathCurve.GetUnmanagedObject(),
			displayErrorMessages ? (byte)1 : (byte)0);
		if (Zcad.ErrorStatus.eOk != errorStatus)
		{
			throw new Runtime.Exception((Runtime.ErrorStatus)errorStatus);
		}
	}

	public LoftOptionsCheckCurvesOut CheckCrossSectionCurves(Entity[] crossSectionCurves,
		[MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		return new LoftOptionsCheckCurvesOut(this, crossSectionCurves, displayErrorMessages);
	}

	public LoftOptionsCheckCurvesOut CheckLoftCurves(Entity[] crossSectionCurves, Entity[] guideCurves,
		Entity pPathCurve, [MarshalAs(UnmanagedType.U1)] bool displayErrorMessages)
	{
		return new LoftOptionsCheckCurvesOut(this, crossSectionCurves, guideCurves, pPathCurve, displayErrorMessages);
	}

	public unsafe object Clone()
	{
		var memory = (ZcDbLoftOptions*)NativeHeap.OperatorNew(8uL);
		bool constructed = false;
		ZcDbLoftOptions* b;
		// If the copy constructor throws, constructed stays false and the finally block frees the
		// raw memory. Once construction succeeds, the memory belongs to the new native object.
		try
		{
			b = (memory != null) ? ZcDbLoftOptions.Ctor(memory, GetUnmanagedObject()) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				NativeHeap.OperatorDelete(memory, 8uL);
			}
		}

		var nint = new IntPtr(b);
		// autoDelete true makes the returned wrapper responsible for destroying the copy through
		// DeleteUnmanagedObject.
		return new LoftOptions(nint, autoDelete: true);
	}

	protected sealed override unsafe void DeleteUnmanagedObject()
	{
		var unmanagedObject = GetUnmanagedObject();
		if (unmanagedObject != null)
		{
			ZcDbLoftOptions.Dtor(unmanagedObject);
			// Frees the same size that Clone allocates, and only after the destructor has run.
			NativeHeap.OperatorDelete(unmanagedObject, 8uL);
		}
	}
}
