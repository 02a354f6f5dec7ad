/*
 * Marks a class with a provider type that TypeDescriptor creates and adds to that class's
 * per-instance providers.
 */
using System;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	public class PropertyProviderAttribute: Attribute
	{
		private Type m_type;
		public PropertyProviderAttribute(Type type)
		{
			this.m_type = type;
		}
		public Type PropertyProviderType
		{
			get
			{
				return this.m_type;
			}
		}
	}
}
