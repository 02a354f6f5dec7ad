/*
 * Event data holding a drawing id, change type and handle copied at construction.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices.Internal
{
	public class ObjectDiffEventArgs : EventArgs
	{
		private Handle m_Handle;

		private int m_drawingId;

		private int m_changeType;

		public unsafe ObjectDiffEventArgs(int drawingId, ulong* handle, int changeType)
		{
			// handle must point to a readable ulong; its value is copied, and under the unchecked
			// cast 0xFFFFFFFFFFFFFFFF becomes -1.
			m_Handle.m_Value = (long)(*handle);
			m_drawingId = drawingId;
			m_changeType = changeType;
		}

		public int ChangeType => m_changeType;

		public int DrawingId => m_drawingId;

		public Handle ObjHandle => m_Handle;
	}
}
