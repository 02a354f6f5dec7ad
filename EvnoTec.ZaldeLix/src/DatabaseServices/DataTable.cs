/*
 * Wraps a native data table as a DBObject. It adds only a typed pointer accessor and a constructor
 * that forwards to the base.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDataTable")]
	public class DataTable : DBObject
	{
		//InternalUse Only
		internal unsafe ZcDbDataTable* GetUnmanagedObject() { return null == this ? null : (ZcDbDataTable*)this.UnmanagedObject; }

		protected internal DataTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{

		}
	}
}
