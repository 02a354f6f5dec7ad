using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The file, the item (sheet) and the loading of an underlay definition (UnderlayDefinition.cs),
	// over the native definition.
	public abstract partial class UnderlayDefinition
	{
		public unsafe string SourceFileName
		{
			get => new string(Module1.UnderlayDefinitionGetSourceFileName(GetUnmanagedObject()));
			set
			{
				fixed (char* name = value)
				{
					Interop.Check((int)Module1.UnderlayDefinitionSetSourceFileName(GetUnmanagedObject(), name));
				}
			}
		}

		public unsafe string ItemName
		{
			get => new string(Module1.UnderlayDefinitionGetItemName(GetUnmanagedObject()));
			set
			{
				fixed (char* name = value)
				{
					Interop.Check((int)Module1.UnderlayDefinitionSetItemName(GetUnmanagedObject(), name));
				}
			}
		}

		/// <summary>
		/// Loads the underlay file, with the password for a protected one (null for none).
		/// </summary>
		public unsafe void Load(string password)
		{
			fixed (char* pPassword = password)
			{
				Interop.Check((int)Module1.UnderlayDefinitionLoad(GetUnmanagedObject(), pPassword));
			}
		}

		public unsafe void Unload()
		{
			Module1.UnderlayDefinitionUnload(GetUnmanagedObject());
		}
	}
}
