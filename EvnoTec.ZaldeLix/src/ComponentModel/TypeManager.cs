/*
 * Holds one process-wide map from types to their TypeDescriptor, reached through the lazily
 * created Instance. The map is static, so every TypeManager shares it, and TypeDescriptionProvider
 * fills it when the component model first asks for a type's descriptor.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.ComponentModel
{
	public class TypeManager
	{
		private static Dictionary<Type, TypeDescriptor> m_typeDescriptor;		
		private static TypeManager m_this;
		static TypeManager()
		{
			m_typeDescriptor = new Dictionary<Type, TypeDescriptor>();
			m_this = null;
		}
		protected TypeManager()
		{

		}

		public ITypeDescriptor this[Type type]
		{
			get
			{
				TypeDescriptor found;
				TypeDescriptor stored = null;
				if (m_typeDescriptor.TryGetValue(type, out stored))
				{
					found = stored;
				}
				else
				{
					found = null;
				}
				if (null == found)
				{
					// On a miss, asking the component model for the type's properties lets a
					// registered TypeDescriptionProvider create and store the descriptor, so the
					// second lookup finds it; without such a provider the result stays null.
					System.ComponentModel.TypeDescriptor.GetProperties(type);
					return GetTypeDescriptor(type);
				}
				return found;
			}
		}
		public static TypeManager Instance
		{
			get
			{
				if (null == m_this)
				{
					m_this = new TypeManager();
				}
				return m_this;
			}
		}

		internal void AddTypeDescriptor(Type type, TypeDescriptor td)
		{
			TypeManager.m_typeDescriptor[type] = td;
		}
		internal TypeDescriptor GetTypeDescriptor(Type type)
		{
			TypeDescriptor result;
			TypeDescriptor stored = null;
			if (!TypeManager.m_typeDescriptor.TryGetValue(type, out stored))
			{
				result = null;
			}
			else
			{
				result = stored;
			}
			return result;
		}
	}
}
