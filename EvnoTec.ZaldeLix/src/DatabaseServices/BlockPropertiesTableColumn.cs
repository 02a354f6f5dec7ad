using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// A column handle that stores only its table; which column it is comes from its position in
	/// the table's Columns collection.
	/// </summary>
	public class BlockPropertiesTableColumn
	{
		private ParameterInterface m_parameterInterface;
		private BlockPropertiesTable m_table;
		/// <summary>
		/// Created by BlockPropertiesTableColumnCollection, one for each position in the table.
		/// </summary>
		internal BlockPropertiesTableColumn(BlockPropertiesTable table)
		{
			this.m_table = table;
		}
		public BlockPropertiesTable Table
		{
			get
			{
				return this.m_table;
			}
			internal set
			{
				this.m_table = value;
			}
		}
		/// <summary>
		/// Returns the reference to the IParameter object, if the column represents a parameter;
		/// otherwise returns null.
		/// </summary>
		public IParameter Parameter
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// The id of a custom properties object or parameter;
		/// otherwise this method returns ObjectId.Null.
		/// </summary>
		public ObjectId CustomProperties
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
		/// <summary>
		/// String specifying the display format if the column represents an attribute, visibility state, or header label;
		/// method returns empty string otherwise.
		/// </summary>
		public string Format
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
		/// <summary>
		/// Specifies whether or not the column is removable by the UI.
		/// {Set - Available to user}
		/// {Get - Available to user}
		/// </summary>
		public bool Removable
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// A flag indicating whether a column is editable.
		/// {Set - Available to user}
		/// {Get - Available to user}
		/// </summary>
		public bool Editable
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				throw new NotImplementedException();
			}
		}
		/// <summary>
		/// A flag indicating whether or not the column values are constants or variable.
		/// {Set - Available to user}
		/// {Get - Available to user}
		/// </summary>
		public bool Constant
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				throw new NotImplementedException();
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				throw new NotImplementedException();
			}
		}
		public ResultBuffer UnmatchedValue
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
		/// <summary>
		/// Returns the default value stored internally in a result buffer.
		/// </summary>
		public ResultBuffer DefaultValue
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
		internal int Index
		{
			get
			{
				throw new NotImplementedException();
			}
		}
	}
}
