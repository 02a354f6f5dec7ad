/*
 * Exposes the row and level settings shared by the array parameter kinds derived from it, as
 * read-only values fetched from native code. Each getter declares its own Cdecl import as a local
 * function and calls it with the pointer from GetUnmanagedObject. Every read therefore goes to the
 * native object, and nothing is cached on the managed side. The constructor only forwards the
 * native pointer and auto-delete flag to AssocArrayParameters.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProviderAttribute ("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AssocArrayCommonParameters, acdbmgd]], acdbmgd")] 
	[Wrapper("AcDbAssocArrayCommonParameters")]
	public abstract class AssocArrayCommonParameters : AssocArrayParameters 
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Hides the base accessor of the same name. Code typed as this class gets the pointer as
		/// the common-parameters native type, while both accessors read the same UnmanagedObject
		/// handle.
		/// </summary>
		internal unsafe ZcDbAssocArrayCommonParameters* GetUnmanagedObject()
		{
			return (ZcDbAssocArrayCommonParameters*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocArrayCommonParameters(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged wrapper properties

		/// <summary>
		/// No validation or unit conversion happens here; the double is returned as the native call
		/// gives it.
		/// </summary>
		public double LevelSpacing
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?levelSpacing@AssocArrayCommonParameters@@QBANXZ")]
				unsafe extern static double levelSpacing (ZcDbAssocArrayCommonParameters* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return levelSpacing (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		/// <summary>
		/// The import already declares an int return, so the cast in the getter is a no-op and the
		/// count arrives as a signed 32-bit value.
		/// </summary>
		public int LevelCount
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?levelCount@AssocArrayCommonParameters@@QBAIXZ")]
				unsafe extern static int levelCount (ZcDbAssocArrayCommonParameters* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return (int)levelCount (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		public double RowElevation
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?rowElevation@AssocArrayCommonParameters@@QBANXZ")]
				unsafe extern static double rowElevation (ZcDbAssocArrayCommonParameters* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return rowElevation (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		public double RowSpacing
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?rowSpacing@AssocArrayCommonParameters@@QBANXZ")]
				unsafe extern static double rowSpacing (ZcDbAssocArrayCommonParameters* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return rowSpacing (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		public int RowCount
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?rowCount@AssocArrayCommonParameters@@QBAIXZ")]
				unsafe extern static int rowCount (ZcDbAssocArrayCommonParameters* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return (int)rowCount (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		#endregion

	}
}
