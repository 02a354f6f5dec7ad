using System.Collections.Generic;
using System.ComponentModel;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	/// <summary>
	/// What a type's descriptor does to the properties the framework finds on an instance.
	/// </summary>
	public interface ITypeDescriptor
	{
		PropertyDescriptorCollection ModifyPropertyCollection(PropertyDescriptorCollection properties, object instance);
	}

	public partial class TypeDescriptor
	{
		/// <summary>
		/// The properties found, with the added ones and those of the per-instance providers, less
		/// the removed ones (a property on both lists stays removed).
		/// </summary>
		public virtual PropertyDescriptorCollection ModifyPropertyCollection(PropertyDescriptorCollection properties, object instance)
		{
			List<PropertyDescriptor> result = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor prop in properties)
			{
				result.Add(prop);
			}
			result.AddRange(this.m_addedProps);
			if (this.HasPerInstancePropertyProviders)
			{
				foreach (IPropertyProvider pp in this.m_perInstancePropProviders)
				{
					if (null != pp)
					{
						foreach (PropertyDescriptor prop in pp.GetProperties(instance))
						{
							result.Add(prop);
						}
					}
				}
			}
			result.RemoveAll(prop => this.m_removedProps.Contains(prop));
			return new PropertyDescriptorCollection(result.ToArray());
		}
	}
}
