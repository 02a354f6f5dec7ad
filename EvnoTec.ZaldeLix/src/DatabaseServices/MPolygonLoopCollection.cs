/*
 * Declares a CollectionBase-derived list of MPolygonLoop with typed counterparts of the usual list
 * operations. The constructor and every member shown throw NotSupportedException, so no instance
 * can be created. OnValidate, which CollectionBase calls before a change, throws as well.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public class MPolygonLoopCollection : CollectionBase
	{
		protected override void OnValidate(object value)
		{
			throw new NotSupportedException();
		}

		public MPolygonLoopCollection()
		{
			throw new NotSupportedException();
		}

		public int Add(MPolygonLoop value)
		{
			throw new NotSupportedException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(MPolygonLoop value)
		{
			throw new NotSupportedException();
		}

		public void CopyTo(MPolygonLoop[] Arr, int index)
		{
			throw new NotSupportedException();
		}

		public int IndexOf(MPolygonLoop value)
		{
			throw new NotSupportedException();
		}

		public void Insert(int index, MPolygonLoop value)
		{
			throw new NotSupportedException();
		}

		public void Remove(MPolygonLoop value)
		{
			throw new NotSupportedException();
		}

		public MPolygonLoop this[int index]
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
	}
}
