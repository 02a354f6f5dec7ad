using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbAttributeDefinition")]
	public class AttributeDefinition : DBText
	{
		/// <summary>
		/// Wraps an existing native attribute definition; autoDelete decides who frees it.
		/// </summary>
		internal AttributeDefinition(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbAttributeDefinition* GetUnmanagedObject()
		{
			return (ZcDbAttributeDefinition*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		/// <summary>
		///	  Gets and sets a flag indicating whether the attribute is constant.
		/// </summary>
		[Category("Misc")]
		public unsafe bool Constant
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.Getconstant(GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Interop.Check turns a failing native status into an exception, so a rejected
				// value does not pass silently.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.Setconstant(GetUnmanagedObject(), value));
			}
		}

		/// <summary>
		///	  Gets and sets the maximum length of the attribute value.
		/// </summary>
		[Category("Misc")]
		public unsafe int FieldLength
		{
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.GetfieldLength(GetUnmanagedObject());
			}
			set
			{
				// The value is narrowed to ushort, so values outside 0 to 65535 wrap, e.g. 65536
				// becomes 0 and -1 becomes 65535. A failing native status throws through
				// Interop.Check.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.SetfieldLength(GetUnmanagedObject(), (ushort)value));
			}
		}

		/// <summary>
		///	  Gets and sets a flag indicating whether the attribute is invisible in the drawing.
		/// </summary>
		[Category("Misc")]
		public unsafe bool Invisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.Getinvisible(GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// A failing native status throws through Interop.Check.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.Setinvisible(GetUnmanagedObject(), value));
			}
		}

		/// <summary>
		///	  Reads a flag indicating whether this is a multiline text attribute definition.
		/// </summary>
		public unsafe bool IsMTextAttributeDefinition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Read only; this wrapper offers no setter.
				return UnsafeNativeMethods.ZcDbAttributeDefinition.GetisMTextAttributeDefinition(GetUnmanagedObject());
			}
		}

		/// <summary>
		///	  Gets and sets a flag indicating whether the position of the
		///	  attribute is locked within the block.
		/// </summary>
		[Category("Geometry")]
		public unsafe bool LockPositionInBlock
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.GetlockPositionInBlock(GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// A failing native status throws through Interop.Check.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.SetlockPositionInBlock(GetUnmanagedObject(), value));
			}
		}

		/// <summary>
		///	  Gets and sets a flag indicating whether the value for the
		///	  attribute is preset to its default when inserting a block reference
		///	  with attributes.
		/// </summary>
		[Category("Misc")]
		public unsafe bool Preset
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.Getpreset(GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// A failing native status throws through Interop.Check.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.Setpreset(GetUnmanagedObject(), value));
			}
		}

		/// <summary>
		///	  Reads the prompt of the attribute definition.
		/// </summary>
		[Category("Text")]
		public unsafe string Prompt
		{
			get
			{
				// Copies the native characters into a new managed string on every read.
				return new string(UnsafeNativeMethods.ZcDbAttributeDefinition.Getprompt(GetUnmanagedObject()));
			}
		}

		/// <summary>
		///	  Reads the tag of the attribute definition.
		/// </summary>
		[Category("Text")]
		public unsafe string Tag
		{
			get
			{
				// Copies the native characters into a new managed string; there is no setter here.
				return new string(UnsafeNativeMethods.ZcDbAttributeDefinition.Gettag(GetUnmanagedObject()));
			}
		}

		/// <summary>
		///	  Gets and sets a flag indicating whether the default attribute value
		///	  can be verified when inserting a block with unpreset attributes.
		/// </summary>
		[Category("Misc")]
		public unsafe bool Verifiable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return UnsafeNativeMethods.ZcDbAttributeDefinition.Getverifiable(GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// A failing native status throws through Interop.Check.
				Interop.Check((int)UnsafeNativeMethods.ZcDbAttributeDefinition.Setverifiable(GetUnmanagedObject(), value));
			}
		}
	}
}
