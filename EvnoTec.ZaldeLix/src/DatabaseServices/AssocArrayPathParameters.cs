using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Parameters for an array whose items follow a path curve; the native layout is shared with
	/// the common parameters.
	/// </summary>
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocArrayPathParameters, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocArrayPathParameters")]
	public class AssocArrayPathParameters : AssocArrayCommonParameters 
	{
		#region Enums

		/// <summary>
		/// The way the items are placed along the path curve
		/// </summary>
		public enum MethodType
		{
			/// <summary>
			/// Items are divided equally from the first to last defined item location
			/// </summary>
			Divide,

			/// <summary>
			/// Items are placed at a specified interval
			/// </summary>
			Measure
		}
		#endregion

		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Reuses the same native pointer, cast to the path-specific type.
		/// </summary>
		internal unsafe ZcDbAssocArrayPathParameters* GetUnmanagedObject()
		{
			return (ZcDbAssocArrayPathParameters*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocArrayPathParameters(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
