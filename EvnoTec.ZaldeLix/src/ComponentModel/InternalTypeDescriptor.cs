/*
 * Wraps a default type descriptor so that property queries can be reshaped per object: each
 * GetProperties overload takes the base descriptor's result and passes it, with the described
 * instance, through the ITypeDescriptor's ModifyPropertyCollection.
 */
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	class InternalTypeDescriptor : CustomTypeDescriptor
	{
		private ITypeDescriptor m_zcTypeDescriptor;
		private Type m_objectType;
		private object m_objectInstance;
		public InternalTypeDescriptor(ICustomTypeDescriptor defaultCtd, ITypeDescriptor zcTypeDescriptor, Type objectType, object objectInstance)
			: base(defaultCtd)
		{
			this.m_zcTypeDescriptor = zcTypeDescriptor;
			this.m_objectType = objectType;
			this.m_objectInstance = objectInstance;
		}
		/// <summary>
		/// The base descriptor applies the attribute filter first, so ModifyPropertyCollection only
		/// sees properties that already passed it.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return this.m_zcTypeDescriptor.ModifyPropertyCollection(base.GetProperties(attributes), this.m_objectInstance);
		}
		public override PropertyDescriptorCollection GetProperties()
		{
			return this.m_zcTypeDescriptor.ModifyPropertyCollection(base.GetProperties(), this.m_objectInstance);
		}
	}
}
