/*
 * Wraps a native path-based surface action body that sits between AssocSurfaceActionBody and
 * derived bodies such as AssocBlendSurfaceActionBody. It adds a typed pointer accessor and a
 * forwarding constructor.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocPathBasedSurfaceActionBody, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocPathBasedSurfaceActionBody")]
	public class AssocPathBasedSurfaceActionBody : AssocSurfaceActionBody
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Each class in the chain reinterprets the same UnmanagedObject handle as its own native
		/// type.
		/// </summary>
		internal unsafe ZcDbAssocPathBasedSurfaceActionBody* GetUnmanagedObject()
		{
			return (ZcDbAssocPathBasedSurfaceActionBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocPathBasedSurfaceActionBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
