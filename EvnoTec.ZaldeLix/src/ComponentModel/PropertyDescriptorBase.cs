/*
 * Base for property descriptors tied to type arguments: the component and property types come from
 * TComponent and TPropertyValue. Every descriptor built on it is writable, cannot be reset and
 * never asks for its value to be serialized, while subclasses still supply value access.
 */
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	public abstract class PropertyDescriptorBase<TComponent, TPropertyValue>: PropertyDescriptor
	{
		public override string DisplayName
		{
			get
			{
				return base.DisplayName;
			}
		}
		public override Type PropertyType
		{
			get
			{
				return typeof(TPropertyValue);
			}
		}
		public override bool IsReadOnly
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
		public override Type ComponentType
		{
			get
			{
				return typeof(TComponent);
			}
		}
		/// <summary>
		/// The one-argument form passes an empty attribute array, so the descriptor starts with no
		/// attributes.
		/// </summary>
		public PropertyDescriptorBase(string name)
			:base(name, new Attribute[0])
		{
		}
		public PropertyDescriptorBase(string name, Attribute[] att)
			:base(name, att)
		{
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool CanResetValue(object component)
		{
			return false;
		}
		/// <summary>
		/// Left empty because CanResetValue always returns false.
		/// </summary>
		public override void ResetValue(object component)
		{
		}
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
	}
}
