/*
 * Wraps native polar array parameters. It adds only the ArcDirection enum and a pointer accessor
 * typed to the polar native class, on top of the inherited common row and level properties.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocArrayPolarParameters, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocArrayPolarParameters")]
	public class AssocArrayPolarParameters : AssocArrayCommonParameters 
	{
		#region Enums

		/// <summary>
		/// Array orientation
		/// </summary>
		public enum ArcDirection
		{
			/// <summary>
			/// The explicit values 0 and 1 keep each member's number fixed even if the members are
			/// reordered.
			/// </summary>
			Clockwise	   = 0,
			CounterClockwise = 1
		};
		#endregion

		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocArrayPolarParameters* GetUnmanagedObject()
		{
			return (ZcDbAssocArrayPolarParameters*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocArrayPolarParameters(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion
	}
}
