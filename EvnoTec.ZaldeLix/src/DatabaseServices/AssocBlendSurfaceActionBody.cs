/*
 * Wraps a native blend surface action body on top of AssocPathBasedSurfaceActionBody. It
 * contributes only a pointer accessor typed to the blend native class and a forwarding
 * constructor.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocBlendSurfaceActionBody, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocBlendSurfaceActionBody")]
	public class AssocBlendSurfaceActionBody : AssocPathBasedSurfaceActionBody
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Hides the base accessor; every level of this hierarchy reads the same UnmanagedObject
		/// handle.
		/// </summary>
		internal unsafe ZcDbAssocBlendSurfaceActionBody* GetUnmanagedObject()
		{
			return (ZcDbAssocBlendSurfaceActionBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocBlendSurfaceActionBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
