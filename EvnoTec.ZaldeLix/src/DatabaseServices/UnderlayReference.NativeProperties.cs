using System;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The native properties of an underlay reference (UnderlayReference.cs) that its size, path
	// and sheet name are read and written through.
	public abstract partial class UnderlayReference
	{
		public unsafe Scale3d ScaleFactors
		{
			get
			{
				Scale3d scale = default;
				Module1.UnderlayReferenceGetScaleFactors(GetUnmanagedObject(), (ZcGeScale3d*)&scale);
				return scale;
			}
			set => Interop.Check((int)Module1.UnderlayReferenceSetScaleFactors(GetUnmanagedObject(), (ZcGeScale3d*)&value));
		}

		public unsafe ObjectId DefinitionId
		{
			get
			{
				ZcDbObjectId id = new ZcDbObjectId();
				Module1.UnderlayReferenceGetDefinitionId(GetUnmanagedObject(), &id);
				return new ObjectId(&id);
			}
			set
			{
				ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
				Interop.Check((int)Module1.UnderlayReferenceSetDefinitionId(GetUnmanagedObject(), &id));
			}
		}

		/// <summary>
		/// The drawn height (and width) of the underlay: its item's size times the scale.
		/// </summary>
		private unsafe double NativeHeight() => Module1.UnderlayReferenceHeight(GetUnmanagedObject());

		private unsafe double NativeWidth() => Module1.UnderlayReferenceWidth(GetUnmanagedObject());
	}
}
