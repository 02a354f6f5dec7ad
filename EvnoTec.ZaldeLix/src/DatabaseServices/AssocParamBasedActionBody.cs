/*
 * Abstract wrapper of a native parameter-based action body, derived from AssocActionBody. It adds
 * only a pointer accessor typed to its native class and a constructor that forwards the pointer
 * and auto-delete flag.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocParamBasedActionBody, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocParamBasedActionBody")]
	public abstract class AssocParamBasedActionBody : AssocActionBody 
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocParamBasedActionBody* GetUnmanagedObject()
		{
			return (ZcDbAssocParamBasedActionBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocParamBasedActionBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
