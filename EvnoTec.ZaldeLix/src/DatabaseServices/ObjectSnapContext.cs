/*
 * Wraps a native snap-context parameter block and exposes the picked entity as an Entity built by
 * RXObject.Create from the native pointer.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class ObjectSnapContext
	{
		unsafe private ObjectSnapContext_Params* m_pImp;
		unsafe internal ObjectSnapContext(ObjectSnapContext_Params* p)
		{
			this.m_pImp = p;
		}
		unsafe public Entity PickedObject
		{
			get
			{
				ZcDbEntity* obj = (ZcDbEntity*)this.PickedObject_Get(ref *this.m_pImp);
				return (Entity)RXObject.Create(new IntPtr((void*)obj), false);
			}
		}
	}
}
