/*
 * Wraps the native surface action body, adding a pointer accessor typed for surfaces and a
 * constructor that passes the native pointer up to AssocParamBasedActionBody.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Action body for surfaces, built on the parameter-based body.
	/// </summary>
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocSurfaceActionBody, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocSurfaceActionBody")]
	public partial class AssocSurfaceActionBody : AssocParamBasedActionBody
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Hides the base accessor of the same name and reads the same stored pointer, retyped as a
		/// surface body.
		/// </summary>
		internal unsafe ZcDbAssocSurfaceActionBody* GetUnmanagedObject()
		{
			return (ZcDbAssocSurfaceActionBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		/// <summary>
		/// Passes both arguments unchanged up the base-class chain to DBObject.
		/// </summary>
		protected internal AssocSurfaceActionBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
