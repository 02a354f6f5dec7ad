using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // The traits members of ImpSubEntityTraits and ImpDrawableTraits (EvtaRen.cs), each forwarded to
    // the native traits object; a plot style descriptor is not kept (empty, and setting it is ignored).
    unsafe partial class ImpSubEntityTraits
    {
        public sealed override void SetSelectionMarker(IntPtr markerId) => GetUnmanagedObject()->setSelectionMarker(markerId);
        /// <summary>
        /// short and ushort share 16 bits. In the default unchecked context, -1 is sent as 65535,
        /// and a native 65535 reads back as -1.
        /// </summary>
        public sealed override short Color { get => (short)GetUnmanagedObject()->color(); set => GetUnmanagedObject()->setColor((ushort)value); }
        /// <summary>
        /// The flag bits pass unchanged; a native value with bit 31 set reads back as a negative
        /// int.
        /// </summary>
        public sealed override int DrawFlags { get => (int)GetUnmanagedObject()->drawFlags(); set => GetUnmanagedObject()->setDrawFlags((uint)value); }
        /// <summary>
        /// Each read wraps the native fill anew without taking it over; setting null sends a null
        /// pointer.
        /// </summary>
        public sealed override Fill Fill { get => (Fill)RXObject.Create((IntPtr)GetUnmanagedObject()->fill(), false); set => GetUnmanagedObject()->setFill(value == null ? null : value.GetUnmanagedObject()); }
        public sealed override FillType FillType { get => (FillType)GetUnmanagedObject()->fillType(); set => GetUnmanagedObject()->setFillType((int)value); }
        /// <summary>
        /// Object ids cross as the OldIdPtr pointer and are rebuilt from the native pointer on each
        /// read.
        /// </summary>
        public sealed override ObjectId Layer { get => new ObjectId((IntPtr)GetUnmanagedObject()->layerId()); set => GetUnmanagedObject()->setLayer(value.OldIdPtr); }
        public sealed override ObjectId LineType { get => new ObjectId((IntPtr)GetUnmanagedObject()->lineTypeId()); set => GetUnmanagedObject()->setLineType(value.OldIdPtr); }
        public sealed override double LineTypeScale { get => GetUnmanagedObject()->lineTypeScale(); set => GetUnmanagedObject()->setLineTypeScale(value); }
        public sealed override LineWeight LineWeight { get => (LineWeight)GetUnmanagedObject()->lineWeight(); set => GetUnmanagedObject()->setLineWeight((int)value); }
        /// <summary>
        /// Each read makes a new Mapper with autoDelete false; setting null sends a null pointer.
        /// </summary>
        public sealed override Mapper Mapper { get => new Mapper((IntPtr)GetUnmanagedObject()->mapper(), false); set => GetUnmanagedObject()->setMapper(value == null ? null : value.GetUnmanagedObject()); }
        public sealed override ObjectId Material { get => new ObjectId((IntPtr)GetUnmanagedObject()->materialId()); set => GetUnmanagedObject()->setMaterial(value.OldIdPtr); }
        public sealed override bool Sectionable { get => GetUnmanagedObject()->sectionable(); set => GetUnmanagedObject()->setSectionable(value); }
        public sealed override bool SelectionOnlyGeometry { get => GetUnmanagedObject()->selectionOnlyGeometry(); set => GetUnmanagedObject()->setSelectionOnlyGeometry(value); }
        public sealed override double Thickness { get => GetUnmanagedObject()->thickness(); set => GetUnmanagedObject()->setThickness(value); }
        /// <summary>
        /// The packed values, m_whole for the true color and mWhole for transparency, go across
        /// unchanged.
        /// </summary>
        public sealed override EntityColor TrueColor { get => new EntityColor { m_whole = GetUnmanagedObject()->trueColor() }; set => GetUnmanagedObject()->setTrueColor(value.m_whole); }
        public sealed override ObjectId VisualStyle { get => new ObjectId((IntPtr)GetUnmanagedObject()->visualStyle()); set => GetUnmanagedObject()->setVisualStyle(value.OldIdPtr); }
        public sealed override Transparency Transparency { get => new Transparency { mWhole = GetUnmanagedObject()->transparency() }; set => GetUnmanagedObject()->setTransparency(value.mWhole); }
    }

    unsafe partial class ImpDrawableTraits
    {
        public sealed override void SetSelectionMarker(IntPtr markerId) => GetUnmanagedObject()->setSelectionMarker(markerId);
        /// <summary>
        /// This is the same 16-bit cast as in ImpSubEntityTraits: -1 round-trips through 65535.
        /// </summary>
        public sealed override short Color { get => (short)GetUnmanagedObject()->color(); set => GetUnmanagedObject()->setColor((ushort)value); }
        public sealed override int DrawFlags { get => (int)GetUnmanagedObject()->drawFlags(); set => GetUnmanagedObject()->setDrawFlags((uint)value); }
        public sealed override Fill Fill { get => (Fill)RXObject.Create((IntPtr)GetUnmanagedObject()->fill(), false); set => GetUnmanagedObject()->setFill(value == null ? null : value.GetUnmanagedObject()); }
        public sealed override FillType FillType { get => (FillType)GetUnmanagedObject()->fillType(); set => GetUnmanagedObject()->setFillType((int)value); }
        public sealed override ObjectId Layer { get => new ObjectId((IntPtr)GetUnmanagedObject()->layerId()); set => GetUnmanagedObject()->setLayer(value.OldIdPtr); }
        public sealed override ObjectId LineType { get => new ObjectId((IntPtr)GetUnmanagedObject()->lineTypeId()); set => GetUnmanagedObject()->setLineType(value.OldIdPtr); }
        public sealed override double LineTypeScale { get => GetUnmanagedObject()->lineTypeScale(); set => GetUnmanagedObject()->setLineTypeScale(value); }
        public sealed override LineWeight LineWeight { get => (LineWeight)GetUnmanagedObject()->lineWeight(); set => GetUnmanagedObject()->setLineWeight((int)value); }
        public sealed override Mapper Mapper { get => new Mapper((IntPtr)GetUnmanagedObject()->mapper(), false); set => GetUnmanagedObject()->setMapper(value == null ? null : value.GetUnmanagedObject()); }
        public sealed override ObjectId Material { get => new ObjectId((IntPtr)GetUnmanagedObject()->materialId()); set => GetUnmanagedObject()->setMaterial(value.OldIdPtr); }
        public sealed override bool Sectionable { get => GetUnmanagedObject()->sectionable(); set => GetUnmanagedObject()->setSectionable(value); }
        public sealed override bool SelectionOnlyGeometry { get => GetUnmanagedObject()->selectionOnlyGeometry(); set => GetUnmanagedObject()->setSelectionOnlyGeometry(value); }
        public sealed override double Thickness { get => GetUnmanagedObject()->thickness(); set => GetUnmanagedObject()->setThickness(value); }
        public sealed override EntityColor TrueColor { get => new EntityColor { m_whole = GetUnmanagedObject()->trueColor() }; set => GetUnmanagedObject()->setTrueColor(value.m_whole); }
        public sealed override ObjectId VisualStyle { get => new ObjectId((IntPtr)GetUnmanagedObject()->visualStyle()); set => GetUnmanagedObject()->setVisualStyle(value.OldIdPtr); }
        public sealed override Transparency Transparency { get => new Transparency { mWhole = GetUnmanagedObject()->transparency() }; set => GetUnmanagedObject()->setTransparency(value.mWhole); }
        /// <summary>
        /// Every read returns a new default descriptor, whatever was set before.
        /// </summary>
        public sealed override PlotStyleDescriptor PlotStyleDescriptor { get => new PlotStyleDescriptor(); set { } }
        /// <summary>
        /// The light goes by its OldIdPtr; no duplicate check is made on this side.
        /// </summary>
        public sealed override void AddLight(ObjectId lightId) => GetUnmanagedObject()->addLight(lightId.OldIdPtr);
        /// <summary>
        /// SelectionFlags crosses as int; values other than the named 0 and 1 pass through
        /// unchecked.
        /// </summary>
        public sealed override SelectionFlags SelectionFlags { get => (SelectionFlags)GetUnmanagedObject()->selectionFlags(); set => GetUnmanagedObject()->setSelectionFlags((int)value); }
        /// <summary>
        /// Highlight properties always throw NotSupportedException, for get and set alike.
        /// </summary>
        public sealed override object GetHighlightProperty(HighlightProperty propertyType) => throw new NotSupportedException();
        public sealed override void SetHighlightProperty(HighlightProperty propertyType, object value) => throw new NotSupportedException();
        /// <summary>
        /// LinePattern reuses the Linetype enum and crosses as int.
        /// </summary>
        public sealed override Linetype LinePattern { get => (Linetype)GetUnmanagedObject()->linePattern(); set => GetUnmanagedObject()->setLinePattern((int)value); }
    }
}

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    partial class ImpDrawableTraits2
    {
        /// <summary>
        /// ImpDrawableTraits2 refuses the selection marker and the fill; both throw
        /// NotSupportedException before any native call.
        /// </summary>
        public sealed override void SetSelectionMarker(IntPtr markerId) => throw new NotSupportedException();
        public sealed override Fill Fill { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
