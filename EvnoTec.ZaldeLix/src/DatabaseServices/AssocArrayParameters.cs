/*
 * Base for the array parameter wrappers. Besides the native pointer, it holds a managed link back
 * to the owning AssocArray, which is set through setOwner and read through Owner.
 */
using System;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocArrayParameters, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocArrayParameters")]
	public abstract class AssocArrayParameters : RXObject
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocArrayParameters* GetUnmanagedObject()
		{
			return (ZcDbAssocArrayParameters*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		internal void setOwner( AssocArray owner )
		{
            mOwner = owner; 
		}
		#region Internal and protected constructors

		protected internal AssocArrayParameters(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged wrapper properties

		/// <summary>
		/// Returns null until setOwner has been called. The value lives only in this wrapper and is
		/// not read from native code.
		/// </summary>
		public AssocArray Owner
		{ 
			get
			{
                return mOwner;
			}
		}

		#endregion
		
		private AssocArray mOwner;
	}
}
