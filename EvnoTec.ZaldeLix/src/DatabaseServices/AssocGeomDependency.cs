/*
 * Wraps a native geometry dependency. It exposes a mirror notification, a read-write caching flag,
 * the transient subentity count, the subentity type and the persistent subentity id. Every member
 * declares a local Cdecl import and calls it on the pointer from GetUnmanagedObject, so values are
 * read and written on the native object each time.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocGeomDependency")]
	public class AssocGeomDependency : AssocDependency
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocGeomDependency* GetUnmanagedObject()
		{
			return (ZcDbAssocGeomDependency*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocGeomDependency(
            IntPtr unmanagedObjPtr,
            bool autoDelete
        )
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged wrapper methods

		/// <summary>
		/// The native call returns a status code, which goes to Interop.Check; the method itself
		/// returns nothing.
		/// </summary>
		public void DependentOnObjectMirrored()
		{
			#region Unmanaged code

			[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?DependentOnObjectMirrored@AssocGeomDependency@@QAAJXZ")]
			unsafe extern static int dependentOnObjectMirrored (ZcDbAssocGeomDependency* pThis);
			#endregion

			#region Call unmanaged code
			unsafe
			{
				Interop.Check(dependentOnObjectMirrored (GetUnmanagedObject ()));
			}
			#endregion
		}

		#endregion

		#region Unmanaged wrapper properties

		public bool IsCachingSubentityGeometry
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?IsCachingSubentityGeometry@AssocGeomDependency@@QAA_NXZ")]
				[return: MarshalAs(UnmanagedType.U1)]
				unsafe extern static bool isCachingSubentityGeometry (ZcDbAssocGeomDependency* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return isCachingSubentityGeometry (GetUnmanagedObject ());
				}
				#endregion
			}
			// The value is marshaled as a one-byte boolean, and the getter reads it back through a
			// separate native entry point.
			set
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?setIsCachingSubentityGeometry@AssocGeomDependency@@QAAX_N@Z")]
				unsafe extern static void setIsCachingSubentityGeometry (ZcDbAssocGeomDependency* pThis, [MarshalAs(UnmanagedType.U1)] bool value);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					setIsCachingSubentityGeometry (GetUnmanagedObject (), value);
				}
				#endregion
			}
		}

		/// <summary>
		/// The import already returns int, so the cast changes nothing.
		/// </summary>
		public int TransientSubentCount
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?transientSubentCount@AssocGeomDependency@@QAAIXZ")]
				unsafe extern static int transientSubentCount (ZcDbAssocGeomDependency* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return (int)transientSubentCount (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		/// <summary>
		/// Returned as an unsigned raw number; this property gives no mapping to named types.
		/// </summary>
		public uint SubentityType
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?subentityType@AssocGeomDependency@@QAAIXZ")]
				unsafe extern static uint subentityType (ZcDbAssocGeomDependency* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return (uint)subentityType (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		/// <summary>
		/// The native result is a pointer, which is wrapped in an IntPtr and passed to
		/// RXObject.Create with false as its second argument.
		/// </summary>
		public AssocPersSubentityId PersistentSubentId
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?persistentSubentId@AssocGeomDependency@@QAAAAVZcDbAssocPersSubentityId@@XZ")]
				unsafe extern static ZcDbAssocPersSubentityId* persistentSubentId (ZcDbAssocGeomDependency* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
                    var result = new IntPtr(persistentSubentId(GetUnmanagedObject()));
                    // This is an explicit cast, so a wrapper of any other type throws
                    // InvalidCastException, while null passes through as null.
                    return (AssocPersSubentityId)RXObject.Create(result, false);
				}
				#endregion
			}
		}

		#endregion

	}
}
