using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbBlockPropertiesTable")]
	public class BlockPropertiesTable : DBObject
	{
		private BlockPropertiesTableRowCollection m_rows;
		private BlockPropertiesTableColumnCollection m_cols;
		unsafe internal ZcDbBlockPropertiesTable* GetUnmanagedObject()
		{
			if (null == this)
			{
				return (ZcDbBlockPropertiesTable*)0;
			}
			IntPtr UnmanagedObject = base.UnmanagedObject;
			return (ZcDbBlockPropertiesTable*)((void*)UnmanagedObject);
		}
		public BlockPropertiesTable(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			:base(unmanagedPointer, autoDelete)
		{
			// If creating a collection throws, the base object is disposed so the native object is
			// not leaked.
			bool initComplete = false;
			try
			{
				this.m_rows = new BlockPropertiesTableRowCollection(this);
				this.m_cols = new BlockPropertiesTableColumnCollection(this);
				initComplete = true;
			}
			finally
			{
				if (!initComplete)
				{
					base.Dispose(true);
				}
			}
		}
		public BlockPropertiesTable.AuditError[] Audit()
		{
			throw new NotImplementedException();
		}
		protected override void DeleteUnmanagedObject()
		{
			base.DeleteUnmanagedObject();
		}
		[Wrapper("ZcDbBPTAuditError")]
		public class AuditError: DisposableWrapper
		{
			unsafe internal ZcDbBPTAuditError* GetUnmanagedObject()
			{
				if (null == this)
				{
					return (ZcDbBPTAuditError*)0;
				}
				IntPtr UnmanagedObject = base.UnmanagedObject;
				return (ZcDbBPTAuditError*)((void*)UnmanagedObject);
			}
			internal AuditError(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
				:base(unmanagedPointer, autoDelete) 
			{ }
			protected override void DeleteUnmanagedObject()
			{
				throw new NotImplementedException();
			}
			/// <summary>
			/// Get the one based row indices of the grid cell (or cells) that caused an error.
			/// </summary>
			public int[] RowIndices
			{
				get
				{
					throw new NotImplementedException();
				}
			}
			/// <summary>
			/// Zero based column index of the grid cell that caused an error.
			/// </summary>
			public int ColumnIndex
			{
				get
				{
					throw new NotImplementedException();
				}
			}
			/// <summary>
			/// One based row index of the grid cell that caused an error.
			/// </summary>
			public int RowIndex
			{
				get
				{
					throw new NotImplementedException();
				}
			}
			/// <summary>
			/// The type of error encountered during an audit.
			/// </summary>
			public BlockPropertiesTable.AuditErrorType Type
			{
				get
				{
					throw new NotImplementedException();
				}
			}
		}
		public enum AuditErrorType
		{
			/// <summary>
			/// No error.
			/// </summary>
			Empty,
			/// <summary>
			/// No rows matching the visibility state.
			/// </summary>
			NoMatchingRow,
			/// <summary>
			/// Cell contains a value not consistent with the column value type.
			/// </summary>
			InvalidCell,
			/// <summary>
			/// Cell contains a value that is not in the column value set.
			/// </summary>
			NotInValueSet,
			/// <summary>
			/// Cell contains a attribute definition which is not constant.
			/// </summary>
			NonConstAttDef,
			/// <summary>
			/// Column contains no resultbuffer in the UnmatchedValue member.
			/// </summary>
			InvalidUnmatchedValue,
			/// <summary>
			/// Two or more rows define the same visibility state.
			/// </summary>
			DuplicateRows,
			/// <summary>
			/// Cell contains an expression having an external reference.
			/// </summary>
			ExprExternRef,
			/// <summary>
			/// Cell contains an expression that could not be evaluated.
			/// </summary>
			CellEvalError,
		}

		/// <summary>
		/// A flag indicating whether the use of the table is disabled in the drawing editor.
		/// </summary>
		public bool IsDisabledInDrawingEditor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// This flag indicates that the table contains runtime parameters only.
		/// </summary>
		public bool ContainsRuntimeParametersOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// This flag indicates that the Dynamic Block reference should match the rows in the Block Properties Table.
		/// </summary>
		public bool MustMatch
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// Returns the index of the default active row for the block representation table.
		/// </summary>
		public int DefaultActiveRowIndex
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		public BlockPropertiesTableColumnCollection Columns
		{
			get
			{
				return this.m_cols;
			}
		}
		public BlockPropertiesTableRowCollection Rows
		{
			get
			{
				return this.m_rows;
			}
		}
	}
}
