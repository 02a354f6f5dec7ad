/*
 * Wraps a native DWG filer. It only forwards the pointer and ownership flag to DwgFiler.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;
using static EvnoTec.ZaldeLix.DatabaseServices.ImpDbEntity;
using static EvnoTec.ZaldeLix.DatabaseServices.ImpDbObject;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbImpDwgFiler")]
	partial class ImpDwgFiler : DwgFiler
	{
		public ImpDwgFiler(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
	}
}
