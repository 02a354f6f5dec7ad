/*
 * Wraps the native layer table and keeps two managed flags, skip hidden and skip reconciled, set
 * to true and false at construction. IncludingHidden and SkippingReconciled each return a copy
 * with one flag changed, leaving the source unchanged, so they chain:
 * IncludingHidden.SkippingReconciled yields hidden not skipped and reconciled skipped.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbLayerTable")]
	public sealed class LayerTable : SymbolTable
	{
		private bool m_skipHidden;

		private bool m_skipReconciled;

		internal unsafe ZcDbLayerTable* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbLayerTable*)(void*)unmanagedObject;
		}

		internal LayerTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
			// flag turns true only after both fields are set; if anything before it throws, the
			// finally block disposes the wrapper before the exception leaves the constructor.
			bool flag = false;
			try
			{
				m_skipHidden = true;
				m_skipReconciled = false;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					Dispose(disposing: true);
				}
			}
		}

		private protected sealed override SymbolTable Copy()
		{
			// The cast assumes the base copy is a LayerTable; both flags are then carried over so
			// the copy starts with its source's settings.
			LayerTable obj = (LayerTable)base.Copy();
			obj.m_skipHidden = m_skipHidden;
			obj.m_skipReconciled = m_skipReconciled;
			return obj;
		}

		public unsafe void GenerateUsageData()
		{
			ZcDbLayerTable* unmanagedObject = GetUnmanagedObject();
			NativeMethods.GenerateUsageData(unmanagedObject);
		}

		public LayerTable IncludingHidden
		{
			get
			{
				LayerTable obj = (LayerTable)Copy();
				obj.m_skipHidden = false;
				return obj;
			}
		}

		public LayerTable SkippingReconciled
		{
			get
			{
				// This sets the reconcile flag to true, so reconciled layers are skipped.
				LayerTable obj = (LayerTable)Copy();
				obj.m_skipReconciled = true;
				return obj;
			}
		}

		public unsafe bool HasUnreconciledLayers
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ZcDbLayerTable* unmanagedObject = GetUnmanagedObject();
				return NativeMethods.HasUnreconciledLayers(unmanagedObject);
			}
		}
	}
}
