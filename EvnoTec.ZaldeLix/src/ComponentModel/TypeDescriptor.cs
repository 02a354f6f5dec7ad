/*
 * Keeps per-type edits to a component's property list: properties to add, properties to remove and
 * per-instance property providers. The provider list is built lazily from the type's
 * PropertyProviderAttribute entries, inherited ones included. Every provider method triggers that
 * load first, so providers from attributes come before any added by code. Neither list nor the
 * provider list takes duplicates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	public partial class TypeDescriptor : ITypeDescriptor
	{
		private List<IPropertyProvider> m_perInstancePropProviders;
		private Type m_componentType;
		private List<PropertyDescriptor> m_addedProps;
		private List<PropertyDescriptor> m_removedProps;

		public TypeDescriptor(Type type)
		{
			this.m_componentType = type;
			this.m_addedProps = new List<PropertyDescriptor>();
			this.m_removedProps = new List<PropertyDescriptor>();
		}
		public virtual void AddPerInstancePropertyProvider(IPropertyProvider pp)
		{
			this.InitPerInstancePropertyProviders();
			if (!this.m_perInstancePropProviders.Contains(pp))
			{
				this.m_perInstancePropProviders.Add(pp);
			}
		}
		/// <summary>
		/// Adding also cancels an earlier removal, so afterwards the property is in the added list
		/// and not in the removed one.
		/// </summary>
		public virtual void AddProperty(PropertyDescriptor prop)
		{
			if (this.m_removedProps.Contains(prop))
			{
				this.m_removedProps.Remove(prop);
			}
			if (!this.m_addedProps.Contains(prop))
			{
				this.m_addedProps.Add(prop);
			}
		}
		public virtual ReadOnlyCollection<IPropertyProvider> GetPerInstancePropertyProviders()
		{
			// Initializes the providers from the attributes first if that has not happened yet.
			this.InitPerInstancePropertyProviders();
			return new ReadOnlyCollection<IPropertyProvider>(this.m_perInstancePropProviders);
		}
	
		public virtual void RemovePerInstancePropertyProvider(IPropertyProvider pp)
		{
			this.InitPerInstancePropertyProviders();
			if (this.m_perInstancePropProviders.Contains(pp))
			{
				this.m_perInstancePropProviders.Remove(pp);
			}
		}
		/// <summary>
		/// Removal leaves the added list untouched, so a property that was added and then removed
		/// sits in both lists.
		/// </summary>
		public virtual void RemoveProperty(PropertyDescriptor prop)
		{
			if (!this.m_removedProps.Contains(prop))
			{
				this.m_removedProps.Add(prop);
			}
		}
		private void InitPerInstancePropertyProviders()
		{
			Object[] attributes;
			if (null == this.m_perInstancePropProviders)
			{
				this.m_perInstancePropProviders = new List<IPropertyProvider>();
				// The true argument also picks up attributes declared on base classes.
				attributes = this.m_componentType.GetCustomAttributes(typeof(PropertyProviderAttribute), true) as PropertyProviderAttribute[];
				if (0 < attributes.Length)
				{
					int i = 0;

					do
					{
						IPropertyProvider pp;
						Type propProviderClass = ((PropertyProviderAttribute)attributes[i]).PropertyProviderType;
						// Each provider type is created through the component model with no
						// service provider and no arguments, so it needs a constructor that takes
						// none.
						pp = System.ComponentModel.TypeDescriptor.CreateInstance(null, propProviderClass, null, null) as IPropertyProvider;
						this.m_perInstancePropProviders.Add(pp);
						i++;
					} while (i < attributes.Length);
				}
			}
		}

		public virtual bool HasPerInstancePropertyProviders
		{
			[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				this.InitPerInstancePropertyProviders();
				List<IPropertyProvider> list = this.m_perInstancePropProviders;
				if (null != list && list.Count > 0)
				{
					return true;
				}
				return false;
			}
		}
	}
}
