/*
 * Abstract entity wrapper for a placed underlay. Width and Height are read from native code and
 * set by rescaling one axis of ScaleFactors. Path and NameOfSheet read or write the source file
 * name and the item name on the definition that DefinitionId points to. Each call opens that
 * definition and closes it again, and an empty string is returned when no definition is attached
 * or the object is not an UnderlayDefinition. Layers are reached through a UnderlayLayerCollection
 * built on each access.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUnderlayReference")]
	[TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<UnderlayReference>))]
	public abstract partial class UnderlayReference : Entity
	{
		[UnitType(UnitType.Distance)]
		public double Height
		{
			get => NativeHeight();
			[Category("Geometry")]
			set
			{
				Scale3d scaleFactors = ScaleFactors;
				// The Y factor is scaled by the ratio of the new height to the current height, so
				// a factor of 2, a height of 10 and a new value of 15 give 2 * 15 / 10 = 3. With a
				// current height of 0, the double division yields infinity or NaN.
				ScaleFactors = new Scale3d(scaleFactors.m_x, scaleFactors.m_y * value / Height, scaleFactors.m_z);
			}
		}

		[UnitType(UnitType.Distance)]
		public double Width
		{
			get => NativeWidth();
			[Category("Geometry")]
			set
			{
				Scale3d scaleFactors = ScaleFactors;
				// The same ratio rule applies on X: a factor of 1, a width of 8 and a new width of
				// 4 give 1 * 4 / 8 = 0.5, and Y and Z are kept.
				ScaleFactors = new Scale3d(scaleFactors.m_x * value / Width, scaleFactors.m_y, scaleFactors.m_z);
			}
		}

		public string Path
		{
			get
			{
				ObjectId definitionId = DefinitionId;
				// A zero id means no definition is attached, so the empty string is returned
				// without opening anything.
				if ((byte)((definitionId.m_id == 0L) ? 1u : 0u) != 0)
				{
					return string.Empty;
				}
				ObjectId definitionId2 = DefinitionId;
				// Opened read-only, and the as cast gives null for an object of another type,
				// which also yields an empty string.
				UnderlayDefinition underlayDefinition = definitionId2.GetObject(OpenMode.ForRead, false, false) as UnderlayDefinition;
				if (underlayDefinition == null)
				{
					return string.Empty;
				}
				string sourceFileName = underlayDefinition.SourceFileName;
				// The name is copied out before Close, so the returned string stays usable after
				// the definition is closed.
				underlayDefinition.Close();
				return sourceFileName;
			}
			[Category("Misc")]
			set
			{
				ObjectId definitionId = DefinitionId;
				// With no definition attached, or one of another type, the assignment has no
				// effect.
				if ((byte)((definitionId.m_id == 0L) ? 1u : 0u) == 0)
				{
					ObjectId definitionId2 = DefinitionId;
					UnderlayDefinition underlayDefinition = definitionId2.GetObject(OpenMode.ForWrite, false, false) as UnderlayDefinition;
					if ((object)underlayDefinition != null)
					{
						underlayDefinition.SourceFileName = value;
						underlayDefinition.Close();
					}
				}
			}
		}

		public string NameOfSheet
		{
			get
			{
				ObjectId definitionId = DefinitionId;
				if ((byte)((definitionId.m_id == 0L) ? 1u : 0u) != 0)
				{
					return string.Empty;
				}
				ObjectId definitionId2 = DefinitionId;
				UnderlayDefinition underlayDefinition = definitionId2.GetObject(OpenMode.ForRead, false, false) as UnderlayDefinition;
				if (underlayDefinition == null)
				{
					return string.Empty;
				}
				string itemName = underlayDefinition.ItemName;
				underlayDefinition.Close();
				return itemName;
			}
			[Category("Misc")]
			set
			{
				ObjectId definitionId = DefinitionId;
				if ((byte)((definitionId.m_id == 0L) ? 1u : 0u) == 0)
				{
					ObjectId definitionId2 = DefinitionId;
					// Opened for write because ItemName is assigned.
					UnderlayDefinition underlayDefinition = definitionId2.GetObject(OpenMode.ForWrite, false, false) as UnderlayDefinition;
					if (underlayDefinition != null)
					{
						underlayDefinition.ItemName = value;
						// Unload and then Load(null) run after the new item name is set and before
						// Close, whereas the Path setter does not reload.
						underlayDefinition.Unload();
						underlayDefinition.Load(null);
						underlayDefinition.Close();
					}
				}
			}
		}

		public UnderlayLayerCollection UnderlayLayerCollection
		{
			get
			{
				// Each access builds a new collection bound to this reference.
				return new UnderlayLayerCollection(this);
			}
		}

		internal unsafe ZcDbUnderlayReference* GetUnmanagedObject()
		{
			ZcDbUnderlayReference* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbUnderlayReference*)(void*)base.UnmanagedObject) : ((ZcDbUnderlayReference*)0L);
			return result;
		}

		protected internal UnderlayReference(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
