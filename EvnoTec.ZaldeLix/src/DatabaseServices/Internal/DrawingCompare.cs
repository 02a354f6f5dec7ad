using System;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices.Internal
{
	public class DrawingCompare
	{
		/// <summary>
		/// Diff notifications are raised through this public field and through ObjectDiffEvent.
		/// </summary>
		public ObjectDiffEventHandler m_ObjectDiffEvent;

		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public event ObjectDiffEventHandler ObjectDiffEvent;

		public CompareReturnStatus CompareDwgFiles(string file1name, string file2name)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Notifies handlers assigned to m_ObjectDiffEvent and subscribers of ObjectDiffEvent, if any.
		/// </summary>
		public unsafe void OnDiffDetected(int drawingId, ulong* handle, int changeType)
		{
			ObjectDiffEventArgs e = new ObjectDiffEventArgs(drawingId, handle, changeType);
			m_ObjectDiffEvent?.Invoke(this, e);
			ObjectDiffEvent?.Invoke(this, e);
		}
	}
}
