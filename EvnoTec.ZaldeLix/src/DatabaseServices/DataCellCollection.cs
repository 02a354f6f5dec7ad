/*
 * Exposes a native data cell array as a non-generic IList of DataCell. Each explicit IList member
 * casts its object argument to DataCell and forwards to the typed Add, IndexOf, Insert, Remove or
 * indexer, so an argument of another type throws InvalidCastException. Contains returns true
 * exactly when IndexOf does not return -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using static EvnoTec.ZaldeLix.Geometry.ObjectAccess;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbDataCellArray")]
	public sealed partial class DataCellCollection : DisposableWrapper, IList
	{
		//InternalUse Only
		internal unsafe ip* GetUnmanagedObject() { return null == this ? null : (ip*)this.UnmanagedObject; }
		public bool Contains(DataCell value){ return -1 != this.IndexOf(value); }
		public void CopyTo(DataCell[] arr, int index) { ICollectionCopyTo(arr, index); }
		/// <summary>
		/// Reads each element through the indexer and writes Count items starting at index. If the
		/// array is too short, SetValue throws partway through and leaves the earlier slots already
		/// written.
		/// </summary>
		void System.Collections.ICollection.CopyTo(System.Array arr, int index) 
		{ 
			int i, num; 
			num = this.Count;
			for (i = 0; i<num; ++i, ++index)
			{
				arr.SetValue(this[i], index); 
			}
		}
		int System.Collections.IList.Add(object value) { return Add((DataCell)value); }
		bool System.Collections.IList.Contains(object value) { return Contains((DataCell)value); }
		int System.Collections.IList.IndexOf(object value) { return IndexOf((DataCell)value); }
		void System.Collections.IList.Insert(int index, object value) { Insert(index, (DataCell)value); }
		void System.Collections.IList.Remove(object value) { Remove((DataCell)value); }
		/// <summary>
		/// The list reports itself as growable, writable and unsynchronized, with a null SyncRoot.
		/// </summary>
		bool System.Collections.IList.IsFixedSize { get { return false; } }
		bool System.Collections.IList.IsReadOnly { get { return false; } }
		System.Object System.Collections.IList.this[int index] { get { return this[index]; } set {  this[index] = (DataCell)value; } }
        bool System.Collections.ICollection.IsSynchronized { get { return false; } }
		Object System.Collections.ICollection.SyncRoot { get { return null; } }
		protected DataCellCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

	}
}
