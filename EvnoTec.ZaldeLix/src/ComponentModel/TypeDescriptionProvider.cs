/*
 * Links type T to this library's descriptors: it delegates to the provider already registered for
 * T. On the first request it fetches or creates the shared TypeDescriptor for T in TypeManager,
 * then wraps each default descriptor in an InternalTypeDescriptor.
 */
using System;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	public class TypeDescriptionProvider<T>: TypeDescriptionProvider
	{
		TypeDescriptor m_td;

		public TypeDescriptionProvider()
			:base(System.ComponentModel.TypeDescriptor.GetProvider(typeof(T)))
		{
		}
		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			TypeDescriptor created;
			TypeDescriptor existing;
			TypeManager manager;
			// Only the first call consults TypeManager; later calls reuse m_td.
			if (null == this.m_td)
			{
				manager = EvnoTec.ZaldeLix.ComponentModel.TypeManager.Instance;
				existing = manager.GetTypeDescriptor(typeof(T));
				this.m_td = existing;
				if (null == existing)
				{
					created = new TypeDescriptor(typeof(T));
					this.m_td = created;
					manager.AddTypeDescriptor(typeof(T), created);
				}
			}
			return new InternalTypeDescriptor(base.GetTypeDescriptor(objectType, instance), this.m_td, objectType, instance);
		}
	}
}
