/*
 * Wraps native rectangular array parameters. Apart from a pointer accessor typed to the
 * rectangular native class, all members come from AssocArrayCommonParameters.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocArrayRectangularParameters, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocArrayRectangularParameters")]
	public class AssocArrayRectangularParameters : AssocArrayCommonParameters 
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocArrayRectangularParameters* GetUnmanagedObject()
		{
			return (ZcDbAssocArrayRectangularParameters*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		/// <summary>
		/// Like its base constructors, it stores nothing itself and only passes the native pointer
		/// and auto-delete flag up the chain.
		/// </summary>
		protected internal AssocArrayRectangularParameters(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
